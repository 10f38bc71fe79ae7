using static ZalmeDor.IServices.MultiLang;

namespace evveVio.IzlezniFakturi
{
	/// <summary>
	/// Home invoice language: the same choice over tblDomasnaFakturaJazik, kept as the setting
	/// DOMASNA_FAKTURA_JAZIK.
	/// </summary>
	public class frmIzborDomasnaFakturaJazik : Accounting.Izvoz.frmIzborFakturaJazik
	{
		public frmIzborDomasnaFakturaJazik() : base("tblDomasnaFakturaJazik", "DOMASNA_FAKTURA_JAZIK")
		{
			this.Text = Lang.GetString("STR_08");
		}
	}
}
