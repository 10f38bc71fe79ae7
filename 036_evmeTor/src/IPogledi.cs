namespace evmeTor
{
	/// <summary>
	/// Summary description for IPogledi.
	/// </summary>
	public interface IPogledi
	{
		/// <summary>
		/// Short view code, the key of tblPogledNaSoba.
		/// </summary>
		string Pogled
		{
			get;	
			set;
		}

		/// <summary>
		/// Free-text description of the view.
		/// </summary>
		string PogledOpis
		{
			get;	
			set;
		}
	}
}
