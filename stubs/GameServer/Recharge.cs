// Stand-in for the game server's top-up, welfare and activity side: sign-in, exchanges, top-up claims, the activity lists and campaign claims, the first top-up gifts, the server switches and the role's creation time; nothing is ever paid, so no top-up is acknowledged.
using System;
using System.Collections.Generic;
using System.IO;
using Network;
using Network.Messages;
using Welfare;

public partial class GameServer
{
    // Sign-in slots: the daily one, then the seven-day slots 1..7.
    private const int SevenDaySlots = 7;

    private class Exchange
    {
        public uint id;
        public string name;
        public string title;
        public string content;
        public byte max;
        public List<ItemCount> require;
        public ItemCount reward;
    }

    private class CampaignRule
    {
        public byte id;
        public uint diamonds;
    }

    private class Campaign
    {
        public byte type;
        public string name;
        public string desc;
        public List<CampaignRule> rules;
    }

    private class Gift
    {
        public uint id;
        public float payMoney;
    }

    private class Switch
    {
        public uint bit;
        public bool on;
    }

    // The exchanges and campaigns the stand-in runs (recharge.json), open from the server's start for days;
    // the first top-up gifts and the server switches.
    private class RechargeSetup
    {
        public int days;
        public List<Gift> gifts;
        public List<Switch> switches;
        public List<Exchange> exchanges;
        public List<Campaign> campaigns;
    }

    private class WelfareData
    {
        public DateTime signedDay;
        public int sevenDays;
        public DateTime sevenDay;
        public Dictionary<uint, byte> exchanged = new Dictionary<uint, byte>();
        // campaign type * 256 + rule id of the rules taken
        public HashSet<int> takenRules = new HashSet<int>();
    }

    // What a player has topped up or spent in a campaign: nothing is paid here, and the players
    // hold no diamonds to spend.
    private const uint CampaignAmount = 0;

    private RechargeSetup m_recharge;
    private uint m_activityStart;
    private readonly Dictionary<ulong, WelfareData> m_welfare = new Dictionary<ulong, WelfareData>();
    private readonly Dictionary<ulong, uint> m_roleCreateTime = new Dictionary<ulong, uint>();

    private static uint Now()
    {
        return (uint)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
    }

    private RechargeSetup Recharge()
    {
        if (m_recharge == null)
        {
            m_recharge = LoadData<RechargeSetup>("recharge.json");
            m_activityStart = (uint)new DateTimeOffset(GameDay()).ToUnixTimeSeconds();
        }
        return m_recharge;
    }

    private uint ActivityEnd()
    {
        return m_activityStart + (uint)Recharge().days * 86400u;
    }

    private WelfareData WelfareOf(UserPlayerData player)
    {
        WelfareData data;
        if (!m_welfare.TryGetValue(player.m_roleID, out data))
        {
            data = new WelfareData();
            m_welfare[player.m_roleID] = data;
        }
        return data;
    }

    private void SendRechargeData(Stream stream, UserPlayerData player)
    {
        Send(stream, GS2U_SyncServerTime.ID, w => MessageSerializer.Write_UInt32(w, Now()));
        SendRoleCreateTime(stream, player);
        List<SwitchVariantInfo> switches = Recharge().switches.ConvertAll(s => new SwitchVariantInfo { m_bitIndex = s.bit, m_bitValue = s.on });
        Send(stream, Any_UpdateBitVariant.ID, w => MessageSerializer.WriteList_SwitchVariantInfo(w, switches));
        SendSignIn(stream, player);
        SendExchanges(stream, player);
        foreach (Campaign campaign in Recharge().campaigns)
        {
            SendIconLight(stream, player, campaign);
        }
    }

