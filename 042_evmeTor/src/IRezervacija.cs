/*
 * Declares the reservation contract: header fields stored in tblRezervacija, plus New and Save.
 * IncrementArhivskiBroj reads only RezervacijaID through it, while the save and load code use the
 * concrete CRezervacija.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Windows.Forms;
using evveVio.SQLConnection;


namespace evmeTor
{
    public interface IRezervacija
    {

        int RezervacijaID { get; set; }
        string RezervacijaBroj { get; set; }
        string GostinBroj { get; set; }
        string RezerviralLice { get; set; }
        string RezerviralFirma { get; set; }
        string Placanje { get; set; }
        DateTime CurrentDate { get; set; }
        int SobaBroj { get; set; }
        int BrojNaGosti { get; set; }
        DateTime ArrivalDate { get; set; }
        DateTime DepartureDate { get; set; }
        string NacinNaRezervacija { get; set; }
        /// <summary>
        /// Declared as double, while loading reads it with Convert.ToSingle and saving sends it as
        /// SQL float.
        /// </summary>
        double CenaTotal { get; set; }
        string Status { get; set; }
        DateTime ChangeStatusDate { get; set; }
        string Komentar { get; set; }
        
        
        void New();
        bool Save();
        
    }
}
