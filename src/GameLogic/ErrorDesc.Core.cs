using System.Collections.Generic;
using System.Globalization;
using Database;

namespace GameLogic
{
    using pbc;

    // The five language tables of server result texts, filled by the Init methods of the other
    // partial files, and the lookup that turns a code and its parameters into the shown text.
    public partial class ErrorDesc
    {
        // Where a text goes; entries OR several together, so each has its own bit.
        [System.Flags]
        public enum DescType
        {
            Tips = 1 << 0,
            Chat = 1 << 1,
            Hide = 1 << 2,
            HideTips = 1 << 3,
            Prompt = 1 << 4,
            Warning = 1 << 5,
            Override = 1 << 6,
            Indiana = 1 << 7,
            ColorPink = 1 << 8,
            Exception = 1 << 9,
            Flutabletext = 1 << 10,
        }

        // One text: the format string, its placeholder type letters ("u,s"...) and the flags.
        public class Desc
        {
            public string m_text;
            public string m_argTypes;
            public DescType m_type;

            public Desc(string text, string argTypes, DescType type)
            {
                m_text = text;
                m_argTypes = argTypes;
                m_type = type;
            }
        }

        public const string NoData = "NoData";

        private static Dictionary<ErrorCode, Desc> errorDescErrorCode_CHS = new Dictionary<ErrorCode, Desc>();
        private static Dictionary<ErrorCode, Desc> errorDescErrorCode_CHT = new Dictionary<ErrorCode, Desc>();
        private static Dictionary<ErrorCode, Desc> errorDescErrorCode_ENG = new Dictionary<ErrorCode, Desc>();
        private static Dictionary<ErrorCode, Desc> errorDescErrorCode_ENU = new Dictionary<ErrorCode, Desc>();
        private static Dictionary<ErrorCode, Desc> errorDescErrorCode_KOR = new Dictionary<ErrorCode, Desc>();

        static ErrorDesc()
        {
            InitErrorCode_CHS();
            InitErrorCode_CHT();
            InitErrorCode_ENG();
            InitErrorCode_ENU();
            InitErrorCode_KOR();
        }

        // The language the player chose (saved by Localize.SetLanguage).
        public static LanguageType CurrentLanguage() { return Localize.language; }

        public static Dictionary<ErrorCode, Desc> GetTable(LanguageType lan)
        {
            switch (lan)
            {
                case LanguageType.chs: return errorDescErrorCode_CHS;
                case LanguageType.cht: return errorDescErrorCode_CHT;
                case LanguageType.enu: return errorDescErrorCode_ENU;
                case LanguageType.kor: return errorDescErrorCode_KOR;
                default: return errorDescErrorCode_ENG;
            }
        }

        // The entry of the language's table; where the code is absent or its text is "NoData",
        // the English table, then the Simplified Chinese one (the only complete table). Null for
        // a code no table has.
        public static Desc GetDesc(ErrorCode code, LanguageType lan)
        {
            Desc desc;
            if (GetTable(lan).TryGetValue(code, out desc) && desc.m_text != NoData)
                return desc;
            if (errorDescErrorCode_ENG.TryGetValue(code, out desc) && desc.m_text != NoData)
                return desc;
            errorDescErrorCode_CHS.TryGetValue(code, out desc);
            return desc;
        }

        // The text for a server error (GS2U_Error / GS2U_TipsError) in the chosen language.
        public static string GetText(uint errorCode, List<string> args)
        {
            return GetText(errorCode, args, CurrentLanguage());
        }

        // Each parameter is read by its type letter (u uint, i int, d long, f float, s string)
        // and fills {n} in order. Null when no table has the code.
        public static string GetText(uint errorCode, List<string> args, LanguageType lan)
        {
            Desc desc = GetDesc((ErrorCode)errorCode, lan);
            return desc == null ? null : Fill(desc, args);
        }

        private static string Fill(Desc desc, List<string> args)
        {
            if (string.IsNullOrEmpty(desc.m_argTypes))
                return desc.m_text;

            // A placeholder with no parameter stays as it stands; one that does not parse by its
            // letter is filled with the parameter as it came.
            string[] letters = desc.m_argTypes.Split(',');
            object[] values = new object[letters.Length];
            for (int i = 0; i < letters.Length; i++)
            {
                if (args == null || i >= args.Count)
                {
                    values[i] = "{" + i + "}";
                    continue;
                }
                uint u; int n; long d; float f;
                switch (letters[i].Trim())
                {
                    case "u": values[i] = uint.TryParse(args[i], NumberStyles.Integer, CultureInfo.InvariantCulture, out u) ? u : (object)args[i]; break;
                    case "i": values[i] = int.TryParse(args[i], NumberStyles.Integer, CultureInfo.InvariantCulture, out n) ? n : (object)args[i]; break;
                    case "d": values[i] = long.TryParse(args[i], NumberStyles.Integer, CultureInfo.InvariantCulture, out d) ? d : (object)args[i]; break;
                    case "f": values[i] = float.TryParse(args[i], NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out f) ? f : (object)args[i]; break;
                    default: values[i] = args[i]; break;
                }
            }
            return string.Format(CultureInfo.InvariantCulture, desc.m_text, values);
        }

        // Handlers of the game server's error messages: the text goes where its flags say;
        // hidden wins, then a tip in a message box, then a line in the log's chat channel.
        public static void OnGS2U_Error(Network.Messages.GS2U_Error msg)
        {
            Show(msg.m_errorCode, msg.m_params);
        }

        public static void OnGS2U_TipsError(Network.Messages.GS2U_TipsError msg)
        {
            Show(msg.m_errorCode, null);
        }

        private static void Show(uint errorCode, List<string> args)
        {
            Desc desc = GetDesc((ErrorCode)errorCode, CurrentLanguage());
            if (desc == null || (desc.m_type & (DescType.Hide | DescType.HideTips)) != 0)
                return;
            string text = Fill(desc, args);
            if ((desc.m_type & (DescType.Tips | DescType.Prompt | DescType.Warning)) != 0)
                Singleton<SinglePanelMgr>.Instance.MessagePanel(MsgType.SystemPrompt, text);
            else if ((desc.m_type & DescType.Chat) != 0)
                Common.ULogFile.sharedInstance.LogEx("Chat", text);
        }
    }
}