    // The role's creation time, with the player's base properties (indexed by RolebaseAttribute).
    private void SendRoleCreateTime(Stream stream, UserPlayerData player)
    {
        uint created;
        m_roleCreateTime.TryGetValue(player.m_roleID, out created);
        PropInt_List ints = new PropInt_List { new PropInt { m_index = (ushort)RolebaseAttribute.PriProp_RoleCreateTime, m_value = (int)created } };
        Send(stream, GS2U_PropSync.ID, w =>
        {
            MessageSerializer.Write_UInt32(w, (uint)player.m_roleID);
            MessageSerializer.WriteList_PropInt(w, ints);
            MessageSerializer.WriteList_PropInt64(w, null);
            MessageSerializer.WriteList_PropFloat(w, null);
            MessageSerializer.WriteList_PropString(w, null);
        });
    }

    private bool OnRechargeRequest(Stream stream, MessageType id, BinaryReader r, UserPlayerData player)
    {
        switch (id)
        {
            case EveryDaySignIn.ID:
                OnEveryDaySignIn(stream, player);
                return true;
            case SevenDaySignIn.ID:
                OnSevenDaySignIn(stream, MessageSerializer.Read_Byte(r), player);
                return true;
            case U2GS_OperateExchangeRefresh.ID:
                SendExchanges(stream, player);
                return true;
            case U2GS_OperateExchange.ID:
                OnExchange(stream, MessageSerializer.Read_UInt32(r), player);
                return true;
            case U2GS_RequestOPActivityConfList.ID:
                SendCampaign(stream, MessageSerializer.Read_Byte(r), player);
                return true;
            case U2GS_GetChargeOrUseGift.ID:
                byte campaignType = MessageSerializer.Read_Byte(r);
                OnCampaignClaim(stream, campaignType, MessageSerializer.Read_Byte(r), player);
                return true;
            case U2GS_RequesForeverLimitID.ID:
                // Nothing is ever bought here, so no bundle has reached its limit.
                byte type = MessageSerializer.Read_Byte(r);
                Send(stream, GS2U_RequestForeverLimitIDAck.ID, w =>
                {
                    MessageSerializer.Write_Byte(w, type);
                    MessageSerializer.WriteList_UInt16(w, null);
                });
                return true;
            case U2GS_RequestRechargeHasGiftIDList.ID:
                // No top-up is ever paid, so no gift has been taken.
                List<RechargeDoubleConf> gifts = Recharge().gifts.ConvertAll(g => new RechargeDoubleConf { m_id = g.id, m_payMoney = g.payMoney });
                Send(stream, GS2U_RequestRechargeHasGiftIDListAck.ID, w =>
                {
                    MessageSerializer.WriteList_UInt32(w, null);
                    MessageSerializer.WriteList_RechargeDoubleConf(w, gifts);
                });
                return true;
            case U2GS_RecClientEvent.ID:
                uint eventID = MessageSerializer.Read_UInt32(r);
                MessageSerializer.Read_UInt32(r);
                Log("GS top-up step {0} of player {1}: [{2}]", eventID, player.m_roleID, MessageSerializer.Read_String(r));
                return true;
            case U2GS_RequestRecharge.ID:
                MessageSerializer.Read_String(r);
                MessageSerializer.Read_String(r);
                Log("GS top-up order [{0}] of player {1} is not paid: no ack", MessageSerializer.Read_String(r), player.m_roleID);
                return true;
            case U2GS_RechargeGettingEvent.ID:
                uint claim = MessageSerializer.Read_UInt32(r);
                uint grade = MessageSerializer.Read_UInt32(r);
                Log("GS top-up reward {0}/{1} of player {2} refused: nothing was topped up", claim, grade, player.m_roleID);
                return true;
            default:
                return false;
        }
    }

