using System;
using UnityEngine;

namespace NewMission
{
    // The NPC dialog box of the effect queue: m_onBegin runs when it shows, m_onEnd when it closes.
    public class NpcShowOnePanel : UIScene
    {
        public const string Path = "UI/Panel/Mission/NpcShowOnePanel";

        public ShowOneModel Model { get; set; }
        public Action m_onBegin;
        public Action m_onEnd;

        void Awake()
        {
            UIEventListener.Get(transform.Find("Anchor/Close").gameObject).onClick = go => Close();
        }

        protected override void OnStart()
        {
            base.OnStart();
            Begin();
        }

        // Shows the box that was not shown yet.
        public void Enable()
        {
            gameObject.SetActive(true);
            Begin();
        }

        // A box already shown takes the next model's begin on its next frame.
        void Update()
        {
            Begin();
        }

        void Begin()
        {
            Action begin = m_onBegin;
            m_onBegin = null;
            if (begin != null)
            {
                begin();
            }
        }

        public void Close()
        {
            Action end = m_onEnd;
            m_onEnd = null;
            Common.UIManager.Instance.CloseScene(this);
            if (end != null)
            {
                end();
            }
        }
    }
}
