using System;
using System.Management;

namespace ZalmeDor.License.WMI
{
	/// <summary>
	/// Reads hardware identifiers through WMI.
	/// Details on: http://wiki.ossie.ws/wiki/File:MicrosoftWMIProgramming.pdf
	/// And: http://www.wbemsolutions.com/tutorials/DCOM/connect-wmi-dcom.html
	/// </summary>
	public class WMI
	{
		public WMI()
		{
		}

		/// <summary>
		/// Returns the Win32 processor ID
		/// </summary>
		/// <returns></returns>
		public static string GetProcessorID()
		{
			// Returned unchanged when the query fails or finds no match.
			String sID = "0000000000000000";
			// Only the processor with DeviceID CPU0 is read, and only its first result.
			ManagementObjectSearcher sSearcher = new ManagementObjectSearcher("Select * From Win32_Processor Where DeviceID=\"CPU0\"");
			ManagementObjectCollection sOCollection = null;

			try
			{
				if(!sSearcher.Scope.IsConnected)
				{
					sSearcher.Scope.Connect();
				}
				sOCollection = sSearcher.Get();
				foreach (ManagementObject sOB in sOCollection)
				{
					// A null WMI value passes through the cast, so the result can be null.
					sID = (String)sOB["ProcessorID"];
					break;
				}
			}
			catch (Exception ex)
			{
				Debug(ex);
			}
			finally
			{
				sSearcher.Dispose();
				if(sOCollection != null)
					sOCollection.Dispose();
			}
			return sID;
		}
		/// <summary>
		/// Returns the Win32 MAC Address
		/// </summary>
		/// <returns></returns>
		public static String GetMACAddress()
		{
			String sMAC   = "00:00:00:00:00:00";
			// Only the first adapter that the enumeration yields is used.
			ManagementObjectSearcher sSearcher = new ManagementObjectSearcher("Select * From Win32_NetworkAdapterConfiguration Where IPEnabled='TRUE'"); // Get Network adapters which are enabled
			ManagementObjectCollection sOCollection = null;

			try
			{
				sOCollection = sSearcher.Get();
				foreach (ManagementObject sOB in sOCollection)
				{
					sMAC = (String)sOB["MACAddress"];
					break;
				}
			}
			catch (Exception ex)
			{
				Debug(ex);
			}
			finally
			{
				sSearcher.Dispose();
				if(sOCollection != null)
					sOCollection.Dispose();
			}
			return sMAC;
		}
		/// <summary>
		/// Returns the Win32 signature of the first disk drive
		/// </summary>
		/// <returns></returns>
		public static String GetVolumeSerialNumber()
		{
			String sSerialNumber = "000000000";
			// Index 0 selects the first physical disk.
			ManagementObjectSearcher sSearcher = new ManagementObjectSearcher("Select * From Win32_DiskDrive Where Index=0 ");
			ManagementObjectCollection sOCollection = null;

			try
			{
				sOCollection = sSearcher.Get();
				foreach(ManagementObject sOB in sOCollection)
				{	
					// Signature is numeric, hence ToString. If the value is null, the
					// NullReferenceException is caught and the default is kept.
					sSerialNumber = sOB["Signature"].ToString();
					break;
				}
			}
			catch (Exception ex)
			{
				Debug(ex);
			}
			finally
			{
				sSearcher.Dispose();
				if (sOCollection != null)
					sOCollection.Dispose();
			}
			return sSerialNumber;
		}
		/// <summary>
		/// Returns the Win32 Operating System Serial Number
		/// </summary>
		/// <returns></returns>
		public static String GetOperatingSystemSN()
		{
			string sSN = "00000000";
			ManagementObjectSearcher oSearcher = new ManagementObjectSearcher("Select * From Win32_OperatingSystem ");
			ManagementObjectCollection oCollection = null;
			try
			{
				oCollection = oSearcher.Get();
				foreach(ManagementObject oOS in oCollection)
				{
					// Only the first operating system instance is read.
					sSN = (String) oOS["SerialNumber"];
					break;
				}
			}
			catch (Exception ex)
			{
				Debug(ex);
			}
			finally
			{
				oSearcher.Dispose();
				if(oCollection != null)
					oCollection.Dispose();
			}
			return sSN;
		}
		/// <summary>
		/// Returns the Win32 Operating System date
		/// </summary>
		/// <returns></returns>
		public static string GetOperatingSystemInstallDate()
		{
			string sDate = "00000000000000";
			ManagementObjectSearcher oSearcher = new ManagementObjectSearcher("Select * From Win32_OperatingSystem ");
			ManagementObjectCollection oCollection = null;
			try
			{
				oCollection = oSearcher.Get();
				foreach(ManagementObject oOS in oCollection)
				{
					sDate = (string) oOS["InstallDate"];
					break;
				}
			}
			catch (Exception ex)
			{
				Debug(ex);
			}
			finally
			{
				oSearcher.Dispose();
				if(oCollection != null)
					oCollection.Dispose();
				// InstallDate is a CIM datetime, "yyyymmddHHMMSS.mmmmmm+UUU". Splitting at '.'
				// keeps the 14-character "yyyymmddHHMMSS" part.
				string[] s = sDate.Split('.');
				sDate = s[0];
			}
			return sDate;
		}
		/// <summary>
		/// Swallows an exception raised by a WMI query
		/// </summary>
		/// <param name="ex"></param>
		private static void Debug(Exception ex)
		{
		}
	}
}