    // The daily slot and the seven-day slots: signed, open to sign today, or not yet.
    private void SendSignIn(Stream stream, UserPlayerData player)
    {
        WelfareData data = WelfareOf(player);
        DateTime today = GameDay();
        List<SignInInfo> slots = new List<SignInInfo>();
        slots.Add(new SignInInfo { m_signType = (byte)CheckType.EveryDay, m_signState = (byte)(data.signedDay == today ? CheckState.Checked : CheckState.UnCheck) });
        for (int day = 1; day <= SevenDaySlots; ++day)
        {
            CheckState state = CheckState.Check;
            if (day <= data.sevenDays)
            {
                state = CheckState.Checked;
            }
            else if (day == data.sevenDays + 1 && data.sevenDay != today)
            {
                state = CheckState.UnCheck;
            }
            slots.Add(new SignInInfo { m_signType = (byte)day, m_signState = (byte)state });
        }
        Send(stream, GS2U_SignIn.ID, w =>
        {
            MessageSerializer.WriteList_SignInInfo(w, slots);
            MessageSerializer.Write_UInt64(w, Now());
        });
    }

    private void OnEveryDaySignIn(Stream stream, UserPlayerData player)
    {
        WelfareData data = WelfareOf(player);
        if (data.signedDay == GameDay())
        {
            SendTips(stream, pbc.ErrorCode.SignIn_Have_Signed);
            return;
        }
        data.signedDay = GameDay();
        Log("GS player {0} signed in for the day", player.m_roleID);
        Send(stream, EveryDaySignIn.ID, w => { });
    }

    // One seven-day slot a day, in order.
    private void OnSevenDaySignIn(Stream stream, byte day, UserPlayerData player)
    {
        WelfareData data = WelfareOf(player);
        if (day != data.sevenDays + 1 || day > SevenDaySlots || data.sevenDay == GameDay())
        {
            SendTips(stream, pbc.ErrorCode.SignIn_Can_Not_Signed);
            return;
        }
        data.sevenDays = day;
        data.sevenDay = GameDay();
        Log("GS player {0} signed seven-day slot {1}", player.m_roleID, day);
        Send(stream, SevenDaySignIn.ID, w => MessageSerializer.Write_Byte(w, day));
    }

    // Fields in the order GS2U_OperateAct_Exchange reads them.
    private void SendExchanges(Stream stream, UserPlayerData player)
    {
        WelfareData data = WelfareOf(player);
        foreach (Exchange exchange in Recharge().exchanges)
        {
            byte done;
            data.exchanged.TryGetValue(exchange.id, out done);
            List<OperateActExchangeRequire> require = exchange.require.ConvertAll(i => new OperateActExchangeRequire { m_itemID = (ushort)i.id, m_itemNum = i.count });
            Send(stream, GS2U_OperateAct_Exchange.ID, w =>
            {
                MessageSerializer.Write_UInt32(w, exchange.id);
                MessageSerializer.Write_Byte(w, 1); // an item for the reward
                MessageSerializer.Write_Byte(w, done);
                MessageSerializer.Write_Byte(w, exchange.max);
                MessageSerializer.Write_UInt16(w, (ushort)exchange.reward.id);
                MessageSerializer.Write_UInt16(w, exchange.reward.count);
                MessageSerializer.Write_UInt32(w, m_activityStart);
                MessageSerializer.Write_UInt32(w, ActivityEnd());
                MessageSerializer.Write_String(w, exchange.name);
                MessageSerializer.Write_String(w, exchange.title);
                MessageSerializer.Write_String(w, exchange.content);
                MessageSerializer.WriteList_OperateActExchangeRequire(w, require);
            });
        }
    }

