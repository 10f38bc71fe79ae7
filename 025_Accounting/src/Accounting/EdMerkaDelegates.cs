/*
 * Declares four delegate types for events, each following the .NET pattern of a sender object plus
 * a specific args object, so subscribers must match that signature.
 */
namespace Accounting
{
    #region Events and Delegates

        public delegate void NewEdMerkaEventHandler(object sender, NewEdMerkaEventArgs arg);
        public delegate void MoveInAllEdMerkiEventHandler(object sender, MoveInAllEdMerkiEventArgs arg);
        public delegate void SelectFromAllEdMerkiEventHandler(object sender, SelectFromAllEdMerkiEventArgs arg);
        public delegate void StatusBarInfEdMerkaEventHandler(object sender, StatusBarInfEdMerkaEventArgs arg);

    #endregion
}
