/*
 * Encrypts byte arrays to files and decrypts them back with Rijndael. The key and IV are derived
 * from the target file's name and the static salt bPassword. EncryptToFile and DecryptFile take
 * full paths and strip them to the file name. That name is the password passed to the private
 * Encrypt and Decrypt, so a file only decrypts under the same name it was written with.
 */
using System.IO;
using System.Security.Cryptography;

namespace ZalmeDor.License.Encryption
{
	#region class EncryptService

	/// <summary>
	/// Summary description for EncryptService.
	/// </summary>
	public class EncryptService: ZalmeDor.Core.Services.AbstractService
	{
		private static string sPassword = "<password>";
		private static byte[] bPassword = {0x00,0x00,0x00,0x00,0x00,0x00,0x00,0x00,0x00,0x00,0x00,0x00,0x00};

		public EncryptService()
		{
		}

		#region public function
		public void EncryptToFile(byte[] clearData, string fileName)
		{
			byte[] encryptData = Encrypt(clearData, Path.GetFileName(fileName));

			FileStream fs = new FileStream(fileName, FileMode.Create, FileAccess.Write);
			fs.Write(encryptData, 0, encryptData.Length);
			fs.Close();
		}

		public byte[] DecryptFile(string fileName)
		{
			FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read);

			byte[] encryptData = new byte[fs.Length];
			fs.Read(encryptData, 0, (int)fs.Length);

			byte[] clearData = null;

			clearData = Decrypt(encryptData, Path.GetFileName(fileName));

			fs.Close();

			return clearData;
		}
		#endregion

		#region private function
		private byte[] Encrypt(byte[] clearData, string Password)  
		{ 
			MemoryStream ms = new MemoryStream(); 
			PasswordDeriveBytes pdb = new PasswordDeriveBytes(Password, bPassword);

			Rijndael alg = Rijndael.Create(); 
			// Key takes the first 32 derived bytes and IV the next 16; Decrypt requests them in
			// the same order to get matching values.
			alg.Key = pdb.GetBytes(32); 
			alg.IV = pdb.GetBytes(16); 

			CryptoStream cs = new CryptoStream(ms, alg.CreateEncryptor(), CryptoStreamMode.Write); 
			cs.Write(clearData, 0, clearData.Length); 
			// Closing the CryptoStream writes the final padded block, so it must come before
			// ms.ToArray.
			cs.Close(); 
			byte[] encryptedData = ms.ToArray(); 
			return encryptedData; 
		} 

		private byte[] Decrypt(byte[] cipherData, string Password) 
		{
			MemoryStream ms = new MemoryStream();
			PasswordDeriveBytes pdb = new PasswordDeriveBytes(Password, bPassword);

			Rijndael alg = Rijndael.Create();
			alg.Key = pdb.GetBytes(32);
			alg.IV = pdb.GetBytes(16);

			CryptoStream cs = new CryptoStream(ms,alg.CreateDecryptor(),CryptoStreamMode.Write);
			cs.Write(cipherData, 0, cipherData.Length); 
			cs.Close();
			byte[] decryptedData = ms.ToArray();
			return decryptedData; 
		}
		#endregion

	}

	#endregion


}
