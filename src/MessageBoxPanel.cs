/*
 * Fills and wires the message box for one message and closes it on a button click or after an
 * optional timeout. Once it closes, it asks SinglePanelMgr for the next message.
 */
using Locale;
using UnityEngine;

// The message box: a text, an OK button and an optional cancel button. Clicking a button runs its
// delegate and closes the box.
public class MessageBoxPanel : UIScene
{
    public const string Path = "UI/Panel/Common/MessageBoxPanel";

    MsgType m_type;
    ButtonInformation m_ok;
    ButtonInformation m_cancel;
    float m_closeAt = 0f;
    bool m_closed = false;

    public MsgType type { get { return m_type; } }

    public void Show(MsgType type, string text, ButtonInformation ok, ButtonInformation cancel, int closeTime)
    {
        m_type = type;
        m_ok = ok;
        m_cancel = cancel;
        // closeTime is in seconds, and 0 or less means no timeout. A box shown at Time.time 10
        // with closeTime 5 closes itself at 15.
        m_closeAt = closeTime > 0 ? Time.time + closeTime : 0f;

        GetChildComponent<UILabel>("Anchor/Offset/InformationText/Text").text = text;
        SetButton("Anchor/Offset/Buttons/OK", ok != null && ok.buttonName != null ? ok.buttonName : Singleton<TextManager>.Instance.GetTextConfirm(), m_ok);
        GameObject cancelGo = GetChild("Anchor/Offset/Buttons/Cancel");
        cancelGo.SetActive(cancel != null);
        if (cancel != null)
        {
            SetButton("Anchor/Offset/Buttons/Cancel", cancel.buttonName ?? Singleton<TextManager>.Instance.GetTextCancel(), m_cancel);
        }
    }

    void SetButton(string path, string caption, ButtonInformation info)
    {
        GameObject go = GetChild(path);
        go.transform.Find("Label").GetComponent<UILabel>().text = caption;
        UIEventListener.Get(go).onClick = clicked => OnButton(clicked, info);
    }

    void OnButton(GameObject go, ButtonInformation info)
    {
        // The box is closed before the button's delegate runs; a button without a delegate just
        // closes the box.
        Close();
        if (info != null && info.buttonDelegate != null)
        {
            info.buttonDelegate(go);
        }
    }

    void Update()
    {
        if (m_closeAt > 0f && Time.time >= m_closeAt)
        {
            Close();
        }
    }

    void Close()
    {
        // The guard lets a click and the timeout close the box only once, so ShowNextMessage runs
        // once per box.
        if (m_closed)
        {
            return;
        }
        m_closed = true;
        Common.UIManager.Instance.CloseScene(this);
        SinglePanelMgr.Instance.ShowNextMessage();
    }
}
