/*
 * Shows a pop-up list of past chat messages, one row per message from ChatPanel.GetHistory, and
 * passes the clicked message to a callback before closing. Open reuses a panel that UIManager
 * already has, or opens a new one, and then stores the callback and the reference object. The
 * first Start positions the panel, wires the close button and the background, and builds the rows.
 * On later opens, m_started tells Open that Start has already run, so Open repositions and
 * rebuilds itself. Row clicks, the close button and background clicks all end in
 * UIManager.CloseScene.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

class HistoryPanel : UIScene
{
    public delegate void DelegateOnSelect(List<CNode> msg);

    static public HistoryPanel Open(DelegateOnSelect callback, GameObject refGo)
    {
        HistoryPanel obj = Common.UIManager.Instance.FindUISceneByType<HistoryPanel>();
        if (obj == null)
        {
            obj = Common.UIManager.Instance.OpenScene<HistoryPanel>("UI/Panel/ChatSystem/HistoryPanel", true, true, true);
        }
        else
        {
            obj.gameObject.SetActive(true);
        }

        // OnOpen must run before ResetPosition, which reads m_refGo. For a newly opened scene,
        // Start runs later and picks up the same stored values.
        obj.OnOpen(callback, refGo);
        // Start does the positioning and list building the first time, so this branch only covers
        // a panel whose Start has already run.
        if (obj.m_started)
        {
            obj.ResetPosition();
            obj.RefreshList();
        }

        return obj;
    }

    static public void Close()
    {
        HistoryPanel obj = Common.UIManager.Instance.FindUISceneByType<HistoryPanel>();
        if (obj != null) obj.OnClose();
    }

    private DelegateOnSelect m_callback;
    private GameObject m_refGo;
    /// <summary>
    /// Set once by Start; while false, Open leaves positioning and list building to Start.
    /// </summary>
    private bool m_started;

    // Builds the rows from the chat history afresh, so a reopened panel shows the newest messages.
    private void RefreshList()
    {
        Transform gridTrans = transform.FindChild("Anchor/List");

        UnityEngine.Transform tmpTrans = gridTrans != null ? gridTrans.FindChild("Grid") : null;
        UIScrollView sv = gridTrans != null ? gridTrans.GetComponent<UIScrollView>() : null;
        UIGrid grid = tmpTrans != null ? tmpTrans.GetComponent<UIGrid>() : null;

        if (grid)
        {
            // Children are removed back to front and detached from the grid before Destroy, which
            // only takes effect at the end of the frame, so the grid does not lay them out next to
            // the new rows.
            for (int i = grid.transform.childCount - 1; i >= 0; --i)
            {
                GameObject child = grid.transform.GetChild(i).gameObject;
                child.transform.parent = null;
                Destroy(child);
            }
        }

        List<List<CNode>> messages = ChatPanel.GetHistory();
        if (grid && messages != null)
        {
            // Rows are added from the last message to the first, and each is named with its index
            // in the history list.
            for (int i = messages.Count - 1; i >= 0; --i)
            {
                AddHistory(messages[i], grid, i);
            }

            grid.repositionNow = true;
        }

        if (sv)
            sv.ResetPosition();
    }

    private void OnOpen(DelegateOnSelect callback, GameObject refGo)
    {
        m_refGo = refGo;
        m_callback = callback;
    }

    void Start()
    {
        base.Start();
        m_started = true;

        ResetPosition();

        GameObject go = transform.FindChild("Anchor/Close").gameObject;
        EventDelegate.Add(go.GetComponent<UIButton>().onClick, OnClose);

        RefreshList();

        GameObject bgGo = transform.FindChild("Anchor/Bg").gameObject;
        BoxCollider bc = Common.UnityUtils.RequireComponent<BoxCollider>(bgGo);
        float adjustSize = UIRoot.GetPixelSizeAdjustment(gameObject);
        // The collider spans twice the screen size in UI units, so clicks around the panel land on
        // the background and close it.
        bc.size = new Vector3(Screen.width * adjustSize * 2, Screen.height * adjustSize * 2);
        bc.isTrigger = true;

        UIEventListener bg = UIEventListener.Get(bgGo);
        bg.onClick += OnClickBg;

    }

    void ResetPosition()
    {
        // With no reference object, the fixed screen point (0.5, 0.5) is converted. Otherwise the
        // reference object's world position goes to screen space and back, which places the panel
        // at that object.
        Vector3 temp = new Vector3(0.5f, 0.5f, 0);
        if (m_refGo)
        {
            float adjustSize = UIRoot.GetPixelSizeAdjustment(gameObject);
            temp = UICamera.currentCamera.WorldToScreenPoint(m_refGo.transform.position);
        }

        transform.position = UICamera.currentCamera.ScreenToWorldPoint(temp);
    }

    void AddHistory(List<CNode> msg, UIGrid grid, int index)
    {
        GameObject obj = NGUITools.AddChild(grid.gameObject);
        obj.name = "history_" + index;

        obj.AddComponent<UIDragScrollView>();

        UISprite si = obj.AddComponent<UISprite>();
        UIResourPath.SetAllSprite(ResourceType.Public, si, "List_panel_2");
        si.type = UIBasicSprite.Type.Sliced;
        si.width = (int)grid.cellWidth;
        si.height = (int)grid.cellHeight;
        si.autoResizeBoxCollider = true;

        BoxCollider bc = obj.AddComponent<BoxCollider>() as BoxCollider;
        bc.size = new Vector3(si.width, si.height);

        UIEventListener listener = UIEventListener.Get(obj);
        listener.onClick += OnSelectHistory;
        listener.parameter = msg;

        GameObject textGo = NGUITools.AddChild(obj);
        textGo.name = "text";
        UIAnchor da = textGo.AddComponent<UIAnchor>();
        da.container = obj;
        da.side = UIAnchor.Side.Left;
        da.pixelOffset.x = 10;

        UILabel lb = textGo.AddComponent<UILabel>();
        UIResourPath.SetNormalFont(lb);
        lb.pivot = UIWidget.Pivot.Left;
        lb.overflowMethod = UILabel.Overflow.ResizeFreely;
        lb.depth = si.depth + 1;

        String sText = String.Empty;
        // The row text joins every node's display text, and line breaks become <br> so no raw line
        // break reaches the label.
        for (int i = 0; i < msg.Count; ++i)
        {
            sText += msg[i].GetDisplayText();
        }

        sText = sText.Replace("\n", "<br>").Replace("\r", "<br>");

        // With ResizeFreely the label grows as characters are added. Once its width plus a
        // 50-pixel margin reaches the cell width, "..." is appended and the rest is dropped: in a
        // 400-wide cell, text stops when the label is 350 wide.
        for (int i = 0; i < sText.Length; i++)
        {
            if (lb.width + 50 < grid.cellWidth)
            {
                lb.text += sText[i];
            }
            else
            {
                lb.text += "...";
                break;
            }
        }
    }

    void OnClose()
    {
        Common.UIManager.Instance.CloseScene(this);
    }

    void OnClickBg(GameObject go)
    {
        OnClose();
    }

    void OnClick()
    {
        OnClose();
    }

    void OnSelectHistory(GameObject go)
    {
        UIEventListener listen = go.GetComponent<UIEventListener>();
        if (listen)
        {
            // This is the message list that AddHistory stored on the row. The panel closes whether
            // or not a callback was given.
            List<CNode> msg = (List<CNode>)listen.parameter;

            if (m_callback != null)
            {
                m_callback(msg);
            }
        }

        OnClose();
    }
}
