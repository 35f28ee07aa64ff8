using Common;

// The game client's runtime services, made once the resources are up to date.
public class Client
{
    public static void CreateClient()
    {
        ULogFile.sharedInstance.LogEx("RunningLog", "Client. CreateClient");
    }
}
