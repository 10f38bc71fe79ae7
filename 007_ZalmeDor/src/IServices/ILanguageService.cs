using System.Collections;

namespace ZalmeDor.IServices
{
    /// <summary>
    /// Provide implementation for the ILanguageService interface. This interface holds 
    /// all details used the service system.
    /// </summary>
    public interface ILanguageService
    {
        /// <summary>
        /// Load is expected before GetString, since lookups read from the Strings table it fills.
        /// </summary>
        void Load(string langName);

        string GetString(string stringID);

        string GetLanguageImagePath();

        evveVio.Base.Language Language
        {
            get;
        }

        Hashtable Strings
        {
            get;
        }
    }
}
