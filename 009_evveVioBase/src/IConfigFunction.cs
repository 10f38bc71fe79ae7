/*
 * Looks up and saves configuration entries by ImeID, each in a normal and a default variant.
 */
namespace evveVio.Base
{
  public interface IConfigFunction
  {
    IConfigObject GetConfig(string ImeID);
    IConfigObject GetDefaultConfig(string ImeID);

    bool SaveConfig(IConfigObject configObject);
    bool SaveDefaultConfig(IConfigObject configObject);

  }
}
