using System;
using System.Security.Cryptography;
using System.Text;

namespace ZalmeDor.License.DigitalSignature
{
	#region class DSService

	/// <summary>
	/// Digital signature service: hashes of licence requests, register numbers
	/// (digits with a check digit, a three digit hint and dashes) and the check
	/// of licence keys against the maker's signature.
	/// </summary>
	public class DSService: ZalmeDor.Core.Services.AbstractService
	{
		/// <summary>
		/// The maker's RSA public key (RSA.ToXmlString(false)) against which
		/// licence keys are verified. This build does not hold it, so no key verifies.
		/// </summary>
		private static readonly string sPublicKey = string.Empty;

		private const int KeyDigits = 17;		//digits of a number, without the hint
		private const int GroupLength = 5;		//digits between the dashes

		public DSService()
		{
		}

		#region public function
		/// <summary>
		/// SHA-256 hash of the text (UTF-8)
		/// </summary>
		public byte[] Hash(string text)
		{
			using (SHA256 sha = SHA256.Create())
			{
				return sha.ComputeHash(Encoding.UTF8.GetBytes(text == null ? string.Empty : text));
			}
		}

		/// <summary>
		/// Number of the text: digits from its hash, the first one (1-9) tells
		/// where the hint goes, the last one makes the mod 10 sum zero.
		/// </summary>
		public string GetLicenceKey(string text)
		{
			byte[] hash = Hash(text);
			StringBuilder sb = new StringBuilder();
			sb.Append((char)('1' + hash[0] % 9));
			for (int i = 1; sb.Length < KeyDigits - 1; i++)
			{
				sb.Append((char)('0' + hash[i] % 10));
			}
			int sum = ModSum(sb.ToString() + "0");
			sb.Append((char)('0' + (10 - sum % 10) % 10));
			return sb.ToString();
		}

		/// <summary>
		/// Licence key for a request: the maker's signature over it, made with the
		/// maker's private key. Only the maker makes it: here there is none.
		/// </summary>
		public string GetLicenceKey(LicenceReguest licReq)
		{
			return null;
		}

		/// <summary>
		/// Checks a licence key (Base64 signature) against the request of the
		/// application on this computer with the maker's public key.
		/// </summary>
		public bool CheckKey(CApplication app, string key)
		{
			if (app == null || string.IsNullOrEmpty(key) || string.IsNullOrEmpty(sPublicKey))
				return false;
			try
			{
				LicenseFilesService lfServ = (LicenseFilesService)LicenseServices.Services.GetService(typeof(LicenseFilesService));
				LicenceReguest licReq = lfServ.CreateLicenceRquest(app);
				byte[] signature = Convert.FromBase64String(key);
				using (RSA rsa = RSA.Create())
				{
					rsa.FromXmlString(sPublicKey);
					return rsa.VerifyData(Encoding.UTF8.GetBytes(licReq.ToString()), signature, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
				}
			}
			catch (Exception)
			{
				return false;
			}
		}

		/// <summary>
		/// Puts the three digit hint into the key at the place its first digit tells
		/// </summary>
		public string InsertHInt(string hint, string key)
		{
			int poc = int.Parse(key.Substring(0, 1));
			return key.Insert(poc, hint);
		}

		/// <summary>
		/// Takes the three digit hint out of the key
		/// </summary>
		public string RemoveHint(string key)
		{
			int poc = int.Parse(key.Substring(0, 1));
			return key.Remove(poc, 3);
		}

		/// <summary>
		/// Groups the key by five digits with dashes
		/// </summary>
		public string FormatKey(string key)
		{
			StringBuilder sb = new StringBuilder();
			for (int i = 0; i < key.Length; i += GroupLength)
			{
				if (i > 0)
					sb.Append('-');
				sb.Append(key.Substring(i, Math.Min(GroupLength, key.Length - i)));
			}
			return sb.ToString();
		}

		/// <summary>
		/// Removes dashes and spaces from a typed key
		/// </summary>
		public string DeFormat(string text)
		{
			StringBuilder sb = new StringBuilder();
			if (text != null)
			{
				foreach (char c in text)
				{
					if (c != '-' && !char.IsWhiteSpace(c))
						sb.Append(c);
				}
			}
			return sb.ToString();
		}

		/// <summary>
		/// T-the key has only digits and its mod 10 (Luhn) sum is zero
		/// </summary>
		public bool ValidModZero(string key)
		{
			if (string.IsNullOrEmpty(key))
				return false;
			int sum = ModSum(key);
			return sum >= 0 && sum % 10 == 0;
		}
		#endregion

		#region private function
		//Luhn sum: every second digit from the right doubled; -1 if not all digits
		private static int ModSum(string digits)
		{
			int sum = 0;
			for (int i = 0; i < digits.Length; i++)
			{
				int d = digits[digits.Length - 1 - i] - '0';
				if (d < 0 || d > 9)
					return -1;
				if (i % 2 == 1)
				{
					d *= 2;
					if (d > 9)
						d -= 9;
				}
				sum += d;
			}
			return sum;
		}
		#endregion
	}

	#endregion
}
