/*
 * Declares what a tariff exposes: code, name, float percentage and Aktivna flag, plus New, Save,
 * Edit and Cancel reporting success.
 */
using System.Windows.Forms;

namespace Accounting
{
	/// <summary>
	/// Summary description for ITarifa.
	/// </summary>
	public interface ITarifa
	{
		string Tarifa 
		{
			set;
			get;
		}
		string TarifaIme
		{
			set;
			get;
		}
		float Procent
		{
			set;
			get;
		}
		string Aktivna
		{
			set;
			get;
		}
		bool New();
		bool Save();
		bool Edit();
		bool Cancel();
	}
}
