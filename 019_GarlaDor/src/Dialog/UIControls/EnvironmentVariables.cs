/*
 * Caches variable values in a sorted list, filled lazily from GarlaDorVariables and a per-user
 * options file. The static constructor preloads XSBIN and USERNAME because the options file path
 * is built from them. While those two load, the options file cannot be read yet. Once a key is
 * cached its value is never refreshed, and failures are cached as empty strings.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace GarlaDor.Dialog.UIControls
{
  public static class EnvironmentVariables
  {
    private static SortedList<string, string> m_List;
    private static GarlaDor.Model.Model _Model;

    static EnvironmentVariables()
    {
      EnvironmentVariables.m_List = new SortedList<string, string>();
      EnvironmentVariables.Add("XSBIN");
      EnvironmentVariables.Add("USERNAME");
    }

    public static string GetEnvironmentVariable(string variableName)
    {
      bool connected;
      // The model connection is re-established on every call and stored for Add to reuse.
      EnvironmentVariables._Model = ModelAccess.ConnectToModel(out connected);
      // Lookups happen only when the model is connected; otherwise null is returned without
      // touching the cache.
      if (connected)
      {
        if (EnvironmentVariables.m_List.ContainsKey(variableName))
          return EnvironmentVariables.m_List[variableName];
        EnvironmentVariables.Add(variableName);
        // Add always caches something, even on error, so this returns the stored value or an empty
        // string.
        return EnvironmentVariables.Get(variableName);
      }
      return null;
    }

    public static void Add(string key)
    {
      if (EnvironmentVariables.m_List.ContainsKey(key))
        return;
      string variable = string.Empty;
      try
      {
        if (EnvironmentVariables._Model == null)
          ModelAccess.ConnectToModel(out EnvironmentVariables._Model);
        // The options file is read only for variables not already known to
        // GarlaDorVariables; known ones take their value from GarlaDorVariables.
        if (!GarlaDorVariables.ContainsVariable(key))
        {
          GarlaDorVariables.Add(key);
          variable = GarlaDorVariables.Get(key);
          if (EnvironmentVariables.m_List.ContainsKey("XSBIN") && EnvironmentVariables.m_List.ContainsKey("USERNAME"))
          {
            // Built by plain concatenation: XSBIN "C:\x\" and USERNAME "user" give
            // "C:\x\options_user.ini", so XSBIN must end with a separator.
            string optionsFile = EnvironmentVariables.m_List["XSBIN"] + "options_" + EnvironmentVariables.m_List["USERNAME"] + ".ini";
            if (File.Exists(optionsFile))
            {
              StreamReader streamReader = File.OpenText(optionsFile);
              string line = streamReader.ReadLine();
              while (line != null)
              {
                // Only a line whose name before "=" equals the key matches; the first matching
                // line wins.
                if (line.IndexOf("=") >= 0 && line.Substring(0, line.IndexOf("=")).Trim() == key)
                {
                  // The value is everything after the first "=", untrimmed, and overrides what
                  // GarlaDorVariables returned.
                  variable = line.Substring(line.IndexOf("=") + 1);
                  break;
                }
                line = streamReader.ReadLine();
              }
              streamReader.Close();
            }
          }
        }
        else
          variable = GarlaDorVariables.Get(key);
        if (variable == null)
          variable = "";
        EnvironmentVariables.m_List.Add(key, variable);
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.Message + "\n" + ex.StackTrace);
        // Caching an empty string after the error message means a failing key is not retried on
        // later calls.
        EnvironmentVariables.m_List.Add(key, "");
      }
    }

    public static string Get(string key)
    {
      // Unknown keys give an empty string here, whereas GetEnvironmentVariable returns null when
      // the model is not connected.
      if (EnvironmentVariables.m_List.ContainsKey(key))
        return EnvironmentVariables.m_List[key];
      return string.Empty;
    }
  }
}
