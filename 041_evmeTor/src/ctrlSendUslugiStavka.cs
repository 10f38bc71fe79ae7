/*
 * Declares the handler signature and argument class used to pass one CUslugiStavka together with
 * an integer index to event subscribers.
 */
using System;
using System.Windows.Forms;

using evmeTor.Controls;
using static ZalmeDor.IServices.MultiLang;

namespace evmeTor
{
    public delegate void SendUslugiStavkaEventHandler(object sender, SendUslugiStavkaEventArgs arg);


	#region Event Arguments Classes
	public class SendUslugiStavkaEventArgs : System.EventArgs
	{
		private CUslugiStavka uslugistavka;
        private int index;

        /// <summary>
        /// Stores both values as given; no null or range check is made.
        /// </summary>
        public SendUslugiStavkaEventArgs(CUslugiStavka Ust,int ind)
		{
            uslugistavka = Ust;
            index = ind ;
		}
	
		public CUslugiStavka UslugiStavka
		{
			get
			{
				return uslugistavka;
			}
		}
        public int IndexUslugiStavka
        {
            get
            {
                return index;
            }
        }

	}
	#endregion //Event Arguments Classes
}
