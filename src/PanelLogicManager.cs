/*
 * Binds eight server messages to static panel handlers through one NetMessageReg, and starts the
 * managers and the two logic objects the panels read. Uninitialize stops them in roughly the
 * reverse order. The registration field doubles as the running flag, so a repeated Initialize or
 * Uninitialize does nothing until the other one has run. One binding writes the month card's
 * remaining days straight into a static field, and another turns a server switch into a push
 * query.
 */
using Network;
using Network.Messages;
using Welfare;

// The logic behind the game world's panels, alive while the player is in the world: it binds the
// server messages that panels handle statically and starts the managers the panels read.
public class PanelLogicManager : Singleton<PanelLogicManager>
{
    public LuckyCoinLogic luckyCoinLogic = new LuckyCoinLogic();
    public DarkLandLogic darkLandLogic = new DarkLandLogic();
    public CountDownPanelLogic countDownPanelLogic = new CountDownPanelLogic();
    /// <summary>
    /// Null while stopped. Initialize sets it and Uninitialize clears it, so it marks whether the
    /// bindings and managers are running.
    /// </summary>
    private NetMessageReg m_msgReg = null;

    // Run when the player enters the world; entering again (another map) finds it running.
    public override void Initialize()
    {
        if (m_msgReg != null)
        {
            return;
        }
        // Game settings start first and stop last, around all the others.
        Singleton<GameSettingData>.Instance.Initialize();
        m_msgReg = new NetMessageReg(
            NetMessageReg.Bind<GS2U_RequestRechargeAck>(RechargeData.OnResponseRechargeAck),
            NetMessageReg.Bind<GS2U_RequestRechargeHasGiftIDListAck>(RechargeData.OnRespRechargeHasGiftIDList),
            NetMessageReg.Bind<GS2U_RequestChargeOrUseListAck>(RechargeActivityPanel.OnRecv),
            NetMessageReg.Bind<GS2U_IconLight>(RechargeActivityPanel.OnRecv),
            NetMessageReg.Bind<GS2U_GetChargeOrUseGiftAck>(RechargeActivityPanel.OnRecv),
            NetMessageReg.Bind<GS2U_RequestForeverLimitIDAck>(PreferentialPushPanel.OnRecvPushPayData),
            NetMessageReg.Bind<GS2U_MonthCardEndTips>(msg => RechargeMonthCard.s_remainDays = msg.m_remainDays),
            NetMessageReg.Bind<Any_UpdateBitVariant>(OnUpdateBitVariant));
        Singleton<Goods.BackpackInfoManager>.Instance.Initialize();
        Singleton<MountAndPet.MAndPManager>.Instance.Initialize();
        Singleton<Fashion.FashionManager>.Instance.Initialize();
        luckyCoinLogic.Initialize();
        darkLandLogic.Initialize();
        Singleton<WelfareManager>.Instance.Initialize();
        Singleton<MountAndPet.PetActivityManager>.Instance.Initialize();
        Singleton<Daily.DailyManager>.Instance.Initialize();
        Singleton<EquipRefiningManager>.Instance.Initialize();
        Singleton<LookInfoRPAttribute>.Instance.Initialize();
    }

    /// <summary>
    /// Does nothing unless Initialize ran; the bindings are disposed before any manager is stopped.
    /// </summary>
    public override void Uninitialize()
    {
        if (m_msgReg == null)
        {
            return;
        }
        m_msgReg.Dispose();
        // Clearing it lets a later Initialize bind and start everything again.
        m_msgReg = null;
        Singleton<LookInfoRPAttribute>.Instance.Uninitialize();
        Singleton<EquipRefiningManager>.Instance.Uninitialize();
        Singleton<Daily.DailyManager>.Instance.Uninitialize();
        Singleton<MountAndPet.PetActivityManager>.Instance.Uninitialize();
        Singleton<WelfareManager>.Instance.Uninitialize();
        luckyCoinLogic.Uninitialize();
        darkLandLogic.Uninitialize();
        Singleton<Fashion.FashionManager>.Instance.Uninitialize();
        Singleton<MountAndPet.MAndPManager>.Instance.Uninitialize();
        Singleton<Goods.BackpackInfoManager>.Instance.Uninitialize();
        Singleton<GameSettingData>.Instance.Uninitialize();
    }

    // When the server turns the discount push on (switch 1673631), the push is asked for.
    private void OnUpdateBitVariant(Any_UpdateBitVariant msg)
    {
        // Only an entry for that bit set to true triggers the query; a missing list, or the bit
        // arriving false, does nothing.
        if (msg.m_updateVariantList != null && msg.m_updateVariantList.Exists(o => o.m_bitIndex == 1673631u && o.m_bitValue))
        {
            PreferentialPushPanel.QueryPushPayData();
        }
    }
}
