/*
 * Keeps a table from AppID to the hash of a machine-bound licence request, stored encrypted in
 * Licence.dII in the application base directory. InitializeService loads the table. isLicenced
 * rebuilds the request for the current machine through LicenseFilesService, hashes it with
 * DSService and compares the result with the stored hash. AddToLicenceTable accepts a
 * LicenceResponse only if DSService.CheckKey approves its key, then stores the new hash, rewrites
 * the file and copies it to the desktop. The helper services come from LicenseServices.Services,
 * so they must be registered before these methods run.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

using ZalmeDor.License.DigitalSignature;
using ZalmeDor.License.Encryption;

namespace ZalmeDor.License.SoftwareLicense
{

	#region class SoftwareLicenseService

	/// <summary>
	/// Summary description for SoftwareLicenseService.
	/// </summary>
	public class SoftwareLicenseService: ZalmeDor.Core.Services.AbstractService
	{
		/// <summary>
		/// Null until a file is read or a licence is added; if Licence.dII is absent at startup it
		/// stays null and every isLicenced(CApplication) call returns false.
		/// </summary>
		private Hashtable m_LicenceTable;		//<AppID, Hash>
		
		public SoftwareLicenseService()
		{

		}

		#region Overrides
		public override void InitializeService()
		{
			base.InitializeService();
			ReadHashTable();
			m_isInitialize = true;
		}
		#endregion
 
		#region public function
		public bool isLicenced(CApplication App)
		{
			DSService dsServ = (DSService)LicenseServices.Services.GetService(typeof(DSService));
			LicenseFilesService lfServ = (LicenseFilesService)LicenseServices.Services.GetService(typeof(LicenseFilesService));

			bool result = false;

			if(m_LicenceTable != null && m_LicenceTable.ContainsKey(App.AppID))
			{
				LicenceReguest LicReq = lfServ.CreateLicenceRquest(App);
				byte[] currHash = dsServ.Hash(LicReq.ToString());
				byte[] licenceHash = (byte[])m_LicenceTable[App.AppID];
				// Hashes of different length, or a null on either side, count as unlicensed;
				// otherwise every byte must match.
				if(currHash != null && licenceHash != null && currHash.Length == licenceHash.Length)
				{
					bool temp = true;
					for(int i =0; i < currHash.Length; i++)
					{
						if(currHash[i] != licenceHash[i])
						{
							temp = false;
							break;
						}
					}
					result = temp;
				}
			}

			return result;
		}

		public bool isLicenced(LicenseRequstAtribute licenseAtribute)
		{
			// A missing attribute, or one with RequestLicense false, means no licence is needed.
			if(licenseAtribute == null || licenseAtribute.RequestLicense == false)
				return true;

			string v1 = "0";
			string v2 = "0";
			string v3 = "0";

			string[] tempVer = licenseAtribute.Version.Split(new char[]{'.'});
			if(tempVer.Length > 0)
				v1 = tempVer[0];
			if(tempVer.Length > 1)
				v2 = tempVer[1];
			if(tempVer.Length > 2)
				v3 = tempVer[2];

			CApplication tempApp = new CApplication(licenseAtribute.Name, v1, v2, v3, licenseAtribute);

			bool temp = false;
			temp = isLicenced(tempApp);

			tempApp = null;

			return  temp;
		}

		#region Licence Table

		private void ReadHashTable()
		{
			string licFile = AppDomain.CurrentDomain.BaseDirectory + "Licence.dII";
			EncryptService encryptServ = (EncryptService)LicenseServices.Services.GetService(typeof(EncryptService));
			if(File.Exists(licFile))
			{
				byte[] fileByte = null;
				MemoryStream memStream = new MemoryStream();
				try
				{
					fileByte = encryptServ.DecryptFile(licFile);
					memStream.Write(fileByte, 0, fileByte.Length);

					memStream.Position = 0;

					BinaryFormatter bFormatter = new BinaryFormatter();
					// The binder limits deserialization to the listed types; anything else throws,
					// lands in the catch and leaves an empty table.
					bFormatter.Binder = new LicenceTableBinder();
					m_LicenceTable = (Hashtable)bFormatter.Deserialize(memStream);
				}
				catch(Exception ex)
				{
					// Any decryption or format failure is shown to the user and replaced by an
					// empty table, so nothing is licensed until a licence is added again.
					MessageBox.Show(ex.ToString());
					m_LicenceTable = new Hashtable();
				}
				finally
				{
					memStream.Close();
				}

			}
		}

		private void WriteHashTable()
		{
			string licFile = AppDomain.CurrentDomain.BaseDirectory + "Licence.dII";
			EncryptService encryptServ = (EncryptService)LicenseServices.Services.GetService(typeof(EncryptService));

			MemoryStream memStream = new MemoryStream();
			try
			{
				BinaryFormatter bFormatter = new BinaryFormatter();
				bFormatter.Serialize(memStream, m_LicenceTable);

				memStream.Position = 0;

				encryptServ.EncryptToFile(memStream.ToArray(), licFile);
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.ToString());
			}
			finally
			{
				memStream.Close();
			}
		}

		public void AddToLicenceTable(LicenceResponse licRes)
		{
			DSService dsServ = (DSService)LicenseServices.Services.GetService(typeof(DSService));
			LicenseFilesService lfServ = (LicenseFilesService)LicenseServices.Services.GetService(typeof(LicenseFilesService));
			
			if(m_LicenceTable == null)
				m_LicenceTable = new Hashtable();

			if(m_LicenceTable != null)
			{
				if(!dsServ.CheckKey(licRes.App, licRes.Key))
					return;


				LicenceReguest LicReq = lfServ.CreateLicenceRquest(licRes.App);

				byte[] hashBytes = dsServ.Hash(LicReq.ToString());
				if(m_LicenceTable.ContainsKey(licRes.App.AppID))
					m_LicenceTable[licRes.App.AppID] = hashBytes;
				else
					m_LicenceTable.Add(licRes.App.AppID, hashBytes);

				WriteHashTable();
				string licFile = AppDomain.CurrentDomain.BaseDirectory + "Licence.dII";
				string desktop = System.Environment.GetFolderPath(System.Environment.SpecialFolder.DesktopDirectory);
				desktop += "\\Licence.dII";
				// The copy keeps the name Licence.dII, and because the key is derived from that
				// file name, the desktop copy decrypts the same way.
				File.Copy(licFile, desktop, true);
			}
		}


		#endregion

		#endregion

		#region class LicenceTableBinder

		private sealed class LicenceTableBinder : SerializationBinder
		{
			private static readonly Type[] m_AllowedTypes =
			{
				typeof(Hashtable),
				typeof(IComparer),
				typeof(IHashCodeProvider),
				typeof(byte[]),
				typeof(string)
			};

			public override Type BindToType(string assemblyName, string typeName)
			{
				foreach(Type allowed in m_AllowedTypes)
				{
					if(allowed.FullName == typeName)
						return allowed;
				}
				throw new SerializationException("Unexpected type in licence table: " + typeName);
			}
		}

		#endregion
	}

	#endregion

}
