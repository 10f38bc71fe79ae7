using System;

namespace ZalmeDor.License
{
    /// <summary>
    /// Assembly attribute by which a program part asks for a licence.
    /// LicenseChekerService reads it from the assembly that calls the check:
    /// Name + major version is the licensed application (CApplication.AppID),
    /// HASP_ID gives the hint put into the register numbers (CApplication.GetHID).
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = false)]
    public class LicenseRequstAtribute : Attribute
    {
        private string m_Name;
        private string m_Version;
        private int m_HASP_ID;
        private bool m_RequestLicense;

        /// <param name="name">product (module) name</param>
        /// <param name="version">version as major.minor.bild</param>
        /// <param name="haspID">product number, 0 to 76 (the hint has three digits)</param>
        /// <param name="requestLicense">T-the assembly runs only with a licence</param>
        public LicenseRequstAtribute(string name, string version, int haspID, bool requestLicense)
        {
            m_Name = name;
            m_Version = version;
            m_HASP_ID = haspID;
            m_RequestLicense = requestLicense;
        }

        public string Name
        {
            get { return m_Name; }
        }

        public string Version
        {
            get { return m_Version; }
        }

        public int HASP_ID
        {
            get { return m_HASP_ID; }
        }

        public bool RequestLicense
        {
            get { return m_RequestLicense; }
        }
    }
}
