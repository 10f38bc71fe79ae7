/*
 * Holds the configuration view as a typed DataSet: the constructor adds one
 * ViewConfiguracijaDataTable, the ViewConfiguracija property hands it back by the name that table
 * passes to its base constructor, and FillConfiguracija replaces its rows from the database. The
 * table's two overrides make every row it creates a ViewConfiguracijaRow, whose properties read
 * the columns as strings or integers.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace evveVio
{
	/// <summary>
	/// The configuration rows the settings grid shows, read from the database view ViewConfiguracija:
	/// each default of tblDefaultKonfiguracija with the value in force.
	/// </summary>
	public class DSConfig : DataSet
	{
		public DSConfig()
		{
			this.Tables.Add(new ViewConfiguracijaDataTable());
		}

		public ViewConfiguracijaDataTable ViewConfiguracija
		{
			get { return (ViewConfiguracijaDataTable)this.Tables["ViewConfiguracija"]; }
		}

		/// <summary>
		/// Reloads the rows over the program's shared connection, opening it first.
		/// </summary>
		public void FillConfiguracija()
		{
			// Only the construction matters here; the instance is dropped, and the adapter below
			// uses the static m_conn field.
			new SQLConnection.CSQLConnection();
			SqlDataAdapter adapter = new SqlDataAdapter("SELECT ImeID, Ogranicuvanje, Opis, Tip, Dolzina, DefaultVrednost, Vrednost FROM ViewConfiguracija ORDER BY ImeID", SQLConnection.CSQLConnection.m_conn);
			// The table has no primary key, so Fill appends; clearing first keeps a second call
			// from doubling the rows.
			this.ViewConfiguracija.Clear();
			adapter.Fill(this.ViewConfiguracija);
		}

		public class ViewConfiguracijaDataTable : DataTable
		{
			public ViewConfiguracijaDataTable() : base("ViewConfiguracija")
			{
				this.Columns.Add("ImeID", typeof(string));
				this.Columns.Add("Ogranicuvanje", typeof(int));
				this.Columns.Add("Opis", typeof(string));
				this.Columns.Add("Tip", typeof(string));
				this.Columns.Add("Dolzina", typeof(int));
				this.Columns.Add("DefaultVrednost", typeof(string));
				this.Columns.Add("Vrednost", typeof(string));
			}

			/// <summary>
			/// Together with NewRowFromBuilder, this makes NewRow and Fill create
			/// ViewConfiguracijaRow objects, so callers may cast the table's rows to that type.
			/// </summary>
			protected override Type GetRowType()
			{
				return typeof(ViewConfiguracijaRow);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new ViewConfiguracijaRow(builder);
			}
		}

		public class ViewConfiguracijaRow : DataRow
		{
			internal ViewConfiguracijaRow(DataRowBuilder builder) : base(builder)
			{
			}

			/// <summary>
			/// A null column reads as an empty string through ToString, but a null Ogranicuvanje or
			/// Dolzina makes Convert.ToInt32 throw.
			/// </summary>
			public string ImeID { get { return this["ImeID"].ToString(); } }
			public int Ogranicuvanje { get { return Convert.ToInt32(this["Ogranicuvanje"]); } }
			public string Opis { get { return this["Opis"].ToString(); } }
			public string Tip { get { return this["Tip"].ToString(); } }
			public int Dolzina { get { return Convert.ToInt32(this["Dolzina"]); } }
			public string DefaultVrednost { get { return this["DefaultVrednost"].ToString(); } }
			public string Vrednost { get { return this["Vrednost"].ToString(); } }
		}
	}
}
