using System.Collections.Generic;
using Network;
using Network.Messages;

namespace Daily
{
    /// <summary>
    /// Today's counters as the server keeps them (GS2U_SendPlayerDailyCountList updates the ones it
    /// lists), and the sweep results, which go to the sweep screen once the counters are in.
    /// </summary>
    public class DailyManager : Singleton<DailyManager>
    {
        // The daily type under which the server counts entries into a copy map; the daily id is
        // the map id.
        public const uint MapEnterType = 1;

        private NetMessageReg m_msgReg;
        private Dictionary<ulong, uint> m_counts = new Dictionary<ulong, uint>();

        public override void Initialize()
        {
            m_msgReg = new NetMessageReg(
                NetMessageReg.Bind<GS2U_SendPlayerDailyCountList>(OnNetMessage),
                NetMessageReg.Bind<GS2U_RequestAutoDealAck>(OnNetMessage)
                );
        }

        public override void Uninitialize()
        {
            if (m_msgReg != null)
            {
                m_msgReg.Dispose();
                m_msgReg = null;
            }
        }

        protected override void OnReset()
        {
            m_counts.Clear();
        }

        void OnNetMessage(GS2U_SendPlayerDailyCountList msg)
        {
            if (msg.m_playerDailyCountList == null)
            {
                return;
            }
            foreach (PlayerDailyCount count in msg.m_playerDailyCountList)
            {
                m_counts[((ulong)count.m_dailyType << 32) | count.m_dailyID] = count.m_dailyValue;
            }
        }

        void OnNetMessage(GS2U_RequestAutoDealAck msg)
        {
            CopyClearPanel panel = Game.GlobalUI.sharedInstance.TryGet<CopyClearPanel>(Game.GlobalUI.GroupId.Default);
            if (panel != null)
            {
                panel.SetSweepResult(msg);
            }
        }

        // Today's entries into the map (sweeps count too).
        public int GetMapEnterCount(int mapId)
        {
            uint count;
            m_counts.TryGetValue(((ulong)MapEnterType << 32) | (uint)mapId, out count);
            return (int)count;
        }
    }
}
