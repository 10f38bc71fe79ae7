/*
 * Extends the application record with the path the assembly was found at and its description. Both
 * are set once in the constructor and exposed read-only, while the name, version parts and license
 * attribute go through to the base constructor.
 */
using System;

namespace ZalmeDor.License
{
    /// <summary >
    /// Prosiruvanje na CAppolication so opis i patanje so do install directory 
    /// </summary >
    [Serializable()]
    public class CApplicationEx : CApplication
    {
        private string m_InstallPath;
        protected string m_Description;

        public CApplicationEx(string Name, string Major, string Minor, string Bild,string insatllPath, string description, LicenseRequstAtribute licenseAtribute)
            :base(Name, Major, Minor, Bild,licenseAtribute)
        {
            m_InstallPath = insatllPath;
            m_Description = description;
        }

        public string InstalPath
        {
            get {return m_InstallPath;}
        }

        public string Description
        {
            get { return m_Description; }
        }
    }
}
