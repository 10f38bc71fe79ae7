using System;

namespace ZalmeDor.License
{
    /// <summary>
    /// Thrown by LicenseManager.ThrowLicenseException when the calling
    /// assembly has no valid licence.
    /// </summary>
    [Serializable]
    public class LicenseException : Exception
    {
        private const string NoLicense = "No valid license";

        public LicenseException()
            : base(NoLicense)
        {
        }

        public LicenseException(string msg)
            : base(NoLicense + msg)
        {
        }
    }
}
