using Common;
using SimpleJSON;

// The notice shown on the start screen: posted for on a worker thread, the reply kept as text and
// read into the start-game notice ({"startGameNotice": "..."}).
public class GameNoticeData : Singleton<GameNoticeData>
{
    public static volatile string noticeMessage = string.Empty;
    public static string startGameNoticeMessage = string.Empty;

    public static string GetNoticeDownAddress()
    {
        return ClientSettings.Get("noticeURL");
    }

    // Download callback, run on the download thread.
    public static void SetNoticeMessage(string message)
    {
        noticeMessage = message ?? string.Empty;
    }

    public void ReadDownLoadedLoginNoticeText(string text)
    {
        JSONNode notice = JSON.Parse(text)["startGameNotice"];
        startGameNoticeMessage = notice != null ? notice.Value : string.Empty;
        ULogFile.sharedInstance.LogEx("RunningLog", "GameNoticeData. Start game notice [{0}]", startGameNoticeMessage);
    }
}
