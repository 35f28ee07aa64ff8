/*
 * Reads the client's app and resource versions and a developer flag from a key=value file at the
 * asset root. A missing file or missing keys leave the defaults (empty strings, false) and only
 * log.
 */
using System.Collections.Generic;
using System.IO;
using Common;

// The client's own versions, read from version.txt shipped in StreamingAssets (key=value lines).
public class LocalVersion
{
    public string appVersion = string.Empty;
    public string resVersion = string.Empty;
    public bool developer;

    public void LoadFileContain()
    {
        string path = FileUtils.GetAssetRoot() + "version.txt";
        if (!File.Exists(path))
        {
            ULogFile.sharedInstance.LogErrorEx("UpdateLaunchFlow", "LocalVersion. {0} not found", path);
            return;
        }
        Dictionary<string, string> values = ClientSettings.ReadFile(path);
        string value;
        if (values.TryGetValue("appVersion", out value))
        {
            appVersion = value;
        }
        if (values.TryGetValue("resVersion", out value))
        {
            resVersion = value;
        }
        // developer is true only for the exact lowercase value "true"; any other value or no key
        // makes it false.
        developer = values.TryGetValue("developer", out value) && value == "true";
        ULogFile.sharedInstance.LogEx("UpdateLaunchFlow", "LocalVersion. app {0} res {1} developer {2}", appVersion, resVersion, developer);
    }
}
