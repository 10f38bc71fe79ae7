using System.Collections;
using System.Windows.Forms;

namespace ZalmeDor.IServices
{
    /// <summary>
    /// Provide implementation for the IMenuService interface.
    /// </summary>
    public interface IMenuService
    {
        /// <summary>
        /// Both overloads take the language name, so menu text can be built in a language other
        /// than the current one.
        /// </summary>
        void BuildMenu(MainMenu mainMenu, string language);

        void BuildMenu(MenuStrip mainMenu, string language);

        /// <summary>
        /// Hashtable keys and values are untyped; callers must cast what they read.
        /// </summary>
        Hashtable MenuCommandsTable
        {
            get;
        }
    }
}
