/*
 * Exposes the static WMI hardware queries as a service and holds one ComputerID built in
 * InitializeService; the ComputerID property returns null until that call.
 */
using System;

using ZalmeDor.License.WMI;
using ZalmeDor.Core.Services;

namespace ZalmeDor.License.WMI
{
	/// <summary>
	/// Summary description for WMIService.
	/// </summary>
	public class WMIService : AbstractService
	{
		private ComputerID m_ComputerID;
		public WMIService() : base()
		{
			
		}
		public ComputerID ComputerID { get { return m_ComputerID; } }
		public override void InitializeService()
		{
			base.InitializeService ();
			m_ComputerID = new ComputerID();
			m_ComputerID.ComputerName  = System.Environment.MachineName;
			// Only the machine name, first-disk signature and processor ID are filled; the MAC
			// address and OS serial keep ComputerID's defaults.
			m_ComputerID.DiskSN        = GetVolumeSerialNumber();
			m_ComputerID.ProcessorID   = GetProcessorID();			

			// Set only after all fields are filled.
			m_isInitialize = true;
		}
		public string GetProcessorID()
		{
			return WMI.GetProcessorID ();
		}
		public string GetMACAddress()
		{
			return WMI.GetMACAddress();
		}
		public string GetVolumeSerialNumber()
		{
			return WMI.GetVolumeSerialNumber();
		}
		public string GetOperatingSystemSN()
		{
			return WMI.GetOperatingSystemSN();
		}
		public string GetOperatingSystemInstallDate()
		{
			return WMI.GetOperatingSystemInstallDate();
		}
	}
}
