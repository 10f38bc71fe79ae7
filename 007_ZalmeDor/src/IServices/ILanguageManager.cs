using System.Collections;

namespace ZalmeDor.IServices
{
    /// <summary>
    /// Provide implementation for the ILanguageManager interface. This interface
    /// holds Implementation for the ILanguageManagerFunction. 
    /// </summary>
    public interface ILanguageManager
    {
        /// <summary>
        /// The list is a non-generic ArrayList, so callers must cast each entry to its actual type.
        /// </summary>
        ArrayList Languages
        {
            get;
        }

        evveVio.Base.Language GetLanguage(string langName);

        Hashtable GetLangStrings(evveVio.Base.Language lang);

        string GetLangugeImage(evveVio.Base.Language lang);
    }
}
