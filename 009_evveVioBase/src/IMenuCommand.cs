/*
 * Contract for a menu entry: fixed ID, STR_ID and icon, changeable Text, and Execude to run it.
 */
using System.Drawing;

namespace evveVio.Base
{
  public interface IMenuCommand
  {
    string ID
    { 
      get;
    }
    string STR_ID
    {
      get;  
    }
    void Execude();
    Image Icon
    {
      get;
    }
    string Text
    {
      get;
      set;
    }
  }
}
