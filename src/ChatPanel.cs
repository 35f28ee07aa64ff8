using System.Collections.Generic;
using Common;
using Goods;
using Network;
using Network.Messages;
using UnityEngine;

/// <summary>
/// The chat screen (its insert panel is the InsertPanel under "Anchor/InsertPanel"). It keeps the messages the player has sent, oldest first, for the history
/// picker. The line typed in the input goes out on the world channel (no receiver); a message
/// picked from the history, or a face, phrase or bag goods picked on the insert panel, goes into
/// the input.
/// </summary>
public class ChatPanel : UIScene
{
    public const string Path = "UI/Panel/ChatSystem/ChatPanel";

    static List<List<CNode>> s_history = new List<List<CNode>>();

    private UIInput m_input;

    public static List<List<CNode>> GetHistory()
    {
        return s_history;
    }

    public static ChatPanel Open()
    {
        return UIManager.Instance.OpenScene<ChatPanel>(Path);
    }

    // The insert panel's delegates are set before it starts: its Start hands the item delegate to
    // the goods cells it fills.
    void Awake()
    {
        m_input = GetChildComponent<UIInput>("Anchor/Input");
        UIEventListener.Get(GetChild("Anchor/Send")).onClick = OnSend;
        UIEventListener.Get(GetChild("Anchor/History")).onClick = delegate(GameObject go)
        {
            HistoryPanel.Open(OnSelectHistory, go);
        };
        InsertPanel insert = GetChildComponent<InsertPanel>("Anchor/InsertPanel");
        // A face goes in as # and its sprite prefix ("l01_0" is face l01).
        insert.voidDelegateFace = delegate(GameObject go)
        {
            string sprite = go.name;
            Insert("#" + HTMLUtilities.Prefix(ref sprite));
        };
        // A phrase row is named by its index among the phrase ids.
        insert.voidDelegateUseful = delegate(GameObject go)
        {
            Insert(Database.ChatCommon.Get(Database.ChatCommon.GetKeys()[int.Parse(go.name)]).sentence);
        };
        // Item and gem cells are named by the goods id, equipment cells by the uid.
        insert.voidDelegateItem = insert.voidDelegateJewel = delegate(GameObject go)
        {
            InsertGoods(uint.Parse(go.name));
        };
        insert.voidDelegateEqui = delegate(GameObject go)
        {
            InsertGoods(BackpackInfoManager.Instance.GetGoodsByUID(ulong.Parse(go.name)).m_id);
        };
    }

    // An empty line sends nothing; a sent line joins the history and leaves the input.
    void OnSend(GameObject go)
    {
        string line = m_input.value.Trim();
        if (line.Length == 0)
        {
            return;
        }
        U2GS_ChatInfo msg = new U2GS_ChatInfo();
        msg.m_content = line;
        if (Networker.Instance.SendMessage(msg))
        {
            s_history.Add(new List<CNode> { new CNode(line) });
            m_input.value = string.Empty;
        }
    }

    void OnSelectHistory(List<CNode> msg)
    {
        m_input.value = string.Concat(msg.ConvertAll(node => node.GetDisplayText()));
    }

    // Goods go in as [name].
    void InsertGoods(uint id)
    {
        Database.Item item = Database.Item.Get((int)id);
        Insert("[" + (item != null ? item.name : id.ToString()) + "]");
    }

    void Insert(string text)
    {
        m_input.value += text;
    }
}
