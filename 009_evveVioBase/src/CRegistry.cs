/*
 * Reads the Language string under a fixed key in HKEY_LOCAL_MACHINE. It returns null if the key or
 * the value is missing, or if the value is not a string, since the failed cast is caught.
 */
using System;
using Microsoft.Win32;

namespace evveVio.Base
{
  public class CRegistry
  {
    public CRegistry()
    {

    }

    public string ReadLangReg()
    {

        RegistryKey GLOBAL_KEY = Registry.LocalMachine.OpenSubKey("SOFTWARE\\zalmeDor\\melnoTro\\");
        if (GLOBAL_KEY == null)
        {
            return null;
        }

        try
        {

            return (string)GLOBAL_KEY.GetValue("Language");
        }
        catch (Exception)
        {
            return null;
        }
    }
  }
}
