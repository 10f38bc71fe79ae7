using System;

namespace evmeTor.Report
{
	/// <summary>
	/// Handler told that the user left the report; the argument has no data.
	/// </summary>
	public delegate void EscapeFromReportEventHandler(object sender, EscapeFromReportEventArgs arg);

	/// <summary>
	/// Carries no data; raising it only signals that the user left the report.
	/// </summary>
	public class EscapeFromReportEventArgs : EventArgs
	{
		public EscapeFromReportEventArgs()
		{
		}
	}
}
