/*
 * Holds the current language in static state, saves each change to PlayerPrefs, and tracks whether
 * the language differs from the value the class started with.
 */
using Common;
using UnityEngine;

namespace Database {
  public static class Localize {
    public static string KLanguagePrefsKey = "language_prefs_key";

    public static LanguageType _curLan = LanguageType.enu;

    /// <summary>
    /// Copied from _curLan during static initialisation, so doesLanguageChanged becomes true once
    /// SetLanguage switches to a different language.
    /// </summary>
    public static LanguageType _oriLan = _curLan;

    public static bool doesLanguageChanged {
      get {
        return _oriLan != _curLan;
      }
    }

    /// <summary>
    /// Choosing the language already in use returns false and writes nothing.
    /// </summary>
    public static bool SetLanguage (LanguageType lan) {
      if (lan == _curLan) {
        return false;
      }
      PlayerPrefs.SetInt(KLanguagePrefsKey, (int)lan);
      PlayerPrefs.Save();

      _curLan = lan;
      return true;
    }

    public static LanguageType language {
      get {
        return _curLan;
      }
    }

    public static LanguageType orignal {
      get {
        return _oriLan;
      }
    }
  }
}
