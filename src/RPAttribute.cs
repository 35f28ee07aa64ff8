/*
 * The buttons wired in Awake send praise and impression requests for m_roleID, which only
 * SetAttribute sets, so until it runs they carry role 0. The praise and impression counts are kept
 * locally: the success calls add one and redraw their label rather than re-reading the profile.
 * Photo pieces are tracked in a bool array sized by the piece count the message gives.
 */
using Common;
using Network;
using Network.Messages;
using UnityEngine;

/// <summary>
/// Another player's profile: name, level, career, force, guild, VIP level, praises and impressions,
/// as GS2U_LookRPInfo_Result gives them; the photo arrives in pieces (UpLoadingPhoto). The player
/// praises the role shown, or gives it the impression typed.
/// </summary>
public class RPAttribute : UIScene
{
    private ulong m_roleID;
    private uint m_praiseNum;
    private int m_impressionNum;
    private bool[] m_photoPieces;

    void Awake()
    {
        UIEventListener.Get(GetChild("Anchor/Close")).onClick = delegate(GameObject go)
        {
            UIManager.Instance.CloseScene(this);
        };
        UIEventListener.Get(GetChild("Anchor/PraiseBtn")).onClick = delegate(GameObject go)
        {
            U2GS_AddPraise msg = new U2GS_AddPraise();
            msg.m_roleID = m_roleID;
            Networker.Instance.SendMessage(msg);
        };
        UIEventListener.Get(GetChild("Anchor/ImpressionBtn")).onClick = delegate(GameObject go)
        {
            U2GS_AddImpression msg = new U2GS_AddImpression();
            msg.m_roleID = m_roleID;
            // The typed text is sent as it stands, empty or not, and the input is left as typed.
            msg.m_impression = GetChildComponent<UIInput>("Anchor/ImpressionInput").value;
            Networker.Instance.SendMessage(msg);
        };
    }

    public void SetAttribute(GS2U_LookRPInfo_Result info, string name)
    {
        m_roleID = info.m_roleID;
        PlayerPersonalityInfo personality = info.m_personalityInfo;
        // A profile without personality info shows zero praises and impressions; the impression
        // count is the length of the list.
        m_praiseNum = personality != null ? personality.m_praiseNum : 0;
        m_impressionNum = personality != null && personality.m_impressions != null ? personality.m_impressions.Count : 0;
        SetLabel("Anchor/Name", name);
        SetLabel("Anchor/Level", info.m_level.ToString());
        SetLabel("Anchor/Career", info.m_career.ToString());
        SetLabel("Anchor/Force", info.m_roleForce.ToString());
        SetLabel("Anchor/Guild", info.m_guildName);
        SetLabel("Anchor/Vip", info.m_vipLevel.ToString());
        SetLabel("Anchor/Praise", m_praiseNum.ToString());
        SetLabel("Anchor/Impression", m_impressionNum.ToString());
    }

    /// <summary>
    /// Adds one to the count shown instead of asking for the profile again.
    /// </summary>
    public void AddImpressionSucc()
    {
        m_impressionNum++;
        SetLabel("Anchor/Impression", m_impressionNum.ToString());
    }

    public void PraiseSucc()
    {
        m_praiseNum++;
        SetLabel("Anchor/Praise", m_praiseNum.ToString());
    }

    // Pieces may come in any order; the photo shows once all of them are in.
    public void InitLoadingPhoto(UpLoadingPhoto msg)
    {
        // A message whose piece count differs from the array's length starts a fresh array and
        // drops the marks made so far. For example, pieces 0 and 2 of 3, then piece 1 of 4, leave
        // only index 1 marked.
        if (m_photoPieces == null || m_photoPieces.Length != msg.m_sectionNum)
        {
            m_photoPieces = new bool[msg.m_sectionNum];
        }
        m_photoPieces[msg.m_sectionIndex] = true;
        foreach (bool piece in m_photoPieces)
        {
            if (!piece)
            {
                return;
            }
        }
        // Clearing the array lets the next piece begin a new photo.
        m_photoPieces = null;
        GetChild("Anchor/Photo").SetActive(true);
    }

    void SetLabel(string path, string text)
    {
        GetChildComponent<UILabel>(path).text = text;
    }
}
