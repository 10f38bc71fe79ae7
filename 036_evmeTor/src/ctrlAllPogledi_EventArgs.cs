/*
 * Event data for ctrlAllPogledi. The select and move classes carry the chosen key and description,
 * read-only once constructed. The escape and new-record classes carry nothing, and the control
 * passes null instead of an instance when raising those events.
 */
using System;

namespace evmeTor
{
	#region class SelectFromAllPoglediEventArgs

	public class SelectFromAllPoglediEventArgs : EventArgs
	{
		private string pogled;
		private string pogledOpis;

		/// <summary>
		/// Stores the arguments as given. ctrlAllPogledi passes empty strings, not null, when no
		/// row is selected.
		/// </summary>
		public SelectFromAllPoglediEventArgs (string m_pogled, string m_pogledOpis)
		{
			pogled = m_pogled;
			pogledOpis = m_pogledOpis;
		}

		public string Pogled
		{
			get
			{
				return pogled;
			}
		}

		public string PogledOpis
		{
			get
			{
				return pogledOpis;
			}
		}
	
	}

    #endregion

	#region class MoveInAllPoglediEventArgs

	public class MoveInAllPoglediEventArgs : EventArgs
	{	
		private string pogled;
		private string pogledOpis;

		public MoveInAllPoglediEventArgs (string m_pogled, string m_pogledOpis)
		{
			pogled = m_pogled;
			pogledOpis = m_pogledOpis;
		}

		public string Pogled
		{
			get
			{
				return pogled;
			}
		}

		public string PogledOpis
		{
			get
			{
				return pogledOpis;
			}
		}
	
	}
	#endregion

	#region class EscapeFromPoglediEventArgs

	public class EscapeFromPoglediEventArgs : EventArgs
	{		
		public EscapeFromPoglediEventArgs ()
		{			
		}		
	}
	#endregion

	#region class NewPogledEventArgs

	public class NewPogledEventArgs : EventArgs
	{		
		public NewPogledEventArgs()
		{			
		}
		
	}
	#endregion
}
