/*
 * Declares one service line of a reservation; saving writes these fields and skips lines whose
 * service code is blank.
 */
namespace evmeTor
{
    internal interface IUslugiStavka
    {
        int UslugaStavkaID { get; set; }
        int RedenBroj { get; set; }
        CUslugiCenovnik Uslugi { get; set; }
        float BrojLica { get; set; }
        float Cena { get; set; }
        float Taksa { get; set; }
        float IznosBezTaksa { get; set; }
        float IznosSoTaksa { get; set; }
    }
}
