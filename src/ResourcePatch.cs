using System;
using System.Collections;
using System.Net.Http;
using System.Threading.Tasks;
using Common;
using UnityEngine;

// The version check against the patch server: the remote resource version is asked for, and when
// it is not newer than the local one nothing is downloaded and the update-over handlers run.
public class ResourcePatch
{
    public static bool isNeedRestartGame;
    public static bool g_updateToNewResLeve;

    private Action m_updateOver;

    public static bool canUpdateToNextRes()
    {
        return g_updateToNewResLeve;
    }

    // Base resources ship with the client, so there is nothing to fetch in the background.
    public static void downloadBaseResByBackground()
    {
        ULogFile.sharedInstance.LogEx("RunningLog", "ResourcePatch. base resources are local");
    }

    public void SetUpdateOverHandler(Action handler)
    {
        m_updateOver = handler;
    }

    public void AddUpdateOverHandler(Action handler)
    {
        m_updateOver += handler;
    }

    public void Do()
    {
        Root.coro.StartCoroutine(CheckVersion());
    }

    private IEnumerator CheckVersion()
    {
        string url = ClientSettings.Get("patchVersionURL");
        ULogFile.sharedInstance.LogEx("RunningLog", "ResourcePatch. asking remote version [{0}]", url);
        Task<string> request = new HttpClient { Timeout = TimeSpan.FromSeconds(5) }.GetStringAsync(url);
        while (!request.IsCompleted)
        {
            yield return null;
        }
        if (request.IsFaulted || request.IsCanceled)
        {
            ULogFile.sharedInstance.LogErrorEx("RunningLog", "ResourcePatch. version check failed: {0}", request.Exception != null ? request.Exception.GetBaseException().Message : "timeout");
            LeveledMessageBox.LogMessageBox(UpdateText.RET_FAIL);
            yield break;
        }

        int remote = LoginFunc.VersionStructToDigital(request.Result.Trim(), 0);
        int local = LoginFunc.VersionStructToDigital(Singleton<LocalVersion>.Instance.resVersion, 0);
        if (remote > local)
        {
            // Patches are not shipped to this client: a newer level means the game must be updated.
            g_updateToNewResLeve = true;
            isNeedRestartGame = true;
            ULogFile.sharedInstance.LogWarningEx("RunningLog", "ResourcePatch. remote version {0} is newer than {1}", remote, local);
            LeveledMessageBox.LogMessageBox(UpdateText.app_update_comfirm);
            yield break;
        }

        g_updateToNewResLeve = false;
        ULogFile.sharedInstance.LogEx("RunningLog", "ResourcePatch. version {0} is current, nothing to download", local);
        if (m_updateOver != null)
        {
            m_updateOver();
        }
    }
}
