/*
 * Contract for a room record: its descriptive, pricing and amenity values are all read-write
 * properties, and the New and Save operations each report success as a bool.
 */
namespace evmeTor
{
    public interface ISoba
    {
        int BrojSoba { get; set; }
        string Kategory { get; set; }
        string Pogled { get; set; }
        string Opis { get; set; }
        int Sprat { get; set; }
        int SingleBed { get; set; }
        int DoubleBed { get; set; }
        float FullPrice { get; set; }
        float PartialPrice { get; set; }
        bool TV { get; set; }
        bool MiniBar { get; set; }

        bool New();
        bool Save();

    }
}