    // The required items leave the bag and the reward goes in.
    private void OnExchange(Stream stream, uint exchangeID, UserPlayerData player)
    {
        Exchange exchange = Recharge().exchanges.Find(e => e.id == exchangeID);
        WelfareData data = WelfareOf(player);
        byte done = 0;
        if (exchange == null || Now() < m_activityStart || Now() > ActivityEnd())
        {
            SendTips(stream, pbc.ErrorCode.ActExchange_OutOfTime);
            return;
        }
        data.exchanged.TryGetValue(exchangeID, out done);
        if (done >= exchange.max)
        {
            SendTips(stream, pbc.ErrorCode.ActExchange_OutOfCount);
            return;
        }
        if (exchange.require.Exists(i => ItemCountInBag(player, i.id) < i.count))
        {
            SendTips(stream, pbc.ErrorCode.ActExchange_ItemNotEnough);
            return;
        }
        foreach (ItemCount item in exchange.require)
        {
            TakeItem(stream, player, item.id, item.count);
        }
        GiveItem(stream, player, exchange.reward.id, exchange.reward.count);
        data.exchanged[exchangeID] = (byte)(done + 1);
        Log("GS player {0} made exchange {1} ({2}/{3})", player.m_roleID, exchangeID, done + 1, exchange.max);
        Send(stream, GS2U_OperateExchangeAck.ID, w => MessageSerializer.Write_UInt32(w, exchangeID));
    }

    // A campaign of the type, if one runs, with the rules the player took.
    private void SendCampaign(Stream stream, byte type, UserPlayerData player)
    {
        Campaign campaign = Recharge().campaigns.Find(c => c.type == type);
        if (campaign == null)
        {
            return;
        }
        HashSet<int> taken = WelfareOf(player).takenRules;
        List<ChargeOrUseRuleInfo> rules = campaign.rules.ConvertAll(rule => new ChargeOrUseRuleInfo { m_ruleID = rule.id, m_diamon = rule.diamonds, m_hasTake = taken.Contains(type * 256 + rule.id) });
        Send(stream, GS2U_RequestChargeOrUseListAck.ID, w =>
        {
            MessageSerializer.Write_Byte(w, type);
            MessageSerializer.Write_String(w, campaign.name);
            MessageSerializer.Write_String(w, campaign.desc);
            MessageSerializer.Write_UInt32(w, m_activityStart);
            MessageSerializer.Write_UInt32(w, ActivityEnd());
            MessageSerializer.Write_UInt32(w, CampaignAmount);
            MessageSerializer.WriteList_ChargeOrUseRuleInfo(w, rules);
        });
    }

    // A rule not taken whose amount the player reached while the campaign runs.
    private bool Claimable(UserPlayerData player, Campaign campaign, CampaignRule rule)
    {
        return !WelfareOf(player).takenRules.Contains(campaign.type * 256 + rule.id) && CampaignAmount >= rule.diamonds && Now() <= ActivityEnd();
    }

    // The campaign's icon is lit while one of its rules can be claimed.
    private void SendIconLight(Stream stream, UserPlayerData player, Campaign campaign)
    {
        bool light = campaign.rules.Exists(rule => Claimable(player, campaign, rule));
        Send(stream, GS2U_IconLight.ID, w =>
        {
            MessageSerializer.Write_Byte(w, campaign.type);
            MessageSerializer.Write_Boolean(w, light);
        });
    }

    // A claim of a campaign rule, refused unless it can be claimed.
    private void OnCampaignClaim(Stream stream, byte type, byte ruleID, UserPlayerData player)
    {
        Campaign campaign = Recharge().campaigns.Find(c => c.type == type);
        CampaignRule rule = campaign != null ? campaign.rules.Find(r => r.id == ruleID) : null;
        bool success = rule != null && Claimable(player, campaign, rule);
        if (success)
        {
            WelfareOf(player).takenRules.Add(type * 256 + ruleID);
        }
        Log("GS campaign {0} rule {1} of player {2}: {3}", type, ruleID, player.m_roleID, success ? "taken" : "refused");
        Send(stream, GS2U_GetChargeOrUseGiftAck.ID, w =>
        {
            MessageSerializer.Write_Boolean(w, success);
            MessageSerializer.Write_Byte(w, type);
            MessageSerializer.Write_Byte(w, ruleID);
        });
        if (success)
        {
            SendIconLight(stream, player, campaign);
        }
    }
}
