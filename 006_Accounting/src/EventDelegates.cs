/*
 * Handler signatures that link the account list control, the type-choice dialog, the panel and the
 * forms. Each one takes the sender and one EventArgs subclass from this namespace.
 */
using System;

namespace Accounting
{
    // define a delegate
    public delegate void StatusBarInfEventHandler(object sender, StatusBarInfEventArgs arg);
    public delegate void EscapeZiroSmetkiEventHandler(object sender, EscapeZiroSmetkiEventArgs arg);

    public delegate void SelectFromAllZiroSmetkiEventHandler(object sender, SelectFromAllZiroSmetkiEventArgs arg);
    public delegate void EscapeFromZiroSmetkiEventHandler(Object sender, EscapeFromZiroSmetkiEventArgs arg);
    public delegate void NewZiroSmetkiEventHandler(object sender, NewZiroSmetkiEventArgs arg);
    /// <summary>
    /// frmDeviznaDenarska raises this to report its Denarska flag and whether Escape was pressed
    /// (Izlez).
    /// </summary>
    public delegate void IzborSmetkaEventHandler(Object sender, IzborSmetkaEventArgs arg);
    public delegate void MoveInAllZiroSmetkiEventHandler(Object sender, MoveInAllZiroSmetkiEventArgs arg);
}
