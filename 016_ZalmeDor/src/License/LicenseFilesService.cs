using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;

using ZalmeDor.License.DigitalSignature;
using ZalmeDor.License.Encryption;
using ZalmeDor.License.WMI;
using ZalmeDor.License.SoftwareLicense;
using ZalmeDor.Core.Services;

namespace ZalmeDor.License
{
    public class LicenseFilesService : AbstractService
    {
        public LicenseFilesService()
        {

        }

        /// <summary>
        /// Create licence reguest for inputs
        /// </summary>
        /// <param name="app"></param>
        /// <returns></returns>
        public LicenceReguest CreateLicenceRquest(CApplication app)
        {
            // The ID comes from the WMIService registered in LicenseServices. Its ComputerID stays
            // null until that service's InitializeService has run.
            WMIService s = (WMIService)LicenseServices.Services.GetService(typeof(WMIService));
            return new LicenceReguest(s.ComputerID, app);
        }

        /// <summary>
        /// Creates licence response for a licence request
        /// </summary>
        /// <param name="licReq"></param>
        /// <returns></returns>
        public LicenceResponse CerateLicenceResponse(LicenceReguest licReq)
        {
            // The key is computed by DSService from the whole request. The response keeps the
            // request's App.
            DSService s = (DSService)LicenseServices.Services.GetService(typeof(DSService));
            return new LicenceResponse(licReq.App, s.GetLicenceKey(licReq));
        }
        
        /// <summary>
        /// Function that creates licence request file with using cryptography
        /// </summary>
        /// <param name="licReq">LicenceReguest licence request</param>
        /// <param name="fileName">Licence request file name</param>
        public void CreateLicenceRequestFile(LicenceReguest licReq, string fileName)
        {
            // The object is serialized into memory first and then encrypted in one call, so the
            // file only ever holds encrypted bytes.
            MemoryStream stream = new MemoryStream();
            EncryptService s = (EncryptService)LicenseServices.Services.GetService(typeof(EncryptService));
            try
            {
                BinaryFormatter bf = new BinaryFormatter();
                bf.Serialize(stream, licReq);
                stream.Position = 0;
                s.EncryptToFile(stream.ToArray(), fileName);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
            }
            finally
            {
                // Runs on both the success and the failure path.
                stream.Close();
            }
        }

        /// <summary>
        /// Function that reads licence request file with using decryption
        /// </summary>
        /// <param name="fileName">Licence request file name</param>
        /// <returns>LicenceReguest object or null on error</returns>
        public LicenceReguest ReadLicenceRequestFile(string fileName)
        {
            // Stays null when the file is missing, decryption throws, or the content does not cast
            // to LicenceReguest. All of these are caught below.
            LicenceReguest licReq = null;
            EncryptService s = (EncryptService)LicenseServices.Services.GetService(typeof(EncryptService));
            if (File.Exists(fileName))
            {
                byte[] data = null;
                MemoryStream stream = new MemoryStream();
                try
                {
                    data = s.DecryptFile(fileName);
                    stream.Write(data, 0, data.Length);
                    // Rewinding after the write is required, because Deserialize reads from the
                    // current position, which is at the end.
                    stream.Position = 0;
                    BinaryFormatter bf = new BinaryFormatter();
                    licReq = (LicenceReguest)bf.Deserialize(stream);
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.ToString());
                }
                finally
                {
                    stream.Close();
                }
            }
            return licReq;
        }

        /// <summary>
        /// Function that creates licence file with using cryptography
        /// </summary>
        /// <param name="licRes">LicenceResponse license response</param>
        /// <param name="fileName">Licence response file name</param>
        public void CreateLicenceResponseFile(LicenceResponse licRes, string fileName)
        {
            MemoryStream stream = new MemoryStream();
            EncryptService s = (EncryptService)LicenseServices.Services.GetService(typeof(EncryptService));
            try
            {
                BinaryFormatter bf = new BinaryFormatter();
                // Same layout as the request file, so a request file decrypts here too. Only the
                // cast in the reader tells the two apart.
                bf.Serialize(stream, licRes);
                s.EncryptToFile(stream.ToArray(), fileName);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
            }
            finally
            {
                stream.Close();
            }
        }
        /// <summary>
        /// Function that reads licence response file with using decryption
        /// </summary>
        /// <param name="fileName">Licence response file name</param>
        /// <returns>LicenceResponse object or null on error</returns>
        public LicenceResponse ReadLicenceResponsetFile(string fileName)
        {
            // Mirrors ReadLicenceRequestFile: null means missing, undecryptable or the wrong type.
            LicenceResponse licRes = null;
            EncryptService s = (EncryptService)LicenseServices.Services.GetService(typeof(EncryptService));
            if (File.Exists(fileName))
            {
                byte[] data = null;
                MemoryStream stream = new MemoryStream();
                try
                {
                    data = s.DecryptFile(fileName);
                    stream.Write(data, 0, data.Length);
                    stream.Position = 0;
                    BinaryFormatter bf = new BinaryFormatter();
                    licRes = (LicenceResponse)bf.Deserialize(stream);
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.ToString());
                }
                finally
                {
                    stream.Close();
                }
            }
            return licRes;
        }
    }
}
