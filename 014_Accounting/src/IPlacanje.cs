/*
 * Contract for a payment method: code, description, active flag and edit-cycle operations.
 */
namespace Accounting
{
	public interface IPlacanje
	{
		string Placanje
		{
			get ;
			set;
		}
		
		string PlacanjeIme
		{
			get;
			set;
		}

		string Aktivna
		{
			get ;
			set ;
		}

		bool New();
		bool Save();
		bool Edit();
		bool Cancel();
	}
}
