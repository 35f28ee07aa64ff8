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
        foreach (string line in File.ReadAllLines(path))
        {
            int split = line.IndexOf('=');
            if (split <= 0)
            {
                continue;
            }
            string key = line.Substring(0, split).Trim();
            string value = line.Substring(split + 1).Trim();
            switch (key)
            {
                case "appVersion": appVersion = value; break;
                case "resVersion": resVersion = value; break;
                case "developer": developer = value == "true"; break;
            }
        }
        ULogFile.sharedInstance.LogEx("UpdateLaunchFlow", "LocalVersion. app {0} res {1} developer {2}", appVersion, resVersion, developer);
    }
}
