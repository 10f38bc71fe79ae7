using System;
using System.Drawing;
using System.IO;

namespace evveVio.Base
{
  /// <summary>
  /// Reads images embedded in a command's assembly. A resource that the assembly does not hold
  /// gives null, so the menu item shows no icon.
  /// </summary>
  public class ResourceHelper
  {
    public static Image GetManifestResourceImage(Type type, string resourceName)
    {
      Stream stream = type.Assembly.GetManifestResourceStream(resourceName);
      if (stream == null)
        return null;
      return Image.FromStream(stream);
    }
  }
}
