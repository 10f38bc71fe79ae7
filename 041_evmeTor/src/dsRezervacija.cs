/*
 * Builds, row by row, the tables a reservation confirmation reads. Each public Add method names
 * one table and its columns and passes its values to the private Add, which creates that table on
 * first use with every column typed as string.
 */
using System.Data;

namespace evmeTor
{
	/// <summary>
	/// The data of a printed reservation confirmation: one table per Add method, its columns named
	/// in the order the values are given.
	/// </summary>
	public class dsRezervacija : DataSet
	{
		public dsRezervacija()
		{
			this.DataSetName = "dsRezervacija";
		}

		public void AddHotelGeneraliiR(params string[] values)
		{
			Add("dtblHotel", values, "Ime", "Adresa", "Mesto", "Telefon", "Telefax", "ZSmetka", "DepBanka", "DanocenBroj", "Email");
		}

		public void AddZiroSmetki(params string[] values)
		{
			Add("dtblZiroSmetki", values, "ZSmetka1", "ZSmetka2", "ZSmetka3", "ZSmetka4");
		}

		public void AddImage(params string[] values)
		{
			Add("dtblImage", values, "ImagePath", "NoLicence");
		}

		public void AddRezervacijaGeneraliiFix(params string[] values)
		{
			Add("dtblRezervacijaFix", values, "PotvrdaNaRezervacija", "RezerviranoNaDen", "Pocituvani", "RezervacijaDetali", "Rezerviral", "Lice", "Firma", "NaIme", "BrojNaLica", "SobaBroj", "OdDatum", "DoDatum", "CenaOdDen", "VkupnoCena", "Blagodarnost", "Valuta");
		}

		public void AddRezervacijaGeneralii(params string[] values)
		{
			Add("dtblRezervacija", values, "Datum", "DatumArrival", "DatumDeparture", "Lice", "Firma", "Gostin", "SobaBroj", "BrojGosti", "CenaTotal", "CenaDen");
		}

		public void AddStornoVreme(params string[] values)
		{
			Add("dtblStornoVreme", values, "StornoVreme");
		}

		private void Add(string tableName, string[] values, params string[] columns)
		{
			DataTable table = this.Tables[tableName];
			if (table == null)
			{
				table = this.Tables.Add(tableName);
				foreach (string column in columns)
					table.Columns.Add(column, typeof(string));
			}
			// The string array becomes the row's value array, matched to the columns by position:
			// AddImage("a.png", "x") puts a.png in ImagePath and x in NoLicence. More values than
			// columns throw.
			table.Rows.Add(values);
		}
	}
}
