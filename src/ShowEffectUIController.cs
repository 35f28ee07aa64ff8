/*
 * Plays queued UI and scene effects one at a time, with a per-item delay between them. Callers
 * enqueue ShowEffectNeedInfo items, and Update, driven by a time value, takes the list head and
 * plays it at once through ShowEffect. ShowEffect then removes that head and dispatches on its
 * type. Ids of started VFX are kept so they can be removed when the loading panel opens. QuitGame
 * blocks new items and playback until Init is called.
 */
using UnityEngine;
using UniScene;
using UniScene.VFX;
using System.Collections.Generic;
using NewMission;
using Goods;
using LG;

public class ShowEffectUIController
{
    static ShowEffectUIController _instance;

    /// <summary>
    /// Time after which the next item may start; it begins at 0, so the first item plays as soon as
    /// Update gets a time above 0.
    /// </summary>
    float m_initTime;
    float m_waitTime = 0.5f;

    /// <summary>
    /// Pending items; the head is always the next to play, and ShowEffect removes it after Update
    /// reads it.
    /// </summary>
    private LinkedList<ShowEffectNeedInfo> m_showTypeList = new LinkedList<ShowEffectNeedInfo>();
    private ShowEffectNeedInfo m_ShowEffectNeedInfo;
    private bool m_ShowNextEffectTime;
    private bool isQuitGame;
    /// <summary>
    /// Ids of every VFX started here, kept until StopPlayEffect removes them all.
    /// </summary>
    private List<uint> m_lstEffectIds = new List<uint>();

    private ShowEffectUIController()
    {
        // When the loading panel opens, every recorded VFX is removed, so no effect survives a
        // scene change.
        Game.Sig.scene.slot_OpenLoadingPanel += StopPlayEffect; 
    }

    public static ShowEffectUIController Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new ShowEffectUIController();
            }
            return _instance;
        }
    }

    public void AddShowType(ShowEffectNeedInfo type)
    {
        // Items added after QuitGame are dropped until Init clears the flag.
        if (isQuitGame)
            return;

        m_showTypeList.AddLast(type);
    }

    /// <summary>
    /// Puts the item at the head, so the next Update that passes the delay plays it before earlier
    /// ones.
    /// </summary>
    public void AddShowFisrt(ShowEffectNeedInfo type)
    {
        m_showTypeList.AddFirst(type);
    }

    public LinkedList<ShowEffectNeedInfo> GetShowEffectList()
    {
        return m_showTypeList;
    }

    public void QuitGame()
    {
        m_showTypeList.Clear();
        m_ShowEffectNeedInfo = null;

        isQuitGame = true;
    }

    public void Init()
    {
        isQuitGame = false;
        m_ShowNextEffectTime = false;
    }

    /// <summary>
    /// Relies on Update having set m_ShowEffectNeedInfo from the list head. The field is not
    /// cleared after playing, so each call removes the list's first node.
    /// </summary>
    public void ShowEffect()
    {
        ShowEffectNeedInfo effectNeedInfo = m_ShowEffectNeedInfo;

        if (m_ShowEffectNeedInfo == null || isQuitGame)
            return;

        m_showTypeList.RemoveFirst();

        uint id = 0;
        switch (m_ShowEffectNeedInfo.type)
        {
            case ShowType.NPCDialogBoxPanel:
                NewMission.NpcShowOnePanel panel = Singleton<SinglePanelMgr>.Instance.GetShowOnePanel();
                bool needEnable = false;
                // If no NPC panel is showing, the fallback panel is used and enabled only after
                // its model and callbacks are set.
                if (panel == null)
                {
                    panel = Singleton<SinglePanelMgr>.Instance.NPCShowOnePanel;
                    needEnable = true;
                }
                panel.Model = effectNeedInfo.m_model;
				panel.m_onBegin = effectNeedInfo.onBegin;
				panel.m_onEnd = effectNeedInfo.onEnd;

                // The callbacks now belong to the panel; clearing them keeps the queued item from
                // holding them.
                effectNeedInfo.onBegin = null;
                effectNeedInfo.onEnd = null;
				if ( needEnable )
					panel.Enable();
                break;
            case ShowType.TaskCompleted:
                id = Singleton<UniScene.VFXManager>.Instance.PlayAt("eternal/g_4", effectNeedInfo.m_pos, 0);
                m_lstEffectIds.Add(id);
				EventSound.play(EventSound.TEvent.MissionFinish,false);
                break;
            case ShowType.LevelUp:
                VFXHelper.PlayEntitySlotVFX(effectNeedInfo.character, "eternal/ef_levelup", SlotTool.Slot.Origin, out id);
                m_lstEffectIds.Add(id);
                break;
            case ShowType.ChapterCompleted:
				EventSound.play(EventSound.TEvent.PhaseFinish,false);
                id = Singleton<UniScene.VFXManager>.Instance.PlayAt("eternal/g_8", new Vector3(0f,0f,0f), LayerUtils.UITop);
                m_lstEffectIds.Add(id);
                break;
            case ShowType.ForceChange:
                ForceChangePanel sp = Singleton<Common.UIManager>.Instance.FindUISceneByType<ForceChangePanel>();
                // Without an open ForceChangePanel the item is consumed and nothing plays.
                if (sp != null)
                {
                    sp.PlayForceChange(effectNeedInfo.character, effectNeedInfo.bute, effectNeedInfo.value);
                }
                break;
            default:
                break;

        }
        m_ShowNextEffectTime = false;
    }

    public void Update(float time)
    {
        // Example: at time 10 with a 0.5 wait, the item plays immediately and the next one is
        // considered only once time exceeds 10.5.
        if (m_showTypeList.Count > 0 && m_initTime < time)
        {
            if (!m_ShowNextEffectTime)
            {
                m_ShowNextEffectTime = true;
                m_ShowEffectNeedInfo = m_showTypeList.First.Value;
                m_waitTime = m_ShowEffectNeedInfo.m_waitTime;
                m_initTime = time + m_waitTime;
            }
            ShowEffect();
        }
    }


    private void StopPlayEffect()
    {
        for (int i = 0; i < m_lstEffectIds.Count; i++)
        {
            Singleton<UniScene.VFXManager>.Instance.Remove(m_lstEffectIds[i]);
        }
        m_lstEffectIds.Clear();
    }
}
