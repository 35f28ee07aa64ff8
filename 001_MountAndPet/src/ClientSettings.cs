using System.Collections.Generic;
using System.IO;
using Common;

// The client's settings shipped in StreamingAssets/ClientSettings.txt (key=value lines): the
// addresses of the patch, server-list and notice services.
public static class ClientSettings
{
    private static Dictionary<string, string> ms_values;

    public static string Get(string key)
    {
        if (ms_values == null)
        {
            ms_values = new Dictionary<string, string>();
            string path = FileUtils.GetAssetRoot() + "ClientSettings.txt";
            if (File.Exists(path))
            {
                foreach (string line in File.ReadAllLines(path))
                {
                    int split = line.IndexOf('=');
                    if (split > 0)
                    {
                        ms_values[line.Substring(0, split).Trim()] = line.Substring(split + 1).Trim();
                    }
                }
            }
        }
        string value;
        return ms_values.TryGetValue(key, out value) ? value : string.Empty;
    }
}
