/*
 * Contract behind CConfigObject: a named entry stored as text with a type tag. ObjectVrednost is
 * get-only, so the typed value comes from Vrednost and Type.
 */
using System;

namespace evveVio.Base
{
  public interface IConfigObject
  {
    string ImeID
    {
      get;
      set; 
    }
    string Vrednost
    {
      get;
      set;
    }
    ConfigObjectEnumeration Type
    {
      get;
      set;
    }
    int Dolzina
    {
      get;
      set;
    }
    string Opis
    {
      get;
      set;
    }
    object ObjectVrednost
    {
      get;
    }
    int Ogranicuvanje
    {
      get;
      set;
    }
  }
}
