/*
 * Contract returning a document ID and strings selected by an enumeracija argument.
 */
namespace evveVio.Base
{
  public interface IDokumentNumber
  {
    int    GetDokumentID();
    string GetDokumentBroj(string enumeracija);
    string GetVidNaCrinskaDeklaracija(string enumeracija);
  }
}
