/*
 * Declares Win32 icon-extraction imports, a callback delegate that receives an array of
 * CApplication, and the ILicenseGUIService contract for showing a licence manager, either in
 * general or for one assembly.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using System.Management;


namespace ZalmeDor.License.LicenseGUIService
{
	#region public class ApiIcon

	/// <summary>
	/// 从文件中获得Icon，可以使用方法：
	/// ExtractIcon
	/// ExtractAssociatedIcon
	/// </summary>
	public class ApiIcon
	{
		[System.Runtime.InteropServices.DllImport("Shell32.Dll", EntryPoint = "ExtractIcon")]
		public static extern IntPtr ExtractIcon(IntPtr hInst, string lpszExeFileName, int nIconIndex);
		/// <summary>
		/// A handle returned by ExtractIcon or ExtractAssociatedIcon is owned by the caller and is
		/// released with DestroyIcon once the icon is no longer needed.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("User32.Dll", EntryPoint = "DestroyIcon")]
		public static extern bool DestroyIcon(IntPtr hIcon);
		[System.Runtime.InteropServices.DllImport("Shell32.dll", EntryPoint = "ExtractAssociatedIcon")]
		public static extern IntPtr ExtractAssociatedIcon(IntPtr hInst, string lpIconPath, string lpiIcon);
	}

	#endregion

	#region delegate LiceceRequestsHandler

	public delegate void LiceceRequestsHandler(CApplication[] products);

	#endregion

	#region interface ILicenseGUIService 

	public interface ILicenseGUIService
	{
		void ShowLicenceManager();
		void ShowLicenseManager(Assembly asm);
	}

	#endregion

}
