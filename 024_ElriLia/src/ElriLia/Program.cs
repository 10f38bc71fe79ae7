/*
 * Chooses between the interactive window and an unattended command-line run. With no arguments, or
 * a first argument that is not the quiet switch, it shows frmMain. Otherwise it passes the
 * optional mode, server and database arguments to CCreateNewDBSilence and starts either a
 * new-database run or a synchronizing run.
 */
using System;
using System.Windows.Forms;

namespace ElriLia
{
    public class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            if (args == null || args.Length == 0)
            {
                Application.Run(new frmMain());
                return;
            }

            string stQ = args[0].ToUpper();

            // Drops the first character of the switch whatever it is, so "-quiet" becomes "-QUIET"
            // and then "QUIET".
            stQ = stQ.Substring(1, (stQ.Length - 1));

            if (stQ != "QUIET")
            {
                Application.Run(new frmMain());
                return;
            }

            CCreateNewDBSilence clsCreat = new CCreateNewDBSilence();
            string stInto = String.Empty;

            // Each later argument is optional and is read only if enough arguments are given. Each
            // one also loses its first character.
            if (args.Length > 1)
            {
                stInto = args[1].ToUpper();
                stInto = stInto.Substring(1, (stInto.Length - 1));
            }

            if (args.Length > 2)
            {
                string stSqlSrv;
                stSqlSrv = args[2];
                // Server and database names keep their case; only the mode argument is uppercased.
                stSqlSrv = stSqlSrv.Substring(1, (stSqlSrv.Length - 1));
                clsCreat.SqlServer = stSqlSrv;
            }

            if (args.Length > 3)
            {
                string stDbName;
                stDbName = args[3];
                stDbName = stDbName.Substring(1, (stDbName.Length - 1));
                clsCreat.DatabaseName = stDbName;
            }

            // A missing mode, or any mode other than NEW or SYN, ends the run without creating or
            // synchronizing anything.
            if (stInto == "NEW")
            {
                clsCreat.StartNewDatabase();
                return;
            }
            else if (stInto == "SYN")
            {
                clsCreat.StartSynDatabase();
            }

        }

    }
}
