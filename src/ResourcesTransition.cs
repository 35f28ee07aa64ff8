using System;
using System.Collections;
using System.IO;
using Common;
using UnityEngine;

// Prepares the resources shipped with the client (the StreamingAssets root), then calls the finish
// delegate on a later frame.
public class ResourcesTransition
{
    private Action m_finish;

    public void SetFinishTransDelegate(Action finish)
    {
        m_finish = finish;
    }

    public void Do()
    {
        Root.coro.StartCoroutine(Transit());
    }

    private IEnumerator Transit()
    {
        string root = FileUtils.GetAssetRoot();
        int count = Directory.Exists(root) ? Directory.GetFiles(root, "*", SearchOption.AllDirectories).Length : 0;
        ULogFile.sharedInstance.LogEx("UpdateLaunchFlow", "ResourcesTransition. {0} shipped files under {1}", count, root);
        yield return new WaitForEndOfFrame();
        if (m_finish != null)
        {
            m_finish();
        }
    }
}
