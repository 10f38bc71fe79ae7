/*
 * Reads licensing and descriptive metadata from a loaded assembly through reflection, for the
 * other license services that fetch this service from the service manager. No lookup here lets an
 * exception escape except a bad attribute cast: it returns null for a missing license attribute, a
 * single space for a missing title or description, and "0" for each version part it cannot reach.
 * No state is kept between calls.
 */
using System;
using ZalmeDor.Core.Services;
using System.Reflection;

namespace ZalmeDor.License
{
    public class AssemblyService : AbstractService
    {
        public AssemblyService()
            :base()
        {
        }
        public override void InitializeService()
        {
            base.InitializeService();
        }

        /// <summary>
        /// Returns the license attribute, or null when asm is null, carries none, or reading its
        /// attributes throws; the shown callers treat null as "no license required".
        /// </summary>
        public LicenseRequstAtribute isAssemblyRequestLicence(Assembly asm)
        {
            LicenseRequstAtribute retLraq = null;
            try
            {
                if (asm != null)
                {
                    object[] attribs = asm.GetCustomAttributes(typeof(LicenseRequstAtribute), true);
                    if (attribs != null && attribs.Length > 0)
                    {
                        // With several matching attributes, only the first one in the returned
                        // array is used.
                        retLraq = attribs[0] as LicenseRequstAtribute;
                    }
                }
            }
            catch (Exception)
            {
            }
            return retLraq;
        }

        public string GetAssemblyTitel(Assembly asm)
        {
            // A single space, not an empty string, is returned when asm is null or has no title
            // attribute.
            string retTitle = " ";
            if (asm != null)
            {
                object[] attribs = asm.GetCustomAttributes(typeof(AssemblyTitleAttribute), true);
                if (attribs != null && attribs.Length > 0)
                {
                    retTitle = (attribs[0] as AssemblyTitleAttribute).Title;
                }
            }
            return retTitle;
        }

        public string GetAssemblyDescription(Assembly asm)
        {
            // Same fallback as the title: a single space when there is no description attribute.
            string retDesc = " ";
            if (asm != null)
            {
                object[] attribs = asm.GetCustomAttributes(typeof(AssemblyDescriptionAttribute), true);
                if (attribs != null && attribs.Length > 0)
                {
                    retDesc = (attribs[0] as AssemblyDescriptionAttribute).Description;
                }
            }
            return retDesc;
        }

        public void GetAssemblyVersion(Assembly asm,out string major,out string minor,out string bild)
        {
            major = "0";
            minor = "0";
            bild = "0";
            try
            {
                //za da imame malku golema sugurnost programot dozvoluva samo Assembliji koi imaat fajlizirana
                //verzija, od verzijata ke se zeme ov broj: x.y.z  
                //x - major
                //y - minore
                //z - bild
                string astr = asm.ToString();

                string[] splitedStr = astr.Split(new char[] { ',' });
                string[] strVer = splitedStr[1].Split(new char[] { '=' });

                string[] strVerBild = strVer[1].Split(new char[] { '.' });
                // Parts are assigned in order, so if an exception stops parsing midway, the parts
                // not yet reached keep "0".
                major = strVerBild[0];
                minor = strVerBild[1];
                bild = strVerBild[2];
            }
            catch (Exception)
            {
            }
        }
    }
}
