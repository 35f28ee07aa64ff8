using System;
using System.Collections.Generic;
using UnityEngine;

namespace HUD
{
    // The head entry of one entity on the HUD panel: its name, hp bar, titles and marks, and the
    // combat numbers waiting to fly over it. An entry lives LifeTime seconds after it was last
    // used; then the HUD frees it to the pool (hidden, FreeLifeTime seconds to be reused) or
    // keeps it for entities that must stay shown.
    public class EntryGens
    {
        // Components the HUD can switch off per kind of head bar.
        [Flags]
        public enum SetHUDActiveType
        {
            PLAYER_NAME = 1,
        }

        const float LifeTime = 10f;
        const float FreeLifeTime = 5f;
        // Seconds between two numbers of one batch.
        const float CombatMsgInterval = 0.15f;
        // Seconds an hp bar takes to run from full to empty.
        const float HpBarSpeed = 2f;

        public static UIPanel subPanel;
        public static bool overPower = false;
        static List<Entry_CombatMsg> ms_combatMsgPool = new List<Entry_CombatMsg>();

        public uint tempCode;
        public List<List<HUDPlayer.CombatMsg>> m_allCombatMsgs = new List<List<HUDPlayer.CombatMsg>>();
        public List<Entry_CombatMsg> m_playingMsgs = new List<Entry_CombatMsg>();

        public GameObject root;
        public UILabel nameLabel;
        public UISlider hpBar;
        public UILabel titleLabel;
        public UILabel darkLandLabel;
        public UISprite limiteTitle;
        public UISprite mark;
        public UISprite pkMark;
        public UISprite pkProtectedMark;
        public UISprite bossMark;

        public HUDTextMonoBehaviour.HUDSubComponentShowMethod nameShowMethod = HUDTextMonoBehaviour.HUDSubComponentShowMethod.ControlBySystemSetting;
        public HUDTextMonoBehaviour.HUDSubComponentShowMethod hpShowMethod = HUDTextMonoBehaviour.HUDSubComponentShowMethod.ControlBySystemSetting;
        public float hpTarget = 1f;

        bool m_isFree;
        float m_life = LifeTime;
        float m_msgTimer;
        bool m_uiChanged = true;
        Vector3 m_pos;
        bool m_visible;

        // A freed entry taken again is shown and lives anew.
        public bool isFree
        {
            get { return m_isFree; }
            set
            {
                if (m_isFree && !value)
                {
                    root.SetActive(true);
                    ResetLifeTime();
                    m_uiChanged = true;
                }
                m_isFree = value;
            }
        }

        public EntryGens(UIPanel panel, string name)
        {
            root = NGUITools.AddChild(panel.gameObject);
            nameLabel = SimpleHUDLabel.Create(root.transform, "Name");
            nameLabel.text = name;
            hpBar = NGUITools.AddChild(root).AddComponent<UISlider>();
            hpBar.name = "Hp";
            hpBar.transform.localPosition = new Vector3(0f, -20f, 0f);
            titleLabel = SimpleHUDLabel.Create(root.transform, "Title");
            titleLabel.transform.localPosition = new Vector3(0f, 24f, 0f);
            titleLabel.gameObject.SetActive(false);
            darkLandLabel = SimpleHUDLabel.Create(root.transform, "DarkLand");
            darkLandLabel.transform.localPosition = new Vector3(0f, 48f, 0f);
            darkLandLabel.gameObject.SetActive(false);
            limiteTitle = AddMark("LimiteTitle", 72f);
            mark = AddMark("Mark", 96f);
            pkMark = AddMark("PK", 120f);
            pkProtectedMark = AddMark("PKProtected", 120f);
            bossMark = AddMark("Boss", 96f);
        }

        UISprite AddMark(string name, float y)
        {
            GameObject go = NGUITools.AddChild(root);
            go.name = name;
            go.transform.localPosition = new Vector3(0f, y, 0f);
            go.SetActive(false);
            return go.AddComponent<UISprite>();
        }

        public void Create(uint code)
        {
            tempCode = code;
            root.name = "Entry_" + code;
            ResetLifeTime();
        }

        #region marks
        // MARK_DEFAULT shows no mark.
        public void SetMonsterMark(ModMarkType type, bool show)
        {
            mark.spriteName = type.ToString();
            mark.gameObject.SetActive(show && type != ModMarkType.MARK_DEFAULT);
        }

        // Only the assault modes show.
        public void SetPKMode(PKFlag flag)
        {
            pkMark.spriteName = flag.ToString();
            pkMark.gameObject.SetActive(flag == PKFlag.SoleMode || flag == PKFlag.BeastMode);
        }

        public void SetPKProtected(bool show)
        {
            pkProtectedMark.gameObject.SetActive(show);
        }

        public void SetBossMark(bool show)
        {
            bossMark.gameObject.SetActive(show);
        }

        public void SetPlayerMarkClose()
        {
            mark.gameObject.SetActive(false);
            pkMark.gameObject.SetActive(false);
            pkProtectedMark.gameObject.SetActive(false);
        }
        #endregion

