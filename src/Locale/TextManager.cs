using System.Collections.Generic;
using System.IO;
using Common;

namespace Locale
{
    // UI texts by TextDef number, read once from the table shipped with the client
    // (Text/text.txt under the asset root, one "id<TAB>text" line each).
    public class TextManager
    {
        public const string TEXT_FILE = "Text/text.txt";

        private static Dictionary<int, string> ms_texts;

        private static Dictionary<int, string> Load()
        {
            Dictionary<int, string> texts = new Dictionary<int, string>();
            foreach (string line in File.ReadAllLines(FileUtils.GetAssetRoot() + TEXT_FILE))
            {
                int tab = line.IndexOf('\t');
                int id;
                if (tab > 0 && int.TryParse(line.Substring(0, tab), out id))
                    texts[id] = line.Substring(tab + 1);
            }
            return texts;
        }

        // The text of id; a member the table does not hold answers with its own name.
        public static string GetText_S(TextDef id)
        {
            if (ms_texts == null)
                ms_texts = Load();
            string text;
            return ms_texts.TryGetValue((int)id, out text) ? text : id.ToString();
        }

        public string GetText(TextDef id)
        {
            return GetText_S(id);
        }

        // D_4 and C_4 are the cancel and confirm buttons of the login message boxes.
        public string GetTextCancel()
        {
            return GetText_S(TextDef.D_4);
        }

        public string GetTextConfirm()
        {
            return GetText_S(TextDef.C_4);
        }
    }
}
