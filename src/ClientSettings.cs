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
            ms_values = ReadFile(FileUtils.GetAssetRoot() + "ClientSettings.txt");
        }
        string value;
        return ms_values.TryGetValue(key, out value) ? value : string.Empty;
    }

    // The key=value lines of a file shipped in StreamingAssets; empty when the file is missing.
    public static Dictionary<string, string> ReadFile(string path)
    {
        Dictionary<string, string> values = new Dictionary<string, string>();
        if (File.Exists(path))
        {
            foreach (string line in File.ReadAllLines(path))
            {
                int split = line.IndexOf('=');
                if (split > 0)
                {
                    values[line.Substring(0, split).Trim()] = line.Substring(split + 1).Trim();
                }
            }
        }
        return values;
    }
}
