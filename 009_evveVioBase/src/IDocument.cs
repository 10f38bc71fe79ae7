/*
 * Contract for a document with settable DocumentID and Broj and a get-only Tip.
 */
namespace evveVio.Base
{
  public interface IDocument
  {
    int    DocumentID
    {
      get;
      set;
    }
    int     Tip
    {
      get;
    }
    string Broj
    {
      get;
      set;
    }
  }
}
