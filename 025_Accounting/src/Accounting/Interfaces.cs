using System.Windows.Forms;

namespace Accounting
{
	/// <summary>
	/// One unit of measure: code, name and active flag "D" or "N".
	/// </summary>
	public interface IEdmerka
	{
		/// <summary>
		/// Edmerka
		/// </summary>
		string Edmerka
		{
			get;
			set;
		}
		/// <summary>
		/// EdmerkaIme
		/// </summary>
		string EdmerkaIme
		{
			get;
			set;
		}
        /// <summary>
        /// EdMerkaAktivna
        /// </summary>
        string EdMerkaAktivna
        {
            get;
            set;
        }
		
		bool New();
		bool Save();

	}//End interface IEdmerka


	
	/// <summary>
	/// Storage for a single unit; SaveEdmerka inserts or updates by code and reports success.
	/// </summary>
	public interface IDBEdmerka
	{
		///
		///<summary>Saves the Edmerka</summary>
		///<param name="EdMerka">Edmerka</param>
		///<returns>bool</returns>
		///
		bool SaveEdmerka(IEdmerka EdMerka);
	
	}//End interface IDBEdmerka

}
