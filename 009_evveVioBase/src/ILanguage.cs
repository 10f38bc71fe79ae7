/*
 * Get-only description of a language, implemented by Language: name, encoding name, code page and
 * display name.
 */
namespace evveVio.Base
{
  public interface ILanguage
  {
    string Name
    {
      get;
    }
    string EncodingName
    {
      get;
    }   
    int CodePage
    {
      get;
    }
    string DisplayName
    {
      get;
    }
  }
}