        // Shows the name and hp bar as their methods and the switched-off components allow.
        public void ApplyShow(HUDTargetType targetType)
        {
            bool nameShown = nameShowMethod == HUDTextMonoBehaviour.HUDSubComponentShowMethod.ControlBySystemSetting
                && !Singleton<HUDTextMonoBehaviour>.Instance.IsDeActive(targetType, SetHUDActiveType.PLAYER_NAME);
            nameLabel.gameObject.SetActive(nameShown);
            hpBar.gameObject.SetActive(hpShowMethod == HUDTextMonoBehaviour.HUDSubComponentShowMethod.ControlBySystemSetting);
        }

        // Moves the entry to pos and eases the hp bar on; true when its place or look changed.
        public bool SetPosition(Vector3 pos, bool visible, float dt)
        {
            float step = dt / HpBarSpeed;
            hpBar.value = Mathf.Clamp(hpTarget, hpBar.value - step, hpBar.value + step);
            bool changed = m_uiChanged || visible != m_visible || pos != m_pos;
            m_uiChanged = false;
            m_pos = pos;
            m_visible = visible;
            if (changed)
            {
                root.transform.localPosition = pos;
                root.SetActive(visible && !m_isFree);
            }
            return changed;
        }

        public void MarkUIChanged()
        {
            m_uiChanged = true;
        }

        public void ResetLifeTime()
        {
            m_life = LifeTime;
        }

        public bool GenLifeEnd(float dt)
        {
            m_life -= dt;
            return m_life <= 0f;
        }

        #region combat numbers
        // Shows the next number of the oldest batch, one every CombatMsgInterval.
        public void PlayCombatMsg(float dt)
        {
            m_msgTimer -= dt;
            while (m_msgTimer <= 0f && m_allCombatMsgs.Count > 0)
            {
                List<HUDPlayer.CombatMsg> batch = m_allCombatMsgs[0];
                if (batch == null || batch.Count == 0)
                {
                    m_allCombatMsgs.RemoveAt(0);
                    continue;
                }
                HUDPlayer.CombatMsg msg = batch[0];
                batch.RemoveAt(0);
                Entry_CombatMsg first = null;
                Entry_CombatMsg second = null;
                HUDPlayer.CombatMsg.AddToHud(msg, ref first, ref second);
                if (first != null)
                {
                    m_playingMsgs.Add(first);
                }
                if (second != null)
                {
                    m_playingMsgs.Add(second);
                }
                m_msgTimer = CombatMsgInterval;
            }
        }

        // Flies the numbers shown and hands back those that are done.
        public void UpdateCurve()
        {
            for (int i = m_playingMsgs.Count - 1; i >= 0; --i)
            {
                if (m_playingMsgs[i].Advance(Time.deltaTime))
                {
                    ReturnCombatMsg(m_playingMsgs[i]);
                    m_playingMsgs.RemoveAt(i);
                }
            }
        }

        void StopCombatMsgs()
        {
            m_allCombatMsgs.Clear();
            for (int i = 0; i < m_playingMsgs.Count; ++i)
            {
                ReturnCombatMsg(m_playingMsgs[i]);
            }
            m_playingMsgs.Clear();
        }

        // Builds count numbers on the sub-panel ahead of use; more adds them to those waiting,
        // otherwise the pool is filled up to count.
        public static void CreateBaseCombatMsg(int count, bool more)
        {
            if (subPanel == null)
            {
                return;
            }
            int target = more ? ms_combatMsgPool.Count + count : count;
            while (ms_combatMsgPool.Count < target)
            {
                ms_combatMsgPool.Add(new Entry_CombatMsg(subPanel.transform));
            }
        }

        // A number from the pool, or a new one; null without the sub-panel.
        public static Entry_CombatMsg TakeCombatMsg()
        {
            while (ms_combatMsgPool.Count > 0)
            {
                Entry_CombatMsg msg = ms_combatMsgPool[ms_combatMsgPool.Count - 1];
                ms_combatMsgPool.RemoveAt(ms_combatMsgPool.Count - 1);
                if (msg.gameObject != null)
                {
                    return msg;
                }
            }
            return subPanel != null ? new Entry_CombatMsg(subPanel.transform) : null;
        }

        static void ReturnCombatMsg(Entry_CombatMsg msg)
        {
            if (msg.gameObject != null)
            {
                msg.Hide();
                ms_combatMsgPool.Add(msg);
            }
        }

        // Keeps keep numbers in the pool and destroys the rest; a negative keep destroys all.
        public static void ReleaseDatas(int keep)
        {
            while (ms_combatMsgPool.Count > Math.Max(keep, 0))
            {
                Entry_CombatMsg msg = ms_combatMsgPool[ms_combatMsgPool.Count - 1];
                ms_combatMsgPool.RemoveAt(ms_combatMsgPool.Count - 1);
                if (msg.gameObject != null)
                {
                    UnityEngine.Object.Destroy(msg.gameObject);
                }
            }
        }
        #endregion

        // Hides the entry and puts it in the pool for FreeLifeTime seconds.
        public void FreeHUD()
        {
            m_isFree = true;
            m_life = FreeLifeTime;
            StopCombatMsgs();
            root.SetActive(false);
        }

        public void RealDestroy()
        {
            StopCombatMsgs();
            SimpleHUDLabel.Release(nameLabel);
            SimpleHUDLabel.Release(titleLabel);
            SimpleHUDLabel.Release(darkLandLabel);
            if (root != null)
            {
                UnityEngine.Object.Destroy(root);
            }
        }
    }
}
