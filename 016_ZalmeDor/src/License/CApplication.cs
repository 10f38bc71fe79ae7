using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using ZalmeDor.License.WMI;
using ZalmeDor.License.DigitalSignature;

namespace ZalmeDor.License
{
    /// <summary>
    /// Claas for representinfg any ZalmeDor managed  application. 
    /// CApplication is used by LicenceManager ang goven as argument to methods
    /// takes as argument application id 
    /// ApplicationName+Majr ver number
    ///  </summary >
    [Serializable()]
    public class CApplication
    {
        #region Members
        protected  string m_Name;
        protected  string m_Major;
        protected  string m_Minor;
        protected string m_Bild;
        protected LicenseRequstAtribute m_LicenseAtribute;
        #endregion
        #region Constructors
        public CApplication()
        {}
        public CApplication(string Name, string Major, string Minor, string Bild, LicenseRequstAtribute licenseAtribute)
        {
            m_Name = Name;
            m_Major = Major;
            m_Minor = Minor;
            m_Bild = Bild;
            m_LicenseAtribute = licenseAtribute;
        }
        #endregion
        #region Gets

        public string Name
        {
            get { return m_Name; }
        }

        public string Major
        {
            get { return m_Major; }
        }

        public string Minor
        {
            get { return m_Minor; }
        }

        public string Bild
        {
            get { return m_Bild; }
        }

        /// <summary>
        /// Joins the name and the major version only, so 2.1.7 and 2.3.0 of "Tool" share the ID
        /// "Tool 2".
        /// </summary>
        public string AppID
        {
            get { return Name + " " + Major; }
        }
        /// <summary>
        /// Vrakja objekt vo koj ke se sodrzi licentnata akcija
        /// (ako aplikacija baras da ima licenza ovoj priopert ne treba da
        /// bide null
        /// </summary>
        public LicenseRequstAtribute LicenseAtribute
        {
            get { return m_LicenseAtribute; }
        }
        #endregion

        public override string ToString()
        {
            // Full form, for example "Tool 2.1.7".
            return Name + " " + m_Major + "." + m_Minor + "." + m_Bild;
        }

        #region  Private and internal
        /// <summary>
        /// Vrakja broj koj treba da se ugasi vo registarja 
        /// </summary>
        internal int GetHID()
        {
            // LicenseAtribute must not be null. Example: HASP_ID -4 gives 4*13+5 = 57, shown as
            // "057" by callers that use {0:D3}. Only a HASP_ID of magnitude 76 or less keeps the
            // result within three digits (76*13+5 = 993). Math.Abs throws OverflowException for
            // int.MinValue.
            return Math.Abs(LicenseAtribute.HASP_ID) * 13 + 5;
        }

        /// <summary>
        /// The first digit of text is the offset of a three-digit field. If that field equals
        /// GetHID(), strKey is text without the field and the result is true. Example: "3ab057cd"
        /// with HID 57 gives "3abcd". Otherwise, or on any parse or range error, strKey is text
        /// unchanged and the result is false.
        /// </summary>
        internal bool CheckHID(out string strKey, string text)
        {
            bool retVal = false;
            strKey = text;
            try
            {
                int poc = int.Parse(text.Substring(0, 1));
                int fID = int.Parse(text.Substring(poc, 3));
                if (fID == GetHID())
                {
                    strKey = text.Remove(poc, 3);
                    retVal = true;
                }
            }
            catch
            {
                retVal = false;
            }

            return retVal;
        }
        #endregion
    }
}
