/*
 * Fills the simplified-Chinese table errorDescErrorCode_CHS with one Desc per listed ErrorCode.
 * Each Desc pairs the code with a text, a comma-separated list of argument letters and a DescType
 * flag set. The method is one straight run of Add calls with no branching, so the table holds
 * exactly what these calls supply. Entries whose text has numbered {n} placeholders carry one
 * letter per slot, such as "u,f,f" for {0} to {2}; the rest pass string.Empty. The method only
 * stores data, and nothing in it reads the flags or letters back.
 */
namespace GameLogic
{
    using pbc;

    public partial class ErrorDesc
    {
        /// <summary>
        /// Every call goes into the shared static field errorDescErrorCode_CHS, and the method
        /// neither clears nor checks that collection first. A second call would therefore Add every
        /// key again, and the result would depend on how that collection handles a key it already
        /// holds. Because the method is private and static, only ErrorDesc members can run it. An
        /// entry can be looked up only after its own Add has executed, so this method must run
        /// before any CHS text is read.
        /// </summary>
        private static void InitErrorCode_CHS()
        {
            // The success code is the only entry here that ORs all five DescType members: Hide and
            // HideTips next to Chat, Prompt and Tips. Every other entry uses Tips, Chat, Hide or
            // the Tips-plus-Hide pair. A bitwise test for any one of those five members therefore
            // finds its bits set on OK, while the Tips-only entry on the next line carries only
            // the Tips bits. Its text is the literal "OK" and it takes no arguments.
            errorDescErrorCode_CHS.Add(ErrorCode.OK, new Desc("OK", string.Empty, DescType.Hide | DescType.HideTips | DescType.Chat | DescType.Prompt | DescType.Tips));
            // The first two map-transfer entries word their texts as configuration problems rather
            // than as player mistakes. They still carry the same Tips flag as ordinary refusals
            // further down, such as running out of money. Nothing in their flags marks them as
            // different from any other player-facing message.
            errorDescErrorCode_CHS.Add(ErrorCode.SystemChangeMapNoWayPt, new Desc("地图传送未找到目标点，策划配置有问题", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.SystemChangeMapNoMap, new Desc("地图传送未找到目标地图，策划配置有问题", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.SystemChangeMapFailed, new Desc("切换地图失败", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.SystemErrorMapCfg, new Desc("地图配置错误", string.Empty, DescType.Tips));
            // SystemPlayerCoupleBack stores a thank-you text confirming that feedback was
            // submitted, even though it sits among map and failure codes. The table keys text
            // purely by code and draws no line between refusals and confirmations. Many success
            // texts below are mixed in with failure texts in the same way.
            errorDescErrorCode_CHS.Add(ErrorCode.SystemPlayerCoupleBack, new Desc("提交成功，谢谢您的反馈", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.SystemChangeMapFailedPlayerDeadOrBattle, new Desc("死亡或者战斗状态不能传送", string.Empty, DescType.Tips));
            // The anti-cheat warning combines two flags, Tips | Hide, so a test for either flag
            // matches it, while its neighbours carry Tips alone. It shares Hide with the three
            // target-check entries of the skill group. Unlike those three, it also keeps Tips.
            errorDescErrorCode_CHS.Add(ErrorCode.SystemWarning, new Desc("请健康游戏，别使用非法辅助工具", string.Empty, DescType.Tips | DescType.Hide));
            errorDescErrorCode_CHS.Add(ErrorCode.SystemTransferMapCD, new Desc("地图传送CD中", string.Empty, DescType.Tips));
            // This "not enough money" wording is repeated word for word under SkillMoneyNotEnough
            // further down. The two are separate Desc objects under separate keys, so the
            // repetition causes no key clash. Editing one text leaves the other unchanged.
            errorDescErrorCode_CHS.Add(ErrorCode.SystemNotEnoughMoney, new Desc("金钱不足", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.SystemGatherFailed, new Desc("采集失败", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.SystemGatherSuccess, new Desc("采集成功", string.Empty, DescType.Tips));
            // The claim-success and claim-failure texts also appear under GuildReward_Success and
            // GuildReward_Failed, and GetRankRewardFailed reuses the same failure wording. Each
            // copy is its own Desc built by its own new expression, so every code keeps an
            // independent text.
            errorDescErrorCode_CHS.Add(ErrorCode.SystemGettingSuccess, new Desc("领取成功", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.SystemGettingFailed, new Desc("领取失败", string.Empty, DescType.Tips));
            // These three scene-change refusals split one outcome, not changing map, by cause:
            // being inside a plane, being dead, or targeting the map the player already occupies.
            // SystemChangeMapFailedPlayerDeadOrBattle above also covers death, so two codes carry
            // overlapping death wording.
            errorDescErrorCode_CHS.Add(ErrorCode.SystemBitMapPlaneChangeSceneFailed, new Desc("位面中不能切换地图", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.SystemDeadChangeSceneFailed, new Desc("死亡状态下不能切换地图", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.SystemTheSameMapChangeSceneFailed, new Desc("目标地图与自身所在地图相同，切换地图失败", string.Empty, DescType.Tips));
            // The two claim refusals after this one distinguish nothing left to claim from a
            // purchase being required first. Each is argument-free and flagged Tips, like the
            // general claim texts just above.
            errorDescErrorCode_CHS.Add(ErrorCode.SystemGettingFailed4NoneGet, new Desc("没有可领取的项", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.SystemGettingFailed4NeedBuy, new Desc("请先购买", string.Empty, DescType.Tips));
            // Role entries cover deleting a logged-in role, invalid name, career or camp, creation
            // failure, duplicate name, rename failure and a cap on created roles. None of them
            // take arguments, so each passes string.Empty as its argument list.
            errorDescErrorCode_CHS.Add(ErrorCode.RoleLoginCannotDelete, new Desc("角色已登录，不能删除", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.RoleInvalidName, new Desc("角色名字非法", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.RoleInvalidCareer, new Desc("角色职业非法", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.RoleInvalidCamp, new Desc("角色阵营非法", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.RoleCreateFailed, new Desc("角色创建失败", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.RoleCreateNameExist, new Desc("角色名字已经存在", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.RoleChangeNamefailed, new Desc("改名失败", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.RoleNumOutOfRange, new Desc("创建的角色数超过上限", string.Empty, DescType.Tips));
            // Skill-use refusals run from here to the upgrade entries. Most name one failed check,
            // such as unknown skill, not learned, combo error, global or own cooldown, or missing
            // mana or energy. For those, the code alone selects the message and no argument letter
            // is needed.
            errorDescErrorCode_CHS.Add(ErrorCode.UseSkillErrorSkill, new Desc("没有此技能", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.UseSkillErrorNotLearn, new Desc("没有学习此技能", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.UseSkillErrorCombo, new Desc("连击技能错误", string.Empty, DescType.Tips));
            // The global cooldown and the per-skill cooldown are kept under two separate codes, so
            // each gets its own wording. Merging them into one entry would make both cases report
            // the same text.
            errorDescErrorCode_CHS.Add(ErrorCode.UseSkillErrorGlobalCD, new Desc("公共冷却中", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.UseSkillErrorCD, new Desc("技能冷却中", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.UseSkillErrorNoMp, new Desc("魔法值不足", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.UseSkillErrorNoEnergy, new Desc("能量值不足", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.UseSkillErrorNoUseCounter, new Desc("次数已用尽", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.UseSkillErrorNoTarget, new Desc("未找到目标", string.Empty, DescType.Tips));
            // The checks for a dead target, the target's camp and an invalid target are flagged
            // Hide alone, not Tips. Each text starts with a space and ends in a " code = {0}"
            // slot, and the list "u" gives one letter for that one slot. If {0} is filled with 7,
            // the dead-target text ends in "code = 7", and the leading space stays part of the
            // stored string.
            errorDescErrorCode_CHS.Add(ErrorCode.UseSkillErrorTargetDead, new Desc(" 目标死亡: code = {0}", "u", DescType.Hide));
            errorDescErrorCode_CHS.Add(ErrorCode.UseSkillErrorTargetCamp, new Desc(" 目标阵营: code = {0}", "u", DescType.Hide));
            errorDescErrorCode_CHS.Add(ErrorCode.UseSkillErrorTarget, new Desc(" 无效目标: code = {0}", "u", DescType.Hide));
            // Between the Hide-only target checks and the distance entry,
            // UseSkillErrorTargetStatus goes back to plain Tips. Its text has no placeholder, so
            // its argument list is string.Empty.
            errorDescErrorCode_CHS.Add(ErrorCode.UseSkillErrorTargetStatus, new Desc("不能攻击目标", string.Empty, DescType.Tips));
            // The distance refusal has three placeholders, and "u,f,f" splits on commas into three
            // letters, one per slot in order: {0} pairs with u, {1} and {2} with f. The highest
            // index, 2, plus one equals the letter count of 3. Adding a {3} would need a fourth
            // letter to keep the two aligned. Unlike the three code-printing entries above, this
            // one is flagged Tips.
            errorDescErrorCode_CHS.Add(ErrorCode.UseSkillErrorTargetDist, new Desc(" 距离太远: code = {0} x = {1} y = {2}", "u,f,f", DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.UseSkillErrorSearchType, new Desc("技能目标搜索错误", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.UseSkillErrorNotActive, new Desc("非主动技能", string.Empty, DescType.Tips));
            // The weapon, magic-series and state refusals that start here each name a different
            // blocking condition on the caster. All of them are fixed, argument-free Tips texts.
            errorDescErrorCode_CHS.Add(ErrorCode.UseSkillErrorNoMatchWeapon, new Desc("需要武器", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.UseSkillErrorNoRelease, new Desc("不能释放魔法系技能", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.UseSkillErrorNoMagic, new Desc("该状态下不能施法", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.UseSkillErrorActionState, new Desc("该状态不能释放技能", string.Empty, DescType.Tips));
            // The dash entries start here. The bracketed list of blocking states in this first
            // text (transformation, stun, freeze) is literal, and nothing in the entry builds it
            // from other data.
            errorDescErrorCode_CHS.Add(ErrorCode.UseDashSkillErrorInStatus, new Desc("当前状态不能冲刺(包括变形,昏迷,冻结)", string.Empty, DescType.Tips));
            // The dash gets its own cooldown, stamina and distance codes, apart from the general
            // skill checks above. A dash code looks up its own text, not the general cooldown or
            // distance wording.
            errorDescErrorCode_CHS.Add(ErrorCode.UseDashSkillErrorInCD, new Desc("滑屏技能冷却中", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.UseDashSkillErrorNoPhys, new Desc("滑屏技能体力不足", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.UseDashSkillErrorDist, new Desc("滑屏技能距离太远", string.Empty, DescType.Tips));
            // The blur-target and transformed-skill refusals close the casting checks. Each names
            // one condition in fixed text with no argument.
            errorDescErrorCode_CHS.Add(ErrorCode.UseSkillErrorBlur, new Desc("不能对虚化目标使用技能", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.UseSkillErrorTranSkill, new Desc("非变身状态下,不能使用变身后技能", string.Empty, DescType.Tips));
            // The four upgrade refusals cover the maximum level, the player-level ceiling, missing
            // materials and skills that cannot be upgraded. Their texts concern upgrading rather
            // than casting, and each stands as its own keyed entry.
            errorDescErrorCode_CHS.Add(ErrorCode.UseSkillErrorUpMax, new Desc("已升级最大等级，不能升级", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.UseSkillErrorUpPlayer, new Desc("超过人物等级，不能升级", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.UseSkillErrorUpMaterial, new Desc("升级材料不够", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.UseSkillErrorNotUp, new Desc("此技能不能升级", string.Empty, DescType.Tips));
            // BuyItemErrorNone carries a purchase-success text, and the same wording is stored
            // again under TradeSuccess and MallBuy_Succ. Three codes therefore resolve to
            // identical strings while remaining independent entries.
            errorDescErrorCode_CHS.Add(ErrorCode.BuyItemErrorNone, new Desc("购买成功", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.BuyItemErrorNumberLimit, new Desc("购买数量限制", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.BuyItemErrorNoWealth, new Desc("购买财富不足", string.Empty, DescType.Tips));
            // The shop refusals from here cover a full bag and an item the shop does not stock.
            // The bag-full wording differs slightly from MallBuy_Bag_Full further down, which also
            // tells the player to tidy the bag.
            errorDescErrorCode_CHS.Add(ErrorCode.BuyItemErrorNoEmptyBag, new Desc("背包已满", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.BuyItemErrorNoThisItem, new Desc("商店没有这件商品", string.Empty, DescType.Tips));
            // Trade-house entries run from here to the split-listing notice. They cover currency
            // shortfalls, duplicate or vanished orders, selling or buying with oneself, a zero
            // price, the listing cap, an operation cooldown, unsellable or sold items and success
            // confirmations. All of them are argument-free Tips texts.
            errorDescErrorCode_CHS.Add(ErrorCode.TradeError, new Desc("交易行未知错误", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.TradeGold, new Desc("没有足够的金币", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.TradeDiamond, new Desc("没有足够的钻石", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.TradeHave, new Desc("已经有该订单，不能重复上架", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.TradeDown, new Desc("商品已经被别人购买或者下架", string.Empty, DescType.Tips));
            // Two separate self-trade refusals exist: this one for directing a sale to oneself,
            // and TradeSelf below for buying one's own goods. They are distinct codes with
            // distinct texts.
            errorDescErrorCode_CHS.Add(ErrorCode.TradeNotPutSelf, new Desc("不能卖给自己", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.TradePlayerNotExist, new Desc("指定的玩家不存在", string.Empty, DescType.Tips));
            // The zero-price refusal writes the digit 0 into its own text instead of taking it as
            // an argument. Its argument list therefore stays string.Empty.
            errorDescErrorCode_CHS.Add(ErrorCode.TradeSellMoneyZero, new Desc("出售价钱不能为0", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.TradeSellMax, new Desc("上架数量已经达到最大", string.Empty, DescType.Tips));
            // The operation-cooldown text gives no remaining time. Unlike the cooldown entries
            // that take a "u" seconds value further down, it has no placeholder to fill.
            errorDescErrorCode_CHS.Add(ErrorCode.TradeCDTime, new Desc("距离上次操作时间太短，请过一会儿再试", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.TradeNotSell, new Desc("该物品不能上架", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.TradeSelled, new Desc("该物品已经售出", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.TradeSelf, new Desc("不能购买自己的东西", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.TradeDelFailed, new Desc("刪除訂單失敗，下架失敗", string.Empty, DescType.Tips));
            // Put-up and take-down successes follow the purchase success. Each is a separate code,
            // so a listing action and a delisting action report different confirmations.
            errorDescErrorCode_CHS.Add(ErrorCode.TradeSuccess, new Desc("购买成功", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.TradePutSucc, new Desc("上架成功", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.TradeDownSucc, new Desc("下架成功", string.Empty, DescType.Tips));
            // TradeNonSupportSplitTemp asks the player to sell the whole stack instead of
            // splitting it. The text is fixed and carries no count of how many items were offered.
            errorDescErrorCode_CHS.Add(ErrorCode.TradeNonSupportSplitTemp, new Desc("对不起，暂时不支持道具拆分上架，请选择全部出售", string.Empty, DescType.Tips));
            // Mail entries cover send and attachment failures, a full inbox on either side,
            // blacklists, the sender's level and a missing target. The two inbox codes differ only
            // in whose box is full, so the sender's and the receiver's cases map to different
            // texts.
            errorDescErrorCode_CHS.Add(ErrorCode.MailSendFailed, new Desc("邮件发送失败", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.GetMailAttachmentFailed, new Desc("提取附件失败", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.YourMailMorer, new Desc("你的收件箱已满，请及时提取邮件", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.TargetInboxFull, new Desc("对方的收件箱已满，不能接收其它邮件", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.InYourBlackFriend, new Desc("不能给黑名单的人发送邮件", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.YourLevelIsTooLower, new Desc("你的等级过低", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.MailTargetNouFound, new Desc("目标不存在", string.Empty, DescType.Tips));
            // The item-tips query failure and the blacklist refusal for directed trades sit
            // between mail and chat. Their position in the run only reflects the order of the Add
            // calls, not any grouping in the key.
            errorDescErrorCode_CHS.Add(ErrorCode.QueryItemTipsFailed, new Desc("查看道具信息失败", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.TradeCannotSellToBlackList, new Desc("不能指定交易给黑名单中的玩家", string.Empty, DescType.Tips));
            // Chat refusals start here: cooldown, receiver offline or cross-server, message too
            // long, chatting to oneself, being on a blacklist, a mute period and the horn-use
            // limit. Two entries below do take arguments.
            errorDescErrorCode_CHS.Add(ErrorCode.ChatErrorCDTime, new Desc("聊天CD中", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.ChatErrorReceiverOffLine, new Desc("对方不在线或跨服中", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.ChatErrorMsgTooLong, new Desc("发送信息太长", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.ChatErrorNoSelf, new Desc("不能给自己聊天", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.ChatErrorInBlack, new Desc("在对方的黑名单中", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.ChatErrorDenyChatTime, new Desc("聊天禁言时间", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.ChatErrorHornLimit, new Desc("小喇叭使用次数限制", string.Empty, DescType.Tips));
            // {0} sits inside literal square brackets, with one "s" letter for it, so the value
            // that fills the slot appears between those brackets. For a task named X, the middle
            // of the text reads 主线[X]任务.
            errorDescErrorCode_CHS.Add(ErrorCode.ChatErrorTaskNosubmit, new Desc("需要完成主线[{0}]任务才能在世界频道聊天", "s", DescType.Tips));
            // The daily chat-cap entry takes one "u" for the level named in the sentence. Filled
            // with 25, the text reads 升级到25级 before the part about a VIP rank lifting the limit.
            errorDescErrorCode_CHS.Add(ErrorCode.ChatErrorDailyCount, new Desc("今日聊天次数已达上限，升级到{0}级或开通爵位即可解除限制", "u", DescType.Tips));
            // These six entries cover skill-trainer outcomes: two successes, then career, money,
            // level and maximum-level refusals. SkillMoneyNotEnough reuses SystemNotEnoughMoney's
            // exact text under its own key.
            errorDescErrorCode_CHS.Add(ErrorCode.SkillUpgradedOK, new Desc("技能升级成功", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.SkillLearnedOK, new Desc("技能学习成功", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.SkillCareerNotMatch, new Desc("技能与玩家职业不符", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.SkillMoneyNotEnough, new Desc("金钱不足", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.SkillLevelNotEnough, new Desc("等级不足", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.SkillMaxLevelLimited, new Desc("技能已达最大学习等级", string.Empty, DescType.Tips));
            // Friend entries cover adding, deleting, the nearby-search cooldown, offline status,
            // the daily affinity action and list capacities. FriendAddOffline folds three causes
            // (offline, cross-server or no such player) into one text, so this entry cannot tell
            // them apart.
            errorDescErrorCode_CHS.Add(ErrorCode.FriendAddOK, new Desc("添加好友成功", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.FriendAddOffline, new Desc("对方不在线、跨服中或者没有此人", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.FriendAddRedo, new Desc("对方已经是好友", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.FriendAddInBlackList, new Desc("要添加的好友在黑名单中", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.FriendAddNoSelf, new Desc("不能添加自己为好友", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.FriendDelOK, new Desc("删除好友成功", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.FriendDelFail, new Desc("删除好友失败", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.FriendFindCDTime, new Desc("查询附近好友CD中", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.FriendOffline, new Desc("好友不在线或跨服中", string.Empty, DescType.Tips));
            // The once-a-day affinity refusal states its daily limit in fixed text and takes no
            // count. The gain message on the next line is where numbers appear.
            errorDescErrorCode_CHS.Add(ErrorCode.FriendLoveTodayAlreadyAdd, new Desc("每天一次,明天再来", string.Empty, DescType.Tips));
            // The affinity-gain text pairs {0}, inside angle brackets, with "s" and {1}, after a
            // plus sign, with "i". That is the only "i" in the method, and because the list mixes
            // letters it records one kind per slot, not just a count. With name Y and 5, the text
            // reads 和<Y>亲密度+5.
            errorDescErrorCode_CHS.Add(ErrorCode.FriendAddLoveSucc, new Desc("和<{0}>亲密度+{1}", "s,i", DescType.Tips));
            // The two capacity refusals separate a full friend list from a full blacklist. The
            // not-a-friend refusal that follows applies to the affinity action, not to adding
            // friends.
            errorDescErrorCode_CHS.Add(ErrorCode.FriendAddFailedFull, new Desc("添加失败,好友已满", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.FriendAddFailedBlackFull, new Desc("添加失败,黑名单好友已满", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.FriendAddLoveFailedNotFriend, new Desc("你不是对方的好友", string.Empty, DescType.Tips));
            // Team entries cover offline leaders or inviters, existing memberships, full teams,
            // accept and decline, leader-only actions, repeat invites or requests, dissolving,
            // kicking, a sent request, a departed mate and invalid operations.
            errorDescErrorCode_CHS.Add(ErrorCode.TeamLeaderOffline, new Desc("队长已离线或跨服中", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.TeamInvitorOffline, new Desc("对方已离线或跨服中", string.Empty, DescType.Tips));
            // The texts for TeamOppositeHasOverOne and the entry after it open with a full-width
            // parenthetical that names the situation. That note is part of the stored string, not
            // a separate field, so it travels with the text wherever it is used.
            errorDescErrorCode_CHS.Add(ErrorCode.TeamOppositeHasOverOne, new Desc("（邀请组队时 或 回复对方邀请时）对方已经有队伍了", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.TeamOwnSideHasOverOne, new Desc("（申请入队时）你已经有一个队伍了，不能再加入别的队伍", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.TeamMatesLimited, new Desc("队伍人数已满", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.TeamDisagreeInvitation, new Desc("对方拒绝邀请", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.TeamAgreeInvitation, new Desc("对方接受邀请", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.TeamNotLeader, new Desc("不是队长，不能对队伍操作", string.Empty, DescType.Tips));
            // The repeat-invite and repeat-request entries prefix their texts with the situation,
            // without brackets. Both codes cover "already together" from opposite directions: the
            // inviter's side and the applicant's side.
            errorDescErrorCode_CHS.Add(ErrorCode.TeamMateInviteRepeat, new Desc("邀请组队时 已经是队友", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.TeamMateRequestRepeat, new Desc("申请入队时 已经在队伍中", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.TeamDissolved, new Desc("队伍已解散", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.TeamKickOut, new Desc("被T出队伍", string.Empty, DescType.Tips));
            // The sent-request confirmation text is identical to BattleLearnSendOut in the
            // sparring group. The two remain separate entries under separate codes.
            errorDescErrorCode_CHS.Add(ErrorCode.TeamRequestSendOut, new Desc("请求已发出，等待对方确认", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.TeamMateNotInMembers, new Desc("对方已不在队伍", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.TeamErrorOperate, new Desc("错误队伍操作", string.Empty, DescType.Tips));
            // The guild-creation announcement takes two "s" slots in sentence order: {0} for the
            // player and {1} for the guild. It begins with a space. Filled with A and B, the
            // opening reads " 玩家 A 创建了军团 B ，" followed by the fixed flourish.
            errorDescErrorCode_CHS.Add(ErrorCode.GuildCreateSuccess, new Desc(" 玩家 {0} 创建了军团 {1} ，又有一股新生的力量出现了，难道预示着又一段传奇的开始？", "s,s", DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.GuildCreateFailed, new Desc("创建军团失败", string.Empty, DescType.Tips));
            // The level requirement of 30 is written into this text rather than passed as an
            // argument. GuildBattle_LevelLow below does the opposite and receives its level
            // through {0} with "u". The figure shown here can only change by editing this literal.
            errorDescErrorCode_CHS.Add(ErrorCode.GuildCreateFailedLevel, new Desc("等级达到30级才能创建军团", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.GuildCreateFailedGold, new Desc("金钱不满足创建军团的条件", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.GuildCreateFailedName, new Desc("军团名字不满足创建军团的条件", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.GuildCreateFailedRepeatName, new Desc("军团名字重名", string.Empty, DescType.Tips));
            // Dissolve, leader transfer and notice changes each come as a failure and a success
            // pair. GuildDeleteSuccess is worded as the guild having been dissolved, so it reads
            // as a notice to members as well as to the one who acted.
            errorDescErrorCode_CHS.Add(ErrorCode.GuildDeleteFailed, new Desc("解散军团失败", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.GuildDeleteSuccess, new Desc("军团已被解散", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.GuildChangeLeaderSucc, new Desc("军团长移交成功", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.GuildChangeLeaderFailed, new Desc("军团长移交失败", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.GuildChangeNoticeSucc, new Desc("修改军团公告成功", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.GuildChangeNoticeFailed, new Desc("修改军团公告失败", string.Empty, DescType.Tips));
            // GuildPowerLevelChange tells a member that their own rank changed. The two entries
            // after it confirm or refuse setting someone's rank, so the acting officer and the
            // affected member get different codes.
            errorDescErrorCode_CHS.Add(ErrorCode.GuildPowerLevelChange, new Desc("您的军团职位发生改变", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.GuildSetPowerLevelSucc, new Desc("设置军团职位成功", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.GuildSetPowerLevelFailed, new Desc("设置军团职位失败", string.Empty, DescType.Tips));
            // Being kicked, leaving successfully and failing to leave are three separate codes.
            // Only the kicked text addresses the removed member directly.
            errorDescErrorCode_CHS.Add(ErrorCode.GuildBeKick, new Desc("您已经被移出军团", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.GuildExitSucc, new Desc("退出军团成功", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.GuildExitFailed, new Desc("退出军团失败", string.Empty, DescType.Tips));
            // Join success and failure take the guild name in {0} with "s". Both texts begin with
            // a space that is kept as stored.
            errorDescErrorCode_CHS.Add(ErrorCode.GuildAddSucc, new Desc(" 加入军团 {0} 成功", "s", DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.GuildAddFailed, new Desc(" 加入军团 {0} 失败", "s", DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.GuildRequestAddFailed, new Desc("申请加入军团消息发送失败", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.GuildRequestAddSucc, new Desc("申请加入军团消息发送成功", string.Empty, DescType.Tips));
            // From the recruit refusal through the kick results, the texts begin with one or two
            // spaces before {0} and take a single "s". The spacing is literal, so trimming it
            // would change the stored text.
            errorDescErrorCode_CHS.Add(ErrorCode.GuildRecruitRefuse, new Desc("  {0} 拒绝你的军团招募", "s", DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.GuildRecruitAgree, new Desc("  {0} 同意你的军团招募", "s", DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.GuildRecruitJoinFailed, new Desc(" 你招募的 {0} 加入军团失败", "s", DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.GuildRecruitTargetHaveGuild, new Desc("  {0} 已经拥有军团，招募失败", "s", DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.GuildDealJoinGuildSuccess, new Desc("  {0} 加入军团成功", "s", DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.GuildDealJoinGuildFailed, new Desc("  {0} 加入军团失败", "s", DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.GuildOtherJoinGuildSuccess, new Desc("  {0} 加入军团", "s", DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.GuildOtherExitGuildSuccess, new Desc("  {0} 退出军团", "s", DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.GuildKickGuildMemberSuccess, new Desc(" 逐出 {0} 成功", "s", DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.GuildKickGuildMemberFailed, new Desc(" 逐出 {0} 失败", "s", DescType.Tips));
            // TeamNotJoin sits between guild entries even though its text concerns teams.
            // Placement among the Add calls only sets insertion order; the code passed to Add is
            // what ties each text to its key.
            errorDescErrorCode_CHS.Add(ErrorCode.TeamNotJoin, new Desc("您没有加入队伍", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.GuildNotJoin, new Desc("您没有加入军团", string.Empty, DescType.Tips));
            // The donation failure and success texts both report the remaining daily allowance
            // through one "u". GuildDonateSuccess2 two lines down is the same success without the
            // figure, for cases with no number to show.
            errorDescErrorCode_CHS.Add(ErrorCode.GuildDonateFailed, new Desc("捐献失败，今日剩余上限为 {0}", "u", DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.GuildDonateSuccess, new Desc("捐献成功，今日剩余上限为 {0}", "u", DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.GuildDonateSuccess2, new Desc("捐献成功", string.Empty, DescType.Tips));
            // The two team entries here refuse handing leadership to an offline or cross-server
            // member and confirm leaving a team. They are argument-free like the earlier team
            // group.
            errorDescErrorCode_CHS.Add(ErrorCode.TeamGiveLeaderToOffLine, new Desc("不能把队长权限移交给离线队员或跨服中的队员", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.TeamLeaveSuccess, new Desc("成功离开队伍", string.Empty, DescType.Tips));
            // Guild league entries cover having no guild, the guild's level, the applicant's rank,
            // a full battlefield, a lost resource point, the sign-up window, repeat sign-up,
            // having already won this week, success, and the open and close notices.
            errorDescErrorCode_CHS.Add(ErrorCode.GuildBattle_NoGuild, new Desc("没有军团，不能报名军团联赛", string.Empty, DescType.Tips));
            // The minimum guild level reaches the text through {0} with "u". With 10, the refusal
            // reads 低于 10 级的军团.
            errorDescErrorCode_CHS.Add(ErrorCode.GuildBattle_LevelLow, new Desc("低于 {0} 级的军团不能参加军团联赛", "u", DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.GuildBattle_PowerLvelLow, new Desc("副军团长及以上权限才能报名", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.GuildBattle_EnterBattleMore, new Desc("我方进入战场的成员已满，进入失败", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.GuildBattle_SourceLose, new Desc("我方资源点丢失！", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.GuildBattle_NotInTime, new Desc("不在报名时间段", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.GuildBattle_ApplyRepeat, new Desc("已经报名参加军团联赛，不能重复报名", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.GuildBattle_HaveGuildHome, new Desc("已经在本周军团联赛中胜出，不能再参加军团联赛", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.GuildBattle_ApplySuccess, new Desc("报名军团联赛争夺成功", string.Empty, DescType.Tips));
            // The sign-up opening notice places its only "s" value at the very start of the text,
            // with no leading space. Its closing counterpart two lines down has no placeholder.
            errorDescErrorCode_CHS.Add(ErrorCode.GuildBattle_ApplyStart, new Desc("{0} 联赛战报名开启，想要参战的军团长请在军团联赛界面报名！", "s", DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.GuildBattle_ApplyEnd, new Desc("军团联赛战报名关闭！", string.Empty, DescType.Tips));
            // The quick-team entries interleave with the guild league codes. Their level-limit,
            // cooldown, start and enter-level texts are argument-free and flagged Tips.
            errorDescErrorCode_CHS.Add(ErrorCode.TeamQuickTeamLevelLimit, new Desc("副本等级限制，不能发送快捷组队消息", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.TeamQuickTeamCD, new Desc("您刚刚已经发出便捷组队邀请了哟", string.Empty, DescType.Tips));
            // TeamEnterTeam and TeamSomeBodyEnterTeam below both use one "s" and start with a
            // space. The first names whose team you joined; the second names who joined yours.
            errorDescErrorCode_CHS.Add(ErrorCode.TeamEnterTeam, new Desc(" 您加入了{0}的队伍", "s", DescType.Tips));
            // The entry refusals for the league battlefield cover having no guild, a closed entry,
            // not being a participant and too low a guild rank. Each is a distinct code with its
            // own fixed text.
            errorDescErrorCode_CHS.Add(ErrorCode.GuildBattle_EnterBattleFailed, new Desc("没有军团，进入战场失败", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.GuildBattle_NowCanotEnterBattle, new Desc("当前不能进入军团联赛争夺战场", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.GuildBattle_EnterBattleNotMember, new Desc("你不是本次军团联赛争夺的成员，无法进入战场", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.GuildBattle_EnterBattlePowerLow, new Desc("你的军团权限不满足进入争夺战的条件", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.TeamQuickTeamStart, new Desc("发起快速组队成功", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.TeamQuickTeamEnterLevelLimit, new Desc("副本等级限制，不能加入队伍", string.Empty, DescType.Tips));
            // The appoint-NPC text directs the player to enter through the guild screen instead.
            // It carries no argument.
            errorDescErrorCode_CHS.Add(ErrorCode.GuildBattle_AppointNpcEnterBattle, new Desc("请从军团界面中选择进入联赛战场", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.TeamSomeBodyEnterTeam, new Desc(" {0} 加入了队伍", "s", DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.TeamOnlyLeaderCanStartTeam, new Desc("只有队长才能发起快速组队", string.Empty, DescType.Tips));
            // Guild rename entries cover failure, success, length and leader-only. Only the length
            // entry takes a value.
            errorDescErrorCode_CHS.Add(ErrorCode.GuildChangeGuildNameFailed, new Desc("修改军团名字失败", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.GuildChangeGuildNameSuccess, new Desc("修改军团名字成功", string.Empty, DescType.Tips));
            // The maximum name length arrives through {0} with "u". With 12, the text states the
            // name is longer than 12 characters.
            errorDescErrorCode_CHS.Add(ErrorCode.GuildChangeGuildNameLong, new Desc("军团名字长度大于 {0} 个字符", "u", DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.GuildChangeGuildNameLeader, new Desc("只有军团长才能更改军团名", string.Empty, DescType.Tips));
            // The two join-cooldown refusals separate the applicant's own cooldown from a recruit
            // target's cooldown. Each side of the action therefore gets its own wording.
            errorDescErrorCode_CHS.Add(ErrorCode.GuildRequestGuildCDTime, new Desc("加入军团CD中，请稍候再试", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.GuildRequestGuildCDTime_Target, new Desc("对方在军团CD中，招募失败", string.Empty, DescType.Tips));
            // Of the three supply entries, only GuildContrionSuccess reports a number: the points
            // added, through one "u". Its failure and daily-cap neighbours have fixed texts.
            errorDescErrorCode_CHS.Add(ErrorCode.GuildContrionFailed, new Desc("增加军团物资失败", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.GuildContrionToMax, new Desc("今日贡献军团物资已达上限", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.GuildContrionSuccess, new Desc("军团物资增加 {0} 点", "u", DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.QuickJionTeamNotFound, new Desc("快速组队申请队伍不存在.去发起组队等待队友加入吧", string.Empty, DescType.Tips));
            // The guild-home group starts here with a feature-not-open notice. The wage refusal
            // that follows states its top-ten rule in literal text, and nothing in it takes that
            // figure as an argument.
            errorDescErrorCode_CHS.Add(ErrorCode.Guild_FuNotOpen, new Desc("神兽召唤培养暂未开放", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.GuildHome_Reward_Get_Failed, new Desc("军团战斗力榜前十的军团才可以领取每日工资", string.Empty, DescType.Tips));
            // The summon cooldown puts the remaining seconds into {0} with "u". With 45, the text
            // ends 剩余45秒.
            errorDescErrorCode_CHS.Add(ErrorCode.GuildHome_SummonMonsterCD, new Desc("召唤CD中，剩余{0}秒", "u", DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.Guild_TargetNotExist, new Desc("目标军团不存在", string.Empty, DescType.Tips));
            // Task acceptance, reward repeats, player level, reward failure and success, and a
            // dissolved target guild follow as argument-free Tips entries.
            errorDescErrorCode_CHS.Add(ErrorCode.GuildTask_AcceptFailed, new Desc("接取军团任务失败", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.GuildReward_GetRepeat, new Desc("今日已经领取过了", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.GuildReward_PlayerLevelLow, new Desc("你的等级不满足领取工资条件", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.GuildReward_Failed, new Desc("领取失败", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.GuildReward_Success, new Desc("领取成功", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.GuildHome_JieShan, new Desc("目标军团已解散", string.Empty, DescType.Tips));
            // The give-up-task cooldown uses the same remaining-seconds pattern as the summon
            // cooldown above: one "u" for the seconds left.
            errorDescErrorCode_CHS.Add(ErrorCode.GuildHome_GiveUpTaskCD, new Desc("放弃任务军团CD中，剩余{0}秒", "u", DescType.Tips));
            // The four guild-task restrictions pair collecting and killing with own guild and
            // target guild, which gives four codes for the four combinations. Each text names the
            // mission kind in brackets.
            errorDescErrorCode_CHS.Add(ErrorCode.GuildTask_Collect_Self, new Desc("只能采集自己军团物品(巡逻任务)", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.GuildTask_Collect_Target, new Desc("只能采集目标军团物品(刺探任务)", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.GuildTask_KillMonster_Self, new Desc("只能击杀自己军团对象(巡逻任务)", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.GuildTask_KillMonster_Target, new Desc("只能击杀目标军团对象(刺探任务)", string.Empty, DescType.Tips));
            // The illusion-escape warning counts down through one "u" for seconds. It stays a Tips
            // entry rather than a Chat one.
            errorDescErrorCode_CHS.Add(ErrorCode.GuildTask_HX_TaoPao, new Desc("幻象将在{0}秒之后逃跑！", "u", DescType.Tips));
            // Impeachment entries cover who may act, whether an impeachment exists or has expired,
            // supporting one's own, the support cap, repeat support and a general block. All of
            // them are argument-free.
            errorDescErrorCode_CHS.Add(ErrorCode.GuildImpeach_OnlySomeOne_Op, new Desc("只有副团长或者精英才能执行操作", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.GuildImpeach_NoExist, new Desc("没有人发起弹劾", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.GuildImpeach_Exist, new Desc("已经有人发起弹劾", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.GuildImpeach_Timeout, new Desc("弹劾已经过期", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.GuildImpeach_SupportSelf, new Desc("不能支持自己发起的弹劾", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.GuildImpeach_SupportMax, new Desc("已经达到支持上限", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.GuildImpeach_AlreadySupport, new Desc("不能重复支持同一弹劾", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.GuildImpeach_CantOp, new Desc("目前不能弹劾团长", string.Empty, DescType.Tips));
            // Bag and equipment entries run from here to the grow-up packs. They cover slot and
            // enhancement caps, slot-opening failures, equip checks, dismantling, exchanges, sort
            // confirmations, item-use limits, recasting, refining, honor, titles and star
            // upgrades.
            errorDescErrorCode_CHS.Add(ErrorCode.BagSlotOverConfigMax, new Desc("背包格子已经最大", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.BagEquipEnLevelOverConfigMaxLevel, new Desc("装备已经强化到最大等级", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.BagOpenNewSlotFailed_NoMoney, new Desc("背包开格子失败，金钱不足", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.BagOpenNewSlotFailed_LevelLimit, new Desc("背包开格子失败，等级不足", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.BagAddGoodsToBagFailed, new Desc("增加物品失败", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.BagEquipOnClassNotMeet, new Desc("职业不适合", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.BagEquipOnPlayerLevelNotMeet, new Desc("玩家等级不够", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.BagEquipResolveSuccess, new Desc("分解成功", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.BagResourceExchangeSuccess, new Desc("资源兑换成功", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.BagResourceExchangeFailed, new Desc("兑换失败", string.Empty, DescType.Tips));
            // Six sort confirmations follow, one for each pairing of item, equipment or gem with
            // bag or storage. Each container has its own code, so sorting one reports only that
            // container's text.
            errorDescErrorCode_CHS.Add(ErrorCode.BagSortItemBagComplete, new Desc("道具背包整理完毕", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.BagSortEquipBagComplete, new Desc("装备背包整理完毕", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.BagSortItemStorageComplete, new Desc("道具仓库整理完毕", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.BagSortEquipStorageComplete, new Desc("装备仓库整理完毕", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.BagSortGemBagComplete, new Desc("宝石背包整理完毕", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.BagSortGemStorageComplete, new Desc("宝石仓库整理完毕", string.Empty, DescType.Tips));
            // The item-use refusals that start here cover cooldown, unusable items, level, career
            // and a daily count. Only the daily count takes values.
            errorDescErrorCode_CHS.Add(ErrorCode.BagItemUseInCD, new Desc("道具使用CD中", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.BagItemNotUse, new Desc("道具不允许使用", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.BagItemUseLevelLimit, new Desc("道具使用等级限制", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.BagItemUseCareerLimit, new Desc("道具使用职业限制", string.Empty, DescType.Tips));
            // The daily-use refusal takes "u,u": {0} for the daily limit and {1} for the uses
            // remaining. With 5 and 0, the text reads 今日使用上限 5 次，剩余 0 次.
            // BagItemUseDailyCountSuccess further down uses the same pair.
            errorDescErrorCode_CHS.Add(ErrorCode.BagItemUseDailyCountLimit, new Desc("使用失败，今日使用上限 {0} 次，剩余 {1} 次", "u,u", DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.BagSortGemLevelNotSame, new Desc("宝石等级不一致", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.BagSortGemUpgradeMakeFailed, new Desc("合成失败", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.BagSortEquipChangeError, new Desc("战斗中不能换装备", string.Empty, DescType.Tips));
            // The dismantle-quality rule, blue quality or above, is written in the text. The
            // gold-shortfall dismantle failure two lines below is a separate code, so quality and
            // cost refusals never share wording.
            errorDescErrorCode_CHS.Add(ErrorCode.BagEquipResolveQualityError, new Desc("蓝色以上品质装备可分解", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.BagSortGemTypeNotSame, new Desc("宝石类型不一致", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.BagEquipResolvefailed, new Desc("分解失败,金钱不够", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.BagSortGemTypeOnFull, new Desc("该类型的宝石已镶嵌满", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.BagOpenItemConsumeFailed, new Desc("打开道具的消耗不够", string.Empty, DescType.Tips));
            // The VIP reputation gain has one "u" for the amount and a leading space. With 50, it
            // reads 获得50爵位声望.
            errorDescErrorCode_CHS.Add(ErrorCode.BagGainVipReputation, new Desc(" 获得{0}爵位声望", "u", DescType.Tips));
            // Recast entries separate gold, common material and special material shortfalls, then
            // properties that cannot be recast, a missing replacement property and nothing to
            // replace. Each cause has its own code.
            errorDescErrorCode_CHS.Add(ErrorCode.BagEquipRecastGoldNotEnough, new Desc("装备重铸金钱不够", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.BagEquipRecastGeneralMaterialNotEnough, new Desc("装备重铸普通材料不够", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.BagEquipRecastUnusualMaterialNotEnough, new Desc("装备重铸特殊材料不够", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.BagEquipPropNotRecast, new Desc("装备属性不能被重铸", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.BagEquipPropNotExist, new Desc("装备重铸替换属性不存在", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.BagEquipPropNotRelace, new Desc("没有相应的属性替换", string.Empty, DescType.Tips));
            // The refine entries cover a missing slot, gold, materials and the maximum level. The
            // honor entries after them cover the honor value and the honor maximum level.
            errorDescErrorCode_CHS.Add(ErrorCode.BagEquipRefineTypeNotExist, new Desc("装备精炼部位不存在", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.BagEquipRefineGoldNotEnough, new Desc("装备精炼金钱不足", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.BagEquipRefineMaterialNotEnougth, new Desc("装备精炼材料不足", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.BagEquipRefineHasMax, new Desc("装备精炼已经最大等级", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.BagEquipHonorNotEnougth, new Desc("荣誉值不够", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.BagEquipHonorHasMax, new Desc("装备荣誉最大等级", string.Empty, DescType.Tips));
            // The exp-potion refusal reports that a stronger effect is already active.
            // BagItemExpInMax further down is a different refusal, for experience already at its
            // maximum.
            errorDescErrorCode_CHS.Add(ErrorCode.BagItemUseExpInDan, new Desc("使用失败，已有更强的经验药剂状态存在", string.Empty, DescType.Tips));
            // The title word-bank and effect entries report that a collection is full or an item
            // is already owned. The honor coin shortfall is placed among them.
            errorDescErrorCode_CHS.Add(ErrorCode.BagTitleWordIsFull, new Desc("词库已收集满", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.BagTitleEffectExist, new Desc("已拥有该特效", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.BagEquipHonorCoinNotEnougth, new Desc("装备荣誉成长金币不够", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.BagTitleWordExist, new Desc("已拥有该词组", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.BagItemExpInMax, new Desc("使用失败，经验达到最大值", string.Empty, DescType.Tips));
            // The permanent-fashion refusal says the item need not be used again. The refine cap
            // that follows ties the refine level to the character level in fixed text.
            errorDescErrorCode_CHS.Add(ErrorCode.BagItemNotNeedUse, new Desc("您已拥有该永久时装，无须再使用", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.BagEquipNotPlayerLevel, new Desc("装备精炼等级不能超过人物等级", string.Empty, DescType.Tips));
            // The success twin of the daily-use refusal takes "u,u" in the same order: limit, then
            // remaining. With 5 and 4, the tail reads 剩余 4 次.
            errorDescErrorCode_CHS.Add(ErrorCode.BagItemUseDailyCountSuccess, new Desc("使用成功，今日使用上限 {0} 次，剩余 {1} 次", "u,u", DescType.Tips));
            // These four exchange refusals name a cause each (career, wealth, count cap, level),
            // while BagResourceExchangeFailed above is the generic failure with no cause.
            errorDescErrorCode_CHS.Add(ErrorCode.BagResourceExchangeFailedCareer, new Desc("兑换失败,本职业不能兑换", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.BagResourceExchangeFailedCanPay, new Desc("兑换失败,兑换财富不足", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.BagResourceExchangeFailedLimit, new Desc("兑换失败,已达次数上限", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.BagResourceExchangeFailedLevel, new Desc("兑换失败,兑换等级不足", string.Empty, DescType.Tips));
            // Star-upgrade entries cover the character-level prompt, materials, coins and the
            // maximum level. The two item-use refusals after them restrict the target to other
            // players and the location to normal maps.
            errorDescErrorCode_CHS.Add(ErrorCode.BagEquipStarLvNotOverPlayer, new Desc("请提升角色等级", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.BagEquipStarMaterialNotEnougth, new Desc("装备冲星材料不够", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.BagEquipStarCoinNotEnougth, new Desc("装备冲星金钱不够", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.BagEquipStarMaxLevel, new Desc("装备冲星已满级", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.BagUseItemButErrorTarget, new Desc("使用失败，使用目标只能为其他玩家", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.BagUseItemOnlyNormalMap, new Desc("使用失败，只能在普通地图使用", string.Empty, DescType.Tips));
            // The kill-value item refusal writes the zero into its text: the current kill value is
            // 0, so using it again is unnecessary. No argument is passed.
            errorDescErrorCode_CHS.Add(ErrorCode.BagUseItemKvFailed, new Desc("当前杀戮值为0不需要再使用！", string.Empty, DescType.Tips));
            // The fashion-price expiry asks for a retry. The two grow-up pack entries that follow
            // confirm opening and refuse repeating the operation.
            errorDescErrorCode_CHS.Add(ErrorCode.FashionPriceExpire, new Desc("当前时装价格已经过期，请重试", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.BuyItem4GrowUpOK, new Desc("成功开启成长礼包", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.BuyItem4GrowUpNot, new Desc("已经开启过成长礼包，不能重复操作", string.Empty, DescType.Tips));
            // Pet entries run from here to the mount-expiry notice. They cover battle state,
            // cooldowns, skill types and recasting, star upgrades, equipment strengthening,
            // naming, summon and assist states, rebirth, attributes and mounts. All of them are
            // argument-free and flagged Tips.
            errorDescErrorCode_CHS.Add(ErrorCode.PetHasBattle, new Desc("宠物已出战", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.PetHasNotCD, new Desc("宠物冷却时间未到", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.PetSkillTypeError, new Desc("宠物技能类型错误", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.PetSkillUnLock, new Desc("宠物技能未解锁", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.PetSkillCastCoinNotEnough, new Desc("宠物技能洗炼金币不足", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.PetSkillCastMaterialNotEnough, new Desc("宠物技能洗炼材料不足", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.PetSkillCastError, new Desc("宠物技能洗炼错误", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.PetSkillReplaceError, new Desc("宠物技能替换错误", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.PetNotExistError, new Desc("宠物不存在", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.PetUpStarCoinNotEnough, new Desc("宠物升星金币不足", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.PetUpStarMaterialNotEnough, new Desc("宠物升级材料不足", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.PetUpStarError, new Desc("宠物升星错误", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.PetHasExistError, new Desc("宠物已经存在", string.Empty, DescType.Tips));
            // Mount entries interleave with pet entries. They cover a missing mount, combat state,
            // sleep, switching in combat, an unsummoned pet, already being mounted and expiry.
            errorDescErrorCode_CHS.Add(ErrorCode.PetMountNotExist, new Desc("坐骑不存在", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.PetMountHasBattle, new Desc("战斗状态中,不能上坐骑", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.PetMountHasSleep, new Desc("骑宠正在休眠状态", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.PetMountNotSwitch, new Desc("战斗状态中,不能切换骑宠", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.PetUpStarMaxLevel, new Desc("宠物升星最大等级", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.PetEquipStrNotExist, new Desc("宠物装备强化不存在", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.PetEquipStrMaterialNotEnough, new Desc("宠物装备强化材料不足", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.PetEquipStrMaxLv, new Desc("宠物强化装备最大等级", string.Empty, DescType.Tips));
            // The four naming refusals separate a duplicate name, invalid characters, too short
            // and too long. PetNameMaterialNotEnough further down adds the cost of renaming.
            errorDescErrorCode_CHS.Add(ErrorCode.PetNameIsName, new Desc("宠物名字重复", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.PetNameIsNotValidate, new Desc("宠物名字包含非法字符", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.PetNameLenNotEnough, new Desc("宠物名字长度不够", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.PetNameLenOutMax, new Desc("宠物名字超过最大长度", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.PetHasShow, new Desc("宠物已召唤", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.PetHasHide, new Desc("宠物已收回", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.PetMountHasNotShow, new Desc("宠物未召唤,不能上坐骑", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.PetMountHasAssistBattle, new Desc("宠物已助战", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.PetMountHasCancelAssistBattle, new Desc("宠物已取消助战", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.PetNameMaterialNotEnough, new Desc("宠物改名材料不足", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.PetAssistBattleMax, new Desc("宠物助战最大个数", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.PetRawMaterialNotEnough, new Desc("宠物转生材料不足", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.PetRawMaxLevel, new Desc("宠物转生最大等级", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.PetAttaMaterialNotEnough, new Desc("宠物属性提升材料不够", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.PetAttaNotAdd, new Desc("请先提升宠物属性", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.PetAttaCoinNotEnough, new Desc("宠物属性提升金币不够", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.PetMountHasOnMount, new Desc("已经上坐骑,不能再上坐骑", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.PetMountHasExpress, new Desc("坐骑已经过期", string.Empty, DescType.Tips));
            // Dungeon entries cover player and team-member levels, the leader not having started,
            // count limits, missing task or item prerequisites, resetting and a wrong state for
            // entry.
            errorDescErrorCode_CHS.Add(ErrorCode.CopyMapLevelLimit, new Desc("进入副本等级不足，请先提升等级吧", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.CopyMapTeamMemberLevelLimit, new Desc("进入副本队员等级限制", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.CopyMapLeaderNotStart, new Desc("队长还没有开启该副本", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.CopyMapCountLimit, new Desc("进入副本次数限制", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.CopyMapNoTaskCond, new Desc("进入副本没前置任务", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.CopyMapNoItemCond, new Desc("进入副本没所需道具", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.CopyMapInCopyMapReset, new Desc("在副本中不能重置副本", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.CopyMapNotFound, new Desc("没有找到相应副本", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.CopyMapResetSuccess, new Desc("副本重置成功", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.CopyMapResetFailed, new Desc("副本重置失败", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.CopyMapStatusError, new Desc("当前状态不能进入位面或者副本", string.Empty, DescType.Tips));
            // The progress notice takes "u,u": {0} is the total number of stages and {1} the stage
            // just completed. With 4 and 2, the text reads 总共有4个进度，成功完成第2进度.
            errorDescErrorCode_CHS.Add(ErrorCode.CopyMapScheduleComplete, new Desc(" 总共有{0}个进度，成功完成第{1}进度", "u,u", DescType.Tips));
            // Rift entries cover plane entry failures, the leader on another map line, already
            // being in a plane, a non-rift map, level and leadership.
            errorDescErrorCode_CHS.Add(ErrorCode.EnterRiftBitPlaneFailed, new Desc("进入时空裂痕位面失败", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.EnterRiftNotFoundTeamLeader, new Desc("和队长不在同一个地图线中，进入时空裂痕失败", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.EnterRiftAlreadyBitMap, new Desc("已经在位面中了，不能再进入其它位面", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.EnterRiftNotRiftMap, new Desc("不是时空裂痕的地图", string.Empty, DescType.Tips));
            // The rift level requirement arrives through one "u". With 40, the text reads
            // 需要等级达到40级.
            errorDescErrorCode_CHS.Add(ErrorCode.EnterRiftLevelNotEnough, new Desc(" 该时空裂痕需要等级达到{0}级才能进入", "u", DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.EnterRiftYouNotLeader, new Desc("你不是队长，不能开启时空裂痕", string.Empty, DescType.Tips));
            // The death allowance takes one "u". With 2, the text warns that two more deaths end
            // the challenge.
            errorDescErrorCode_CHS.Add(ErrorCode.CanDieCount, new Desc(" 再死{0}次，本次挑战将会失败", "u", DescType.Tips));
            // The repair-progress notice takes "u,u": total rifts, then repaired. With 6 and 3, it
            // reads 总裂痕 6 个，当前已修复 3 个.
            errorDescErrorCode_CHS.Add(ErrorCode.RiftCollectTips, new Desc(" 总裂痕 {0} 个，当前已修复 {1} 个", "u,u", DescType.Tips));
            // The re-entry wait puts its seconds first, through one "u". The two completion
            // notices that follow have fixed texts.
            errorDescErrorCode_CHS.Add(ErrorCode.EnterRiftIntervalTime, new Desc(" {0}秒后，才能再次进入裂痕", "u", DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.RiftKillMonsterComplete, new Desc("消灭裂痕守卫怪完成裂痕修复", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.RiftCollectItemComplete, new Desc("采集裂痕碎片完成裂痕修复", string.Empty, DescType.Tips));
            // Battlefield activity entries cover sign-up, not started, level, announcements for
            // the start and end, kill streaks, the no-team rule, boss rewards, honor gains and the
            // honor cap.
            errorDescErrorCode_CHS.Add(ErrorCode.ActivityHDApplyAlready, new Desc("已经报名战场，不可重复报名", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.ActivityHDApplySuccess, new Desc("报名战场成功", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.ActivityHDNotStart, new Desc("战场活动未开启", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.ActivityHDLevelNotEnough, new Desc("等级不满足战场需求", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.ActivityHDWillStart, new Desc("战场即将开启，谁又能成为天下王者，让我们拭目以待吧！", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.ActivityHDAlreadyStart, new Desc("群雄逐鹿，剑指天下，战场现今开启，勇士们为了荣誉而战吧！", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.ActivityHDAlreadyEnd, new Desc("战场报名已关闭！期待下次开启！", string.Empty, DescType.Tips));
            // The three kill-streak announcements each take "s,u" (player name, then streak count)
            // and escalate their wording. With P and 10, the first reads 玩家 P 勇冠三军，已经连续杀戮 10 人.
            errorDescErrorCode_CHS.Add(ErrorCode.ActivityHDLXKillPlayer1, new Desc("玩家 {0} 勇冠三军，已经连续杀戮 {1} 人！！！", "s,u", DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.ActivityHDLXKillPlayer2, new Desc("玩家 {0} 势不可挡，已经连续杀戮 {1} 人！！！", "s,u", DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.ActivityHDLXKillPlayer3, new Desc("玩家 {0} 已经天下无敌，连续杀戮数已达 {1} 人！！！", "s,u", DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.ActivityHDMapNotTeam, new Desc("活动地图中，不允许组队", string.Empty, DescType.Tips));
            // The boss-damage reward names the top player through one "s". The honor gain on the
            // next line reports its amount through one "u".
            errorDescErrorCode_CHS.Add(ErrorCode.ActivityHDKillBossRewardID, new Desc("恭喜玩家 {0} 给魔王造成的伤害总值最高，终级奖励属于他！", "s", DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.ActivityHDGetHonorNumber, new Desc("获得 {0} 点荣誉", "u", DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.ActivityHDEnterBattleFailed, new Desc("不能从副本或者位面中进入战场", string.Empty, DescType.Tips));
            // EnterCopyMapReputationNotJiShu is a notice of a VIP benefit rather than a refusal.
            // Its text concerns dungeon counts even though it sits in the battlefield group.
            errorDescErrorCode_CHS.Add(ErrorCode.EnterCopyMapReputationNotJiShu, new Desc("爵位福利:本次开启的副本不计入每日次数限制", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.ActivityHDBattleEnd, new Desc("本次战场即将结束，谢谢你的参与", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.ActivityHDBattleGetHonorMax, new Desc("你本日通过战场获得的荣誉已达上限，不能再继续获得", string.Empty, DescType.Tips));
            // The city-siege count takes three "u" letters: wave number, monsters killed, and a
            // third value in brackets. Filled with 2, 15 and 20, it reads 第 2 波进攻怪物已击杀 15(20).
            errorDescErrorCode_CHS.Add(ErrorCode.ActivityCityMonsterKillMonsterNumber, new Desc("第 {0} 波进攻怪物已击杀 {1}({2})", "u,u,u", DescType.Tips));
            // The next-wave countdown takes one "u" for seconds. The treasure refusals after it
            // cover a daily pickup and a minimum level, the latter also through "u".
            errorDescErrorCode_CHS.Add(ErrorCode.ActivityCityMonsterNextFresh, new Desc("下一波进攻将在 {0} 秒后到来", "u", DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.ActivityCityMonsterAlreadyCollect, new Desc("您今天已经拾取过该宝藏，给其他小伙伴留一些吧！", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.ActivityCityMonsterCollectLevelLower, new Desc("等级低于 {0} 级玩家无法拾取宝藏，请加油升级吧！", "u", DescType.Tips));
            // The final-boss notice for the city siege is fixed text with no argument. It is
            // flagged Tips like the rest of this group.
            errorDescErrorCode_CHS.Add(ErrorCode.ActivityCityMonsterFreshBoss, new Desc("最终首领已出现在碧空城", string.Empty, DescType.Tips));
            // The dungeon cap, the rift daily cap and the continue-dungeon entries follow. The
            // continue option is leader-only and has a separate failure code.
            errorDescErrorCode_CHS.Add(ErrorCode.CopyMapMaxNum, new Desc("副本人数已达上限", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.EnterRiftAlreadyMaxTimes, new Desc("今日进入时空裂痕次数已达上限", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.GoonCopyMap_MustBeLeader, new Desc("只有队长才能选择继续刷本", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.GoonCopyMap_Failed, new Desc("选择继续刷本失败", string.Empty, DescType.Tips));
            // Cancelling a battlefield sign-up has a failure and a success code, each with fixed
            // text.
            errorDescErrorCode_CHS.Add(ErrorCode.CancelHDBattleApply_Failed, new Desc("退出报名战场失败", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.CancelHDBattleApply_Success, new Desc("退出报名战场成功", string.Empty, DescType.Tips));
            // King-battle entries cover no current king, a closed event, a full map and worship
            // limits. Worship success and self-worship appear a few lines later, after the
            // exchange entries.
            errorDescErrorCode_CHS.Add(ErrorCode.KingBattleNoKing, new Desc("目前没有王者", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.KingBattleNotStart, new Desc("活动已经关闭！期待下次开启！", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.KingBattleNotHaveQuota, new Desc("地图人数已满，请稍候再试", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.KingGiveFlowerDeny, new Desc("今天已经膜拜了王者，请明天再来", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.KingGiveFlowerFail, new Desc("对王者点赞失败，请过会再试", string.Empty, DescType.Tips));
            // The exchange-activity refusals cover the count cap, the time window, an unknown
            // exchange number and missing items. All four are argument-free.
            errorDescErrorCode_CHS.Add(ErrorCode.ActExchange_OutOfCount, new Desc("已达到最大兑换次数", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.ActExchange_OutOfTime, new Desc("不在兑换活动时间", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.ActExchange_No_Cfg, new Desc("错误的兑换号", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.ActExchange_ItemNotEnough, new Desc("需要的道具不足", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.KingGiveFlowerSucc, new Desc("您膜拜了大神获得了大神的祝福", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.KingGiveFlowerDeny4self, new Desc("王者不能膜拜自己", string.Empty, DescType.Tips));
            // The solo-dungeon notice asks the player to leave the team first. It comes right
            // before the task group.
            errorDescErrorCode_CHS.Add(ErrorCode.CopyMap_OnePlayer_LeaveTeam, new Desc("请退队挑战单人本", string.Empty, DescType.Tips));
            // Task entries cover the accept cap, unknown tasks, already accepted, level, career,
            // already completed, not accepted, unmet conditions and accept, update or submit
            // failures.
            errorDescErrorCode_CHS.Add(ErrorCode.TaskFailed_IsMax, new Desc("可接任务达到最大上限", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.TaskFailed_IsNotExit, new Desc("任务不存在", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.TaskFailed_IsExit, new Desc("已经接取过任务", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.TaskFailed_Level, new Desc("玩家未达到接取任务的等级", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.TaskFailed_Job, new Desc("玩家职业未满足", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.TaskFailed_Completed, new Desc("已经完成过", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.TaskFailed_NotAccept, new Desc("未接取该任务", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.TaskFailed_NotCondition, new Desc("未达到完成条件", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.TaskFailed_AcceptFail, new Desc("接收任务失败", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.TaskFailed_UpdateFail, new Desc("更新任务失败", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.TaskFailed_SubmitFail, new Desc("提交任务失败", string.Empty, DescType.Tips));
            // The two settings-save results sit in the middle of the task group.
            // TaskFailed_LoopTaskFail after them covers the loop-task accept count.
            errorDescErrorCode_CHS.Add(ErrorCode.SettingSaveOk, new Desc("保存成功", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.SettingSaveError, new Desc("保存失败", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.TaskFailed_LoopTaskFail, new Desc("环任务接取次数不足", string.Empty, DescType.Tips));
            // Activation-code entries give one success and seven failure causes: input too fast,
            // already used, same batch used, expired, wrong server, exception and not found.
            errorDescErrorCode_CHS.Add(ErrorCode.ActiveCode_Succ, new Desc("激活码领取成功", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.ActiveCode_Fail_TooFast, new Desc("激活码输入过快", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.ActiveCode_Fail_Used, new Desc("该激活码已经使用过了", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.ActiveCode_Fail_BatchUsed, new Desc("同批次的激活码已经领取过了", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.ActiveCode_Fail_TimeOut, new Desc("激活码已经过期", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.ActiveCode_Fail_ServerID, new Desc("激活码不能在本服使用", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.ActiveCode_Fail_Exception, new Desc("激活码领取异常错误", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.ActiveCode_Fail_NotExist, new Desc("该激活码不存在", string.Empty, DescType.Tips));
            // Awaken-card entries cover career mismatches, fragment and coin shortfalls for
            // activation and upgrade, wrong fragments, the maximum level and inactive cards.
            errorDescErrorCode_CHS.Add(ErrorCode.AwakenCardClass_Error, new Desc("觉醒卡牌职业错误", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.AwakenActiveCard_Enough, new Desc("觉醒卡牌激活碎片不够", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.AwakenUpCard_Enough, new Desc("觉醒卡牌升级碎片不够", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.AwakenUpCardCoin_Enough, new Desc("觉醒卡牌升级金币不够", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.AwakenUpCard_Error, new Desc("觉醒卡牌升级碎片错误", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.AwakenUpCard_Max, new Desc("觉醒卡牌已经最大等级", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.AwakenCardNotActive, new Desc("觉醒卡牌还未激活", string.Empty, DescType.Tips));
            // The three sign-in results cover success, already signed and not yet signable.
            // MiscSysHasNotSign further down carries similar "already signed" wording under a
            // different code.
            errorDescErrorCode_CHS.Add(ErrorCode.SignIn_Succ, new Desc("签到成功", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.SignIn_Have_Signed, new Desc("已经签过了", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.SignIn_Can_Not_Signed, new Desc("还不能签", string.Empty, DescType.Tips));
            // Phone-binding entries cover platform and general failures, a number bound elsewhere,
            // a mismatched number, a role already bound, a reward already claimed, not bound, and
            // success.
            errorDescErrorCode_CHS.Add(ErrorCode.BindPhone_Selrifen_Error, new Desc("平台绑定失败", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.BindPhone_Failed, new Desc("绑定失败", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.BindPhone_Number_Has_Bind, new Desc("手机号码已绑定其他账户", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.BindPhone_Number_Is_Different, new Desc("账户绑定的号码与输入不一致", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.BindPhone_Role_Has_Bind, new Desc("角色已经绑定了手机号", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.BindPhone_Has_Get_Award, new Desc("角色已经领取了奖励", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.BindPhone_Not_Bind, new Desc("账号还没绑定手机号", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.BindPhone_Bind_Success, new Desc("绑定成功", string.Empty, DescType.Tips));
            // Mall entries cover success, a full bag, diamond, points and item shortfalls, a
            // delisted item, the purchase range, general failure and bound diamonds.
            errorDescErrorCode_CHS.Add(ErrorCode.MallBuy_Succ, new Desc("购买成功", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.MallBuy_Bag_Full, new Desc("背包已满,请先整理背包", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.MallBuy_Diamond_Not_Enough, new Desc("钻石不足", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.MallBuy_Integral_Not_Enough, new Desc("积分不足", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.MallBuy_Item_Not_Enough, new Desc("道具不足", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.MallBuy_Delay, new Desc("道具已下架", string.Empty, DescType.Tips));
            // The purchase range 1-999 is written into the text and not passed as arguments, so
            // the entry's list stays string.Empty.
            errorDescErrorCode_CHS.Add(ErrorCode.MallBuy_Error_Num, new Desc("购买失败，购买范围在1-999", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.MallBuy_failed, new Desc("购买失败", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.MallBuy_BindDiamond_Not_Enough, new Desc("绑定钻石不足", string.Empty, DescType.Tips));
            // Mystery-shop entries cover an expired list, purchase results, sell-outs and manual
            // refresh. Only the purchase success names the item, through one "s".
            errorDescErrorCode_CHS.Add(ErrorCode.MysteriousShop_ItemOutOfDate, new Desc("当前商品列表已经过期", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.MysteriousShop_BuySuccess, new Desc("购买 {0} 成功", "s", DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.MysteriousShop_BuyFailed, new Desc("购买失败", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.MysteriousShop_NoMore, new Desc("该物品已售罄", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.MysteriousShop_FreshSuccess, new Desc("手动刷新神秘商店成功", string.Empty, DescType.Tips));
            // Sparring entries cover level, cooldown, a dead or missing opponent, map rules, plane
            // entry, refusal, both players' states, blacklists and kill value, along with three
            // result broadcasts.
            errorDescErrorCode_CHS.Add(ErrorCode.BattleLearnErrorLv, new Desc("玩家等级不够", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.BattleLearnErrorCd, new Desc("冷却时间未到", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.BattleLearnErrorDead, new Desc("切磋玩家已死亡", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.BattleLearnErrorExist, new Desc("切磋玩家不存在", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.BattleLearnErrorMap, new Desc("地图不能切磋", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.BattleLearnErrorMapDiff, new Desc("切磋对象与自己地图不一致", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.BattleLearnErrorEnterBitMap, new Desc("进入切磋位面失败", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.BattleLearnErrorRefuse, new Desc("对方拒绝切磋", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.BattleLearnErrorSelfStatus, new Desc("自己正在切磋", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.BattleLearnErrorTargetStatus, new Desc("对方正在切磋", string.Empty, DescType.Tips));
            // The three sparring results are the first Chat-flagged entries in the method. Each
            // takes "s,s" for the two players. With A and B, the draw reads " A 与 B 切磋超时, 未分胜负".
            errorDescErrorCode_CHS.Add(ErrorCode.BattleLearnFailure, new Desc(" {0} 挑战 {1} 失败, 被打得落花流水,鼻青脸肿", "s,s", DescType.Chat));
            errorDescErrorCode_CHS.Add(ErrorCode.BattleLearnWin, new Desc(" {0} 挑战 {1} 成功, 小样,打你不费吹灰之力", "s,s", DescType.Chat));
            errorDescErrorCode_CHS.Add(ErrorCode.BattleLearnDraw, new Desc(" {0} 与 {1} 切磋超时, 未分胜负", "s,s", DescType.Chat));
            // This sent-request text repeats TeamRequestSendOut's wording. The blacklist pair
            // after it separates the target being on your list from you being on theirs.
            errorDescErrorCode_CHS.Add(ErrorCode.BattleLearnSendOut, new Desc("请求已发出，等待对方确认", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.BattleLearnErrorTargetInBlack, new Desc("对方在你黑名单里面", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.BattleLearnErrorSelfInBlack, new Desc("你在对方黑名单里面", string.Empty, DescType.Tips));
            // The kill-value increase reports its amount through one "u". The penalty notice that
            // follows has fixed text.
            errorDescErrorCode_CHS.Add(ErrorCode.BattleLearnKillValue, new Desc("你杀戮值增加 {0}", "u", DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.BattleLearnKillBuff, new Desc("戮值过多,增加天谴惩罚Buff,年轻人小心咯！我真没吓唬你！", string.Empty, DescType.Tips));
            // The treasure entries cover distance, wrong item and success. All three are
            // argument-free.
            errorDescErrorCode_CHS.Add(ErrorCode.Treasure_Not_Right_Pos, new Desc("离藏宝位置太远了", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.Treasure_Not_Treasure_Map, new Desc("该物品不是藏宝图", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.Treasure_Dig_Success, new Desc("挖宝成功", string.Empty, DescType.Tips));
            // Lucky-coin entries cover friendship on both sides, blacklists on both sides, a daily
            // repeat, offline friends, a recipient's daily cap, success, running out, draw
            // results, claimed rewards, level gates and one-key gifting.
            errorDescErrorCode_CHS.Add(ErrorCode.LuckyCoin_Not_Your_Friend, new Desc("赠送失败，对方还不是你的好友", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.LuckyCoin_Is_In_Your_BL, new Desc("赠送失败，对方以被你加入黑名单", string.Empty, DescType.Tips));
            // LuckyCoin_Your_In_BL and LuckyCoin_You_Are_In_BL further down hold identical texts.
            // They are two codes with two independent entries.
            errorDescErrorCode_CHS.Add(ErrorCode.LuckyCoin_Your_In_BL, new Desc("赠送失败，你已经被对方列入黑名单", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.LuckyCoin_Already_Give, new Desc("赠送失败，今天你已经送过此好友啦~", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.LuckyCoin_Friend_OffLine, new Desc("赠送失败，好友不在线或跨服中", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.LuckyCoin_Friend_Coin_Full, new Desc("赠送失败，对方今日幸运币已收集满，不能再获得幸运币啦！", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.LuckyCoin_Give_Success, new Desc("赠送成功，你赠送了对方一枚幸运币", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.LuckyCoin_Is_Use_Up, new Desc("抽奖失败，幸运币用完啦！", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.LuckyCoin_You_Are_In_BL, new Desc("赠送失败，你已经被对方列入黑名单", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.LuckyCoin_You_Are_Not_Friend, new Desc("赠送失败，对方还没有加你为好友", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.LuckyCoin_Not_Lucky, new Desc("很遗憾你没有中奖，感谢参与~", string.Empty, DescType.Tips));
            // The received-coin notice puts the giver's name inside angle brackets through one
            // "s". With Y, it reads 你获得了<Y>赠送的幸运币.
            errorDescErrorCode_CHS.Add(ErrorCode.LuckyCoin_You_Gain_Coin, new Desc("啦啦啦~你获得了<{0}>赠送的幸运币", "s", DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.LuckyCoin_Lucky, new Desc("中奖啦！中奖啦！中奖啦！", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.LuckyCoin_Award_Gain_Already, new Desc("奖励已经领取", string.Empty, DescType.Tips));
            // The level 20 gate is written into both this text and the friend variant below, for
            // the player and the friend respectively. Neither takes it as an argument.
            errorDescErrorCode_CHS.Add(ErrorCode.LuckyCoin_NotOpen, new Desc("赠送失败，您等级不足20级，试试手气福利还未开启", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.LuckyCoin_FriendNotOpen, new Desc("赠送失败，好友的等级不足20级，试试手气福利还未开启", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.LuckyCoin_OneKeyGiveLuckySuccess, new Desc("成功一键赠送当前所有在线好友幸运币！", string.Empty, DescType.Tips));
            // Personality entries cover tag limits, empty tags, daily impression and praise
            // limits, full impressions, successes, friendship requirements, new-impression notices
            // and reports.
            errorDescErrorCode_CHS.Add(ErrorCode.Personality_MaxTags, new Desc("您的标签数已达上限", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.Personality_Tag_Empty, new Desc("标签为空", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.Personality_Today_Already_Add_Impress, new Desc("今天已经给这个好友添加过印象了", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.Personality_Impress_Full, new Desc("好友的印象已满", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.Personality_Today_Already_Add_Praise, new Desc("今天已经对该玩家点过赞了", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.Personality_Praise_Success, new Desc("点赞成功", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.Personality_AddImpress_Success, new Desc("添加印象成功", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.Personality_AddExtenInfo_Success, new Desc("添加基本信息成功", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.Personality_You_Are_Not_His_Friend, new Desc("该玩家还没加你为好友", string.Empty, DescType.Tips));
            // The new-impression notice names the giver in angle brackets through one "s". It is
            // the only entry in this group that takes an argument.
            errorDescErrorCode_CHS.Add(ErrorCode.Personality_Gain_New_Impression, new Desc("<{0}>给你添加了新的印象，快去看看吧！", "s", DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.Personality_Not_Friend, new Desc("你还没有加该玩家为好友哦！", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.Personality_Report_Success, new Desc("举报成功！", string.Empty, DescType.Tips));
            // The once-a-day report limit is stated in fixed text. The empty-impression refusal
            // after it closes the personality group.
            errorDescErrorCode_CHS.Add(ErrorCode.Personality_Today_Already_Reported, new Desc("一天只能举报同一玩家一次", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.Personality_Impression_Empty, new Desc("印象不能为空", string.Empty, DescType.Tips));
            // Guild-dungeon entries cover open and close notices, not open, activation and entry
            // failures, the leader-only rule, cooldown and already active.
            errorDescErrorCode_CHS.Add(ErrorCode.GuildCopy_Open, new Desc("军团副本开启啦，快去战斗吧，少年！", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.GuildCopy_Close, new Desc("军团副本已经结束了", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.GuildCopy_Not_Open, new Desc("军团副本还没开启", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.GuildCopy_Active_Failed, new Desc("激活军团副本失败", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.GuildCopy_Enter_Failed, new Desc("进入军团副本失败", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.GuildCopy_GuildLevel_limited, new Desc("只有军团长才能开启军团多人副本", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.GuildCopy_CD, new Desc("军团多人副本CD中", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.GuildCopy_Already_Active, new Desc("军团副本开启状态下不能再次开启", string.Empty, DescType.Tips));
            // Recharge entries pass the order number as "s". The first takes only the order
            // number, while the other two take "s,s": first a failure detail inside the brackets,
            // then the order number.
            errorDescErrorCode_CHS.Add(ErrorCode.RechargeCheckFailCode, new Desc("充值验证操作失败，订单号{0}", "s", DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.RechargeCheckCode, new Desc("充值状态验证：失败【{0}】，订单号{1}", "s,s", DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.RechargeDealCode, new Desc("充值处理：失败【{0}】，订单号{1}", "s,s", DescType.Tips));
            // The two achievement entries begin with a literal percent sign and declare no
            // arguments. The character is stored as part of the text.
            errorDescErrorCode_CHS.Add(ErrorCode.AchieveErrorNotExist, new Desc("%当前成就不存在", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.AchieveErrorNotComplete, new Desc("%未完成条件,不能领取成就值", string.Empty, DescType.Tips));
            // The VIP entries separate too low a rank from a benefit already claimed. The
            // rank-reward entries after them cover no reward, failure, cooldown and success.
            errorDescErrorCode_CHS.Add(ErrorCode.VipLevelLimit, new Desc("爵位等级不足", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.VipRewardHaveGet, new Desc("已领取过该福利", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.GetRankRewardFailedNotItem, new Desc("领取失败，您当前没有奖励可领", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.GetRankRewardFailed, new Desc("领取失败", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.GetRankRewardFailedCDTime, new Desc("领取冷却时间内，请稍候再试", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.GetRankRewardSuccess, new Desc("领取奖励成功", string.Empty, DescType.Tips));
            // Soul-companion entries cover creating, kicking, leaving, dissolving, invite
            // responses, joining, membership checks for the companion dungeon, invite failures and
            // summoning.
            errorDescErrorCode_CHS.Add(ErrorCode.CreateCompanionSuccess, new Desc("创建灵魂伙伴队伍成功", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.CreateCompanionFailed, new Desc("创建灵魂伙伴队伍失败", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.KickCompanionMemberFailed, new Desc("驱逐队员失败", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.ExitCompanionUnKnowError, new Desc("灵魂伙伴退出时未知错误", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.ExitCompanionSuccess, new Desc("退出灵魂伙伴队伍成功", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.ExitCompanionFailed, new Desc("退出灵魂伙伴队伍失败", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.ExitAllCompanionSuccess, new Desc("解散灵魂伙伴队伍成功", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.ExitAllCompanionFailed, new Desc("解散灵魂伙伴队伍失败", string.Empty, DescType.Tips));
            // The four invite-status entries here each name the other player through one "s" at
            // the start of the text, with no leading space.
            errorDescErrorCode_CHS.Add(ErrorCode.InviteFriendFailed, new Desc("{0} 已拥有一个灵魂伙伴队伍", "s", DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.TargetInKaoLuJoinYouCompanion, new Desc("{0} 正在考虑是否加入灵魂伙伴队伍", "s", DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.TargetAgreeYouInvite, new Desc("{0} 接受了你的灵魂伙伴队伍邀请", "s", DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.TargetRefuseYouInvite, new Desc("{0} 拒绝了你的灵魂伙伴队伍邀请", "s", DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.JoinCompanionSuccess, new Desc("加入成功", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.JoinCompanionFailed, new Desc("加入失败", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.JSCompanionTips, new Desc("灵魂伙伴队伍已解散", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.YouBeExitCompanion, new Desc("你被驱逐出灵魂伙伴队伍", string.Empty, DescType.Tips));
            // The companion-dungeon refusals check membership, member count, that all members
            // share one companion team, that the team leader is the companion leader, and being in
            // a team.
            errorDescErrorCode_CHS.Add(ErrorCode.CompanionCopyMapNotMember, new Desc("你不是灵魂队伍成员，进入失败", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.CompanionCopyMapNotMemberNumber, new Desc("你所在的队伍成员数量不满足灵魂副本进入条件", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.CompanionCopyMapNotMemberOne, new Desc("你所在的队伍成员不是同一个灵魂队伍成员", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.CompanionCopyMapNotLeader, new Desc("你所在的队伍队长不是灵魂队伍的队长", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.CompanionCopyMapInTeam, new Desc("必须是队伍才能进入灵魂副本", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.CompanionInivteFriendOffline, new Desc("目标好友当前不在线或跨服中，邀请失败", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.CompanionInivteFriendInBlack, new Desc("你在对方黑名单中，邀请失败", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.CompanionInivteFriendSelfState, new Desc("您尚未建立灵魂伙伴队伍，无法邀请", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.Target_JoinCompanionFailed, new Desc("{0} 加入灵魂伙伴队伍失败", "s", DescType.Tips));
            // The level refusal takes "s,u": the player's name and the required level. With Z and
            // 30, it reads Z 等级不足 30，加入灵魂伙伴队伍失败.
            errorDescErrorCode_CHS.Add(ErrorCode.InviteFriendEnterCompanionFailedLvl, new Desc("{0} 等级不足 {1}，加入灵魂伙伴队伍失败", "s,u", DescType.Tips));
            // The summon-support entries report offline partners, arrivals and busy partners. The
            // arrival and busy texts name the partner through "s".
            errorDescErrorCode_CHS.Add(ErrorCode.CompanionToFriend, new Desc("传送失败，伙伴当前不在线或跨服中", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.CompanionIscomming, new Desc("{0}已接收请求，正在前往途中", "s", DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.CompanionIsNotcomming, new Desc("{0}正在忙碌，暂未赶来", "s", DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.CompanionInvited, new Desc("已向在线灵魂伙伴发出支援消息", string.Empty, DescType.Tips));
            // Three normal-map rules separate starting a summon, the destination, and the place
            // being left. A fourth, near the end of the group, names a partner who is elsewhere,
            // through "s".
            errorDescErrorCode_CHS.Add(ErrorCode.CompanionCantInviteNotNormalMap, new Desc("非普通地图不能发起召唤", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.CompanionCantTransferToNotNormalMap, new Desc("目的地不是普通地图，不能进入", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.CompanionCantTransferFromNotNormalMap, new Desc("不在普通地图，不能传送", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.CompanionCantCommingFromNotNormalMap, new Desc("{0}不在普通地图，暂未赶来", "s", DescType.Tips));
            // The PK-mode refusals separate peaceful maps, activity maps and night protection.
            // Each cause has its own code and fixed text.
            errorDescErrorCode_CHS.Add(ErrorCode.KillModePeaceMap, new Desc("和平地图不能切换PK状态", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.KillModeActivityMap, new Desc("活动地图不能切换PK状态", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.KillModeNightProtect, new Desc("夜间保护模式不能切换PK状态", string.Empty, DescType.Tips));
            // Talent entries cover the maximum level, the experience shortfall, a max-level
            // requirement, and success and failure of levelling up.
            errorDescErrorCode_CHS.Add(ErrorCode.TalentLevelMax, new Desc("天赋已升至满级", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.TalentNeedExpNotEnough, new Desc("升级天赋的经验不足", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.TalentLevelIsNotMax, new Desc("满级才能提升天赋PK状态", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.TalentLevelUpSuccess, new Desc("天赋升级成功", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.TalentLevelUpFailed, new Desc("天赋升级失败", string.Empty, DescType.Tips));
            // The warrior-trial bag check writes its threshold of five slots into the text. The
            // remaining trial entries report sweep limits, results, a timeout and level.
            errorDescErrorCode_CHS.Add(ErrorCode.WarriorTrialBagIsAmostFull, new Desc("背包格子小于五个，请清理背包再扫荡", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.WarriorTrialCanOnlySweepPass, new Desc("已扫荡到最高可扫荡关卡！", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.WarriorTrialSuccess, new Desc("挑战成功,请再接再厉", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.WarriorTrialPlayerDead, new Desc("挑战失败，请继续提升自己的实力吧", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.WarriorTrialTimeOut, new Desc("挑战时间到，挑战失败", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.WarriorTrialMaxMission, new Desc("你已经登峰造极啦", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.WarriorTrialSweepSuccess, new Desc("扫荡成功", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.WarriorTrialSweepFailed, new Desc("扫荡失败", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.WarriorTrialFailed, new Desc("挑战失败", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.WarriorTrialLevelLimited, new Desc("等级不足", string.Empty, DescType.Tips));
            // Ladder entries cover a forbidden target, a challenge sent, being challenged or busy,
            // daily challenge and worship counts, worship results, the start countdown and
            // self-worship.
            errorDescErrorCode_CHS.Add(ErrorCode.Ladder1v1_CanntChallengeMonster, new Desc("不能反击占榜首领", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.Ladder1v1_ChallengeSuccess, new Desc("向 {0} 发起挑战成功，请等待分配比赛场地！", "s", DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.Ladder1v1_YourAlreadyChall, new Desc("你已经被其它人挑战了", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.Ladder1v1_TargetAlreadyChall, new Desc("挑战失败，对方已经在比赛中", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.Ladder1v1_NoChallengeTimes, new Desc("今日挑战次数已经用完", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.Ladder1v1_NoWorShipTimes, new Desc("今日膜拜次数已经用完", string.Empty, DescType.Tips));
            // The worship success takes "s,u": the target's name and the merit gained. With W and
            // 100, it ends 获得功勋: 100.
            errorDescErrorCode_CHS.Add(ErrorCode.Ladder1v1_WorShipSuccess, new Desc("膜拜 {0} 成功，获得功勋: {1}", "s,u", DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.Ladder1v1_WorShipFailed, new Desc("膜拜 {0} 失败", "s", DescType.Tips));
            // The countdown puts its one "u" first, with no leading space. The worship notice
            // after it names the worshipper through "s".
            errorDescErrorCode_CHS.Add(ErrorCode.Ladder1v1_Prepare_StartTime, new Desc("{0} 秒后战斗开始", "u", DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.Ladder1v1_WorShip_To_You, new Desc("{0} 在竞技场中对您进行膜拜", "s", DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.Ladder1v1_WorShipFailed_Self, new Desc("不能膜拜自己", string.Empty, DescType.Tips));
            // Artifact entries cover unlocking, levelling the artifact and levelling its skill,
            // each with success, failure and cost-shortfall codes, plus already unlocked, locked
            // and the two maximum levels.
            errorDescErrorCode_CHS.Add(ErrorCode.GodWeapon_Unlock_Success, new Desc("解锁神器成功", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.GodWeapon_Unlock_failed, new Desc("解锁神器失败", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.GodWeapon_Unlock_Not_Enough_Item, new Desc("解锁神器所需道具不足", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.GodWeapon_Already_Unlock, new Desc("神器已经解锁", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.GodWeapon_LevelUp_Success, new Desc("神器升级成功", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.GodWeapon_LevelUp_Failed, new Desc("神器升级失败", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.GodWeapon_LevelUp_Not_Enough_Cost, new Desc("神器升级所需消耗不足", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.GodWeapon_Is_Lock, new Desc("神器还未解锁", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.GodWeapon_Skill_LevelUp_Success, new Desc("神器技能升级成功", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.GodWeapon_Skill_LevelUp_Failed, new Desc("神器技能升级失败", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.GodWeapon_Skill_LevelUp_Not_Enough_Cost, new Desc("神器技能升级所需消耗不足", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.GodWeapon_Weapon_Level_Max, new Desc("该神器等级已经提升到最高", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.GodWeapon_Skill_Level_Max, new Desc("该神器技能等级已经提升到最高", string.Empty, DescType.Tips));
            // Escort entries cover team requirements, escort and rob passes, daily counts,
            // existing solo or team escorts, allocation waits, activity status, full counts, the
            // leader's start and level.
            errorDescErrorCode_CHS.Add(ErrorCode.Escort_EnterNeedTeam, new Desc("多人护送需要组队才能进入", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.Escort_NoEnoughItem, new Desc("没有足够的护送证", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.Escort_NoEnoughDaily, new Desc("该护送今日次数已经用完", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.Escort_Already_Solo_Escort, new Desc("你当前已经参加了单人护送", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.Escort_Already_Team_Escort, new Desc("你当前已经参加了多人护送", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.Escort_UnKnow_Error, new Desc("参加护送失败", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.Escort_HaveMorePlayer_Team, new Desc("护送人数已经足够", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.Escort_Wait_alloc_escortmap, new Desc("请耐心等待分配护送地图", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.Escort_activity_nostart, new Desc("护送活动未开启", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.Escort_apply_Wait_alloc_escortmap, new Desc("报名成功，请等待分配护送地图", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.Escort_request_rob_failed, new Desc("该护送任务已经结束", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.Escort_HaveMorePlayer_Rob, new Desc("劫掠人数已经足够", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.Escort_NoEnoughRobItem, new Desc("没有足够的劫掠凭证", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.Escort_TeamLeaderOpenTeamEscort, new Desc("请等待队长开启多人护送", string.Empty, DescType.Tips));
            // The escort level gate arrives through one "u". The entry after it warns that a
            // player without rob passes leaves the map after reviving.
            errorDescErrorCode_CHS.Add(ErrorCode.Escort_EnterLevelLimit, new Desc("等级不足 {0} ，进入失败", "u", DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.Escort_NoEnoughRobItemWaitLeaveMap, new Desc("您没有足够的劫掠证，复活成功后将自动传出护送地图", string.Empty, DescType.Tips));
            // Expedition entries cover missing pets, diamond shortfalls, the dungeon not being
            // open, empty or repeated pet placement, stamina, purchase counts, sweep requirements
            // and star rewards.
            errorDescErrorCode_CHS.Add(ErrorCode.PvePet_Not_Exist, new Desc("远征宠物不存在", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.PvePet_Not_Enough_Diamond, new Desc("钻石不足,不够购买远征卷", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.PvePet_Not_Open, new Desc("远征副本未开启", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.PvePet_Not_Battle, new Desc("远征副本没有放置出战宠物", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.PvePet_Not_Phys, new Desc("远征副本体力值不够", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.PvePet_Not_Repeat, new Desc("远征副本放置出战宠物重复", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.PvePet_Not_BattleMonster, new Desc("远征副本没有放置出战怪物", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.PvePet_Not_Purc_Num, new Desc("远征副本购买远征卷次数不足", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.PvePet_Not_Purc_Diamond, new Desc("远征副本购买远征卷钻石不足", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.PvePet_Not_Sweep_Pass, new Desc("远征副本扫荡未通关", string.Empty, DescType.Tips));
            // The three-star sweep requirement is written into this text. The sweep-count and
            // star-reward entries after it are also fixed texts.
            errorDescErrorCode_CHS.Add(ErrorCode.PvePet_Not_Sweep_Score, new Desc("远征副本扫荡未达到3星", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.PvePet_Not_Sweep_Num, new Desc("远征副本扫荡次数不够", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.PvePet_Not_Star, new Desc("远征副本领取奖励星星数量不够", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.PvePet_Purc_Succ, new Desc("远征卷购买成功", string.Empty, DescType.Tips));
            // The thief count puts the number left on the map into {0} with "u". With 3, it reads
            // 当前地图还剩3个盗宝贼.
            errorDescErrorCode_CHS.Add(ErrorCode.Goblin_LeftNum, new Desc("当前地图还剩{0}个盗宝贼，大家赶快去剿灭他们！！", "u", DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.Goblin_AllDead, new Desc("盗宝贼已经被成功剿灭！", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.Goblin_BossDead, new Desc("盗宝贼首领已经被成功剿灭！", string.Empty, DescType.Tips));
            // Divination entries cover the core-card condition, an empty draw, an item gained
            // through "s", and gold and diamond gains through "u".
            errorDescErrorCode_CHS.Add(ErrorCode.LotteryStarCardCondition, new Desc("你当前不满足占卜核心牌的条件", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.LotterySuccessButNoItem, new Desc("悲剧,你本次什么也没有获得！", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.LotterySuccessGetItem, new Desc("占卜成功，获得 {0}", "s", DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.LotteryGetGold, new Desc("获得了 {0} 绑定金币", "u", DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.LotteryGetDiamond, new Desc("获得了 {0} 绑定钻石", "u", DescType.Tips));
            // Dark-land entries cover the entry cooldown, queue state, joining a floor queue,
            // floor limits, bosses, levels, coins, item use, camps and elite-kill counts.
            errorDescErrorCode_CHS.Add(ErrorCode.Darkness_EnterCDTime, new Desc("请求进入黑暗之地CD中，请稍候再试", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.Darkness_WaitAllocInQuenen, new Desc("您已经在排队列表中，请耐心等待系统分配进入", string.Empty, DescType.Tips));
            // The queue join puts the floor number into {0} with "u". With 2, it reads
            // 加入第2层排队列表成功.
            errorDescErrorCode_CHS.Add(ErrorCode.Darkness_JoinSuccess, new Desc("加入第{0}层排队列表成功，请等待系统分配进入", "u", DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.Darkness_MaxFloor, new Desc("当前已经是黑暗之地最大层了", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.Darkness_TargetMapError, new Desc("当前只能进入第{0}层", "u", DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.Darkness_BOSSNotDead, new Desc("请杀死本层BOSS再进入下一层", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.System_Error_Unknow, new Desc("系统错误", string.Empty, DescType.Tips));
            // The activity's weekdays are written into this text, and nothing in the entry derives
            // them from other data. The level gate on the next line does take a "u".
            errorDescErrorCode_CHS.Add(ErrorCode.Darkness_ActivityNoStart, new Desc("势力活动周二、四、六开启", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.Darkness_PlayerLevel_Low, new Desc("等级不足{0} ,不能进入黑暗之地", "u", DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.Darkness_AddPebble_AddMax, new Desc("今日增加黑暗硬币达到上限，增加失败", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.Darkness_NextPlayerMore_Wait, new Desc("下一个场地人数已满，请等待系统分配进入", string.Empty, DescType.Tips));
            // The queue position takes "u,u": floor, then position. With 3 and 7, it reads
            // 您当前位于第3层进入地图的第7位.
            errorDescErrorCode_CHS.Add(ErrorCode.Darkness_Quenen_Sort_MC, new Desc("您当前位于第{0}层进入地图的第{1}位", "u,u", DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.Darkness_Not_UseItem, new Desc("该道具只能在黑暗之地中使用", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.Darkness_Already_In_Floor, new Desc("你当前已经在第{0}层中", "u", DescType.Tips));
            // The boss-blocked transfer names the floor through one "u". The bare boss requirement
            // on the next line carries no number.
            errorDescErrorCode_CHS.Add(ErrorCode.Darkness_Transform_Failed_BOSS, new Desc("第{0}层有BOSS阻挡，传送失败", "u", DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.Darkness_Need_Kill_BOSS, new Desc("必须杀死本层BOSS才能传送", string.Empty, DescType.Tips));
            // The camp prompt puts full-width quotation marks around a screen label inside the
            // text. The camp-joined notice two lines down names the camp through "s".
            errorDescErrorCode_CHS.Add(ErrorCode.Darkness_SelectCamp, new Desc("请先“选择势力”", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.Darkness_SelectCampED, new Desc("你已经选择过势力了", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.Darkness_JoinCamp, new Desc("成功加入{0}", "s", DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.Darkness_KillMonsterMax, new Desc("今日击杀精英怪物已达上限，无法获得黑暗硬币", string.Empty, DescType.Tips));
            // The elite-kill count takes "u,u": kills so far, then the cap. With 8 and 20, it
            // reads 你今日已击杀8个精英，上限20个.
            errorDescErrorCode_CHS.Add(ErrorCode.Darkness_KillMonsterNow, new Desc("你今日已击杀{0}个精英，上限{1}个", "u,u", DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.Darkness_CurMapMonsterNumber, new Desc("当前地图剩余{0}个精英怪物", "u", DescType.Tips));
            // The rank-reward notice takes "u,u": base reward, then extra, shown in brackets. The
            // same-floor scroll refusal after it has no argument.
            errorDescErrorCode_CHS.Add(ErrorCode.Darkness_PointReward, new Desc("战阶基础奖励{0}（额外{1}）", "u,u", DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.Darkness_Not_UseItem_SameFloor, new Desc("不能重复使用进入同层的传送卷", string.Empty, DescType.Tips));
            // Divination limits come in two sets of three, normal and fate. Each set covers the
            // daily cap, the free-draw cooldown and free draws used up.
            errorDescErrorCode_CHS.Add(ErrorCode.LotteryGoldLimitCount, new Desc("今日普通占卜达到最大次数", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.LotteryGoldFreeRstTime, new Desc("普通占卜CD中", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.LotteryGoldFreeLimitCount, new Desc("今日免费普通占卜次数已用完", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.LotteryDiamondLimitCount, new Desc("今日命运占卜达到最大次数", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.LotteryDiamondFreeRstTime, new Desc("免费命运占卜CD中", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.LotteryDiamondFreeLimitCount, new Desc("今日免费命运占卜次数已用完", string.Empty, DescType.Tips));
            // Plunder entries cover the token cap, diamond and coin shortfalls, purchase success,
            // no battle pet, no token, a changed owner, repeated or missing pets, occupied pets,
            // missing territory, protection, hours and self-occupation.
            errorDescErrorCode_CHS.Add(ErrorCode.PvpPet_Reel_Max, new Desc("掠夺令已达最大值,不能购买", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.PvpPet_Not_Enough_Diamond, new Desc("钻石不足,无法购买掠夺令", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.PvpPet_Not_Enough_Coin, new Desc("金币不足,无法购买掠夺令", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.PvpPet_Purc_Reel_Succ, new Desc("购买掠夺令成功", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.PvpPet_No_Battle_Pet, new Desc("请选择出战骑宠", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.PvpPet_No_Reel, new Desc("掠夺令不足", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.PvpPet_Have_City_Occupy, new Desc("领地归属发生改变,请点击右上角刷新按钮", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.PvpPet_Have_Repeat, new Desc("宠物重复出战", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.PvpPet_Have_Exist, new Desc("宠物不存在", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.PvpPet_Have_Occupy, new Desc("宠物已占领其他领地", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.PvpPet_Have_Not_City, new Desc("领地不存在", string.Empty, DescType.Tips));
            // The protection time puts its seconds into {0} with "u". With 60, it reads
            // 60秒之后才可被掠夺.
            errorDescErrorCode_CHS.Add(ErrorCode.PvpPet_Have_Proc_Time, new Desc("领地暂时处于保护中,{0}秒之后才可被掠夺", "u", DescType.Tips));
            // The daily hours are written into this text with no placeholder, so the entry's list
            // stays string.Empty and the figures can change only by editing the literal.
            errorDescErrorCode_CHS.Add(ErrorCode.PvpPet_Have_No_Open, new Desc("活动每日10:00-22:00开启", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.PvpPet_Have_MySelf, new Desc("您已经占领了该领地", string.Empty, DescType.Tips));
            // Guild-war entries cover bidding rights and results, battle entry, cannon use, skill
            // research and learning, prestige and contribution, and buying or claiming guild
            // benefits.
            errorDescErrorCode_CHS.Add(ErrorCode.GuildWar_OnlyVicLeader, new Desc("只有副军团长及以上职位才能参与竞价", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.GuildWar_YourGuildNotIn, new Desc("你方军团不在竞价列表中", string.Empty, DescType.Tips));
            // The bid confirmation reports the current bid through one "u". The bid requirement
            // two entries down uses "u" for the supplies needed.
            errorDescErrorCode_CHS.Add(ErrorCode.GuildWar_CHUJIASuccess, new Desc("成功出价，当前出价为 {0}", "u", DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.GuildWar_CHUJIAFailed, new Desc("物资不足，出价失败", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.GuildWar_GuildOneZG, new Desc("只能竞价1个军团争霸资格", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.GuildWar_JingJiaFailed, new Desc("当前竞价需要军团物资 {0}", "u", DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.GuildWar_JingJiaSuccess, new Desc("竞价成功", string.Empty, DescType.Tips));
            // The replacement notice names the displaced guild through one "s". The list-full
            // refusal after it has no argument.
            errorDescErrorCode_CHS.Add(ErrorCode.GuildWar_JingJiaSuccessQD, new Desc("竞价成功，取代 {0} 军团", "s", DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.GuildWar_JingJiaKengMore, new Desc("竞价列表已满", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.GuildWar_OnlyGuildJoin, new Desc("只有军团才能参加争霸", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.GuildWar_NotInTime, new Desc("不在竞价时间段", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.GuildWar_OnlyGuildAdminJoin, new Desc("只有军团精英及以上职位才能进入争霸赛", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.GuildWar_NotStartBattle, new Desc("你的军团不在对战列表中", string.Empty, DescType.Tips));
            // The cannon entries both name the cannon through one "s": one for its cooldown and
            // one for successful use.
            errorDescErrorCode_CHS.Add(ErrorCode.GuildWar_CannonInCD, new Desc("{0} 正在冷却CD中", "s", DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.GuildWar_UseCannonSuccess, new Desc("使用 {0} 成功！", "s", DescType.Tips));
            // The skill-research entries separate the rank requirement, failure, guild level,
            // supplies and success. The learning entries after them report success with
            // lower-level effects replaced, or failure.
            errorDescErrorCode_CHS.Add(ErrorCode.GuildWar_GuildLeaderResearchSkill, new Desc("只有副军团长及以上职位才能研究技能", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.GuildWar_GuildSearchFailed, new Desc("研究军团技能失败", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.GuildWar_GuildLevelNot, new Desc("当前军团等级不足", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.GuildWar_GuildResNot, new Desc("当前军团物资不足", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.GuildWar_GuildSearchSuccess, new Desc("研究军团技能成功", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.GuildWar_GuildSkillStudySuccess, new Desc("学习军团技能成功，替换低等级技能效果", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.GuildWar_GuildSkillStudyFailed, new Desc("学习军团技能失败", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.GuildWar_PrestigeNotEnough, new Desc("声望值不足", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.GuildWar_SelfGuildResEnough, new Desc("军团贡献点不足", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.GuildWar_GuildSkillNotYanJiu, new Desc("当前等级技能尚未研究", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.GuildWar_BuyGuildBuffFailed, new Desc("购买军团福利失败", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.GuildWar_BuyGuildBuffSuccess, new Desc("购买军团福利成功", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.GuildWar_GetGuildBuffFailed, new Desc("领取军团福利失败", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.GuildWar_GetGuildBuffSuccess, new Desc("领取军团福利成功", string.Empty, DescType.Tips));
            // The benefit entries separate already bought by someone, not bought today and already
            // claimed by you. Each is a distinct refusal.
            errorDescErrorCode_CHS.Add(ErrorCode.GuildWar_GuildBuffAlreadyBuy, new Desc("该福利已经有人购买了", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.GuildWar_GuildBuffNotBuy, new Desc("该福利今日尚未有人购买", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.GuildWar_AlreadyGetGuildBuff, new Desc("你今天已经领取过该福利了", string.Empty, DescType.Tips));
            // The guild-home capacity refusal is fixed text. The location notice on the next line
            // is Chat-flagged and names the guild through "s".
            errorDescErrorCode_CHS.Add(ErrorCode.GuildHome_PlayerMoreEnterFailed, new Desc("目标军团驻地人数已满，进入失败", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.GuildHome_PlayerEnter, new Desc("您当前位于<{0}>的军团驻地", "s", DescType.Chat));
            // Cross-server battlefield entries cover full lines, a closed activity, entry failure,
            // a busy line allocation, repeat treasure pickup, merit gains and a closed server.
            errorDescErrorCode_CHS.Add(ErrorCode.CrosBattle_CurMaxMapLine, new Desc("当前跨服战场线路已满", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.CrosBattle_AcHasNotOpen, new Desc("当前活动未开放", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.CrosBattle_EnterFailed, new Desc("进入跨服战场失败", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.CrosBattle_AllocLineBusy, new Desc("分配线路繁忙,请稍后再试", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.CrosBattle_AlreadyCollect, new Desc("您当前阶段已经拾取过该宝藏，给其他小伙伴留一些吧！", string.Empty, DescType.Tips));
            // Merit gains report their amount through one "u". With 15, the text reads 获得战功:15.
            errorDescErrorCode_CHS.Add(ErrorCode.CrosBattle_AddRecord, new Desc("获得战功:{0}", "u", DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.CrosBattle_AlreadyClose, new Desc("跨服服务器已经关闭", string.Empty, DescType.Tips));
            // Cross-server arena entries cover empty teams, leader-only matching and kicking,
            // readiness, rooms, online and activity states, refusals, timeouts, entry, invites,
            // matching state, cooldown, capacity, closure and level.
            errorDescErrorCode_CHS.Add(ErrorCode.CrosArenaTeamNull, new Desc("当前队伍不存在成员", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.CrosArenaNotHeader, new Desc("对不起！你不是队长，不能匹配", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.CrosArenaNotReady, new Desc("队友未准备", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.CrosArenaHourseNull, new Desc("当前房间不存在", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.CrosArenaPlayerNotOnline, new Desc("当前玩家不再线", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.CrosArenaPlayerActiveing, new Desc("当前玩家正在活动中", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.CrosArenaAlreadyStart, new Desc("当前房间正在游戏中", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.CrosArenaAlreadyFull, new Desc("当前房间已满", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.CrosArenaRefuse, new Desc("玩家拒绝参加", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.CrosArenaReadyFail, new Desc("玩家未进入房间,不能准备", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.CrosArenaKickFail, new Desc("对不起！你不是队长，不能踢出", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.CrosArenaMatchMateTimeOut, new Desc("匹配队友超时", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.CrosArenaMatchTeamTimeOut, new Desc("匹配对手超时", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.CrosArenaEnterFailed, new Desc("进入跨服竞技场失败", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.CrosArenaAlreadyExist, new Desc("你已经在房间中", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.CrosArenaJoinSucc, new Desc("已发送邀请给对方", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.CrosArenaAlreadyMatch, new Desc("房间已经开始匹配", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.CrosArenaAlreadyGame, new Desc("玩家处于跨服竞技场中", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.CrosArenaMatchIng, new Desc("当前房间正在匹配中", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.CrosArenaHasNoMatch, new Desc("当前房间未匹配", string.Empty, DescType.Tips));
            // The arena cooldown code's text names a cannon. The buff notice at the end of the
            // group names the buff through "s".
            errorDescErrorCode_CHS.Add(ErrorCode.CrosArenaHasCd, new Desc("神武大炮CD中", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.CrosArenaHasFull, new Desc("跨服竞技场人数过多，请稍后再试", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.CrosArenaHasClose, new Desc("跨服竞技场已经关闭", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.CrosArenaLevelNotEnougth, new Desc("邀请玩家等级不足", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.CrosArenaGatherBuff, new Desc("不错哦！你获得{0} buff", "s", DescType.Tips));
            // These entries cover sign-in, make-up sign-in cost, cumulative rewards and online
            // rewards. MiscSysHasNotSign's text reports already being signed in.
            errorDescErrorCode_CHS.Add(ErrorCode.MiscSysHasNotSign, new Desc("已经签到", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.MiscSysHasNotCoin, new Desc("补签钻石不够", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.MiscSysHasNotExist, new Desc("累计签到奖励不存在", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.MiscSysHasNotEougth, new Desc("累计签到次数不够", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.MiscSysHasGetReward, new Desc("累计签到已经领取", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.MiscSysOnlineHasGetReward, new Desc("在线奖励已经领取", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.MiscSysOnlineNotEnough, new Desc("时间不够，不能领取", string.Empty, DescType.Tips));
            // This text contains a \t escape, so a tab character sits between the level clause and
            // the gift name in the stored string.
            errorDescErrorCode_CHS.Add(ErrorCode.PlayerLevelRewardNotEnoughLevel, new Desc("等级不足无法领取 \t等级礼包", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.PlayerLevelRewardHadReward, new Desc("您已领取过该档奖励", string.Empty, DescType.Tips));
            // Angel-investment entries cover the sale window, an existing purchase, not having
            // bought, the daily claim and a fully claimed investment.
            errorDescErrorCode_CHS.Add(ErrorCode.AngelInvestmentBuy_OutOfTime, new Desc("天使投资购买活动已结束", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.AngelInvestmentBuy_Exist, new Desc("已经购买", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.AngelInvestmentGet_NotExist, new Desc("还未购买该投资", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.AngelInvestmentGet_NextDay, new Desc("今天已经领取该投资", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.AngelInvestmentGet_OutOfNumber, new Desc("该投资已经领完", string.Empty, DescType.Tips));
            // The two seven-day mission entries separate a task not yet completed from a task that
            // has already ended.
            errorDescErrorCode_CHS.Add(ErrorCode.SevenDayMission_NotCompletion, new Desc("该任务尚未完成", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.SevenDayMission_IsFinish, new Desc("该任务已经结束", string.Empty, DescType.Tips));
            // World-boss notices are mostly Chat-flagged and cover warnings, progress, the lucky
            // player, success, failure, stage change and the end. Only CnText4BossTopOneNotice
            // uses Tips.
            errorDescErrorCode_CHS.Add(ErrorCode.CnText4BossWaring, new Desc("异界首领开始入侵世界，勇士们为了荣誉而战吧！", string.Empty, DescType.Chat));
            errorDescErrorCode_CHS.Add(ErrorCode.CnText4BossLuckerNotice, new Desc("幸运玩家：勇士<{0}>在与异界首领的交战中人品爆发意外拾取了“虚空落物”。", "s", DescType.Chat));
            errorDescErrorCode_CHS.Add(ErrorCode.CnText4BossDoingNotice, new Desc("异界首领的战斗正在进行中，勇士们为了荣誉而战吧", string.Empty, DescType.Chat));
            // The top-player reward notice names the player in angle brackets through "s". Unlike
            // its Chat neighbours it is flagged Tips, and its text has no closing quotation mark
            // after the box name.
            errorDescErrorCode_CHS.Add(ErrorCode.CnText4BossTopOneNotice, new Desc("拿第一的玩家：勇士<{0}>骁勇善战，在与异界首领的对抗中作出了杰出贡献，故此奖励“虚空王者宝箱", "s", DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.CnText4BossSuccEndNotice, new Desc("勇士们，你们成功击退了异界首领，世界恢复了和平。", string.Empty, DescType.Chat));
            errorDescErrorCode_CHS.Add(ErrorCode.CnText4BossFailEndNotice, new Desc("扭曲的虚空发生了异动，异界的首领暂且退去，世界恢复了往昔的宁静。", string.Empty, DescType.Chat));
            // The 30-second interval is written into this text. The five-minute and one-minute
            // warnings that follow also state their times as literals.
            errorDescErrorCode_CHS.Add(ErrorCode.CnText4BossScheduleEndNotice, new Desc("勇士们，你们成功击退了一名异界首领，在30秒后更强大的异界首领将会出现在这个战场，做好准备吧。", string.Empty, DescType.Chat));
            errorDescErrorCode_CHS.Add(ErrorCode.CnText4BossFiveMinuteNotice, new Desc("异界首领将会在5分钟后入侵，请勇士们做好应战准备", string.Empty, DescType.Chat));
            errorDescErrorCode_CHS.Add(ErrorCode.CnText4BossOneMinuteNotice, new Desc("异界首领将会在1分钟后入侵，请勇士们做好应战准备", string.Empty, DescType.Chat));
            errorDescErrorCode_CHS.Add(ErrorCode.CnText4BossEndNotice, new Desc("异界首领入侵活动已结束，地图即将在1分钟后关闭", string.Empty, DescType.Chat));
            // Goblin-thief notices are Chat-flagged. The warning states its three-minute lead time
            // in the text, and the start and progress notices follow with map names.
            errorDescErrorCode_CHS.Add(ErrorCode.CnTextGoblinWarningNotice, new Desc("传言，世界各处发现了宝图盗宝贼的踪迹，3分钟后将会暴露他们的行踪！", string.Empty, DescType.Chat));
            // The four start notices take one, two, three and four "s" letters for the map names,
            // with list lengths 1 to 4 matching placeholders {0} to {3}. With maps M and N, the
            // second reads 在<M>与<N>寻觅到了.
            errorDescErrorCode_CHS.Add(ErrorCode.CnTextGoblinBeginNotice1, new Desc("传言，在<{0}>寻觅到了宝图盗宝贼的踪迹，消灭他们抢夺他们的宝图吧。", "s", DescType.Chat));
            errorDescErrorCode_CHS.Add(ErrorCode.CnTextGoblinBeginNotice2, new Desc("传言，在<{0}>与<{1}>寻觅到了宝图盗宝贼的踪迹，消灭他们抢夺他们的宝图吧。", "s,s", DescType.Chat));
            errorDescErrorCode_CHS.Add(ErrorCode.CnTextGoblinBeginNotice3, new Desc("传言，在<{0}> <{1}>与<{2}>寻觅到了宝图盗宝贼的踪迹，消灭他们抢夺他们的宝图吧。", "s,s,s", DescType.Chat));
            errorDescErrorCode_CHS.Add(ErrorCode.CnTextGoblinBeginNotice4, new Desc("传言，在<{0}> <{1}> <{2}>与<{3}>寻觅到了宝图盗宝贼的踪迹，消灭他们抢夺他们的宝图吧。", "s,s,s,s", DescType.Chat));
            // The in-progress notices repeat the same one-to-four pattern with "s" letters. The
            // end and boss notices after them are fixed texts.
            errorDescErrorCode_CHS.Add(ErrorCode.CnTextGoblinInProcessNotice1, new Desc("宝图盗宝贼活动进行中，盗宝贼已经出现在<{0}>各处。", "s", DescType.Chat));
            errorDescErrorCode_CHS.Add(ErrorCode.CnTextGoblinInProcessNotice2, new Desc("宝图盗宝贼活动进行中，盗宝贼已经出现在<{0}> <{1}>各处。", "s,s", DescType.Chat));
            errorDescErrorCode_CHS.Add(ErrorCode.CnTextGoblinInProcessNotice3, new Desc("宝图盗宝贼活动进行中，盗宝贼已经出现在<{0}> <{1}> <{2}>各处。", "s,s,s", DescType.Chat));
            errorDescErrorCode_CHS.Add(ErrorCode.CnTextGoblinInProcessNotice4, new Desc("宝图盗宝贼活动进行中，盗宝贼已经出现在<{0}> <{1}> <{2}>与<{3}>各处。", "s,s,s,s", DescType.Chat));
            errorDescErrorCode_CHS.Add(ErrorCode.CnTextGoblinEndNotice, new Desc("盗宝贼们消失了踪迹，宝图盗宝贼活动结束！", string.Empty, DescType.Chat));
            errorDescErrorCode_CHS.Add(ErrorCode.CnTextGoblinBossNotice, new Desc("盗宝贼首领已出现！！！击败他们可获得“黄金藏宝图匣子”！！", string.Empty, DescType.Chat));
            // The three companion-bonus texts carry bracketed markup, a six-hex-digit opening tag
            // and a closing [-], inside the stored string. Each level lists more attributes than
            // the one before.
            errorDescErrorCode_CHS.Add(ErrorCode.CnTextCompanion1, new Desc("灵魂伙伴1级增益效果：[00ff00]体质+3%[-]", string.Empty, DescType.Chat));
            errorDescErrorCode_CHS.Add(ErrorCode.CnTextCompanion2, new Desc("灵魂伙伴2级增益效果：[00ff00]体质、物理防御、魔法防御+3%[-]", string.Empty, DescType.Chat));
            errorDescErrorCode_CHS.Add(ErrorCode.CnTextCompanion3, new Desc("灵魂伙伴3级增益效果：[00ff00]体质、物理防御、魔法防御、神圣伤害、物理伤害、暗影伤害、元素伤害+3%[-]", string.Empty, DescType.Chat));
            // The quiz-result text takes "u,s": the question number, then the chosen answer. With
            // 3 and B, it reads 第3题，选择B.
            errorDescErrorCode_CHS.Add(ErrorCode.CnTextAnswerPlayResult, new Desc("神秘人，第{0}题，选择{1}。", "u,s", DescType.Chat));
            // The two quiz rewards each take "u,u", for extra experience and then gold. The
            // multipliers, three times and two times, are literal in their texts.
            errorDescErrorCode_CHS.Add(ErrorCode.CnTextAnswerRewardFirst, new Desc("恭喜你在本轮“幸运选择题”中获得抢答王，收益额外获得3倍。额外经验{0}，金币{1}", "u,u", DescType.Chat));
            errorDescErrorCode_CHS.Add(ErrorCode.CnTextAnswerRewardLucky, new Desc("恭喜你在本轮“幸运选择题”中被抽中为幸运玩家，收益额外获得2倍。额外经验{0}，金币{1}", "u,u", DescType.Chat));
            errorDescErrorCode_CHS.Add(ErrorCode.CnTextAnswerPlayNoStart, new Desc("幸运选择题活动已经结束", string.Empty, DescType.Chat));
            // The field-boss kill notice takes "s,s": the player, then the boss, each inside angle
            // brackets.
            errorDescErrorCode_CHS.Add(ErrorCode.CnTextWildBossDead, new Desc("勇士<{0}>成功击退了野外首领<{1}>，并且获得了大量的财富！", "s,s", DescType.Chat));
            // The rename-item, wing and holiday entries close the table. They are Tips-flagged and
            // argument-free.
            errorDescErrorCode_CHS.Add(ErrorCode.CnReuseReNameItem, new Desc("您已经使用了改名道具。请在登录时,改名哟!", string.Empty, DescType.Tips));
            // The three wing entries separate the maximum level, a gold shortfall and the feature
            // not being open.
            errorDescErrorCode_CHS.Add(ErrorCode.CnWingLevelLimit, new Desc("翅膀等级已达上限，不能再升级!", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.CnWingRiseNeedGold, new Desc("翅膀升级所需金币不足，不能升级!", string.Empty, DescType.Tips));
            errorDescErrorCode_CHS.Add(ErrorCode.CnWingNotOk, new Desc("翅膀暂未开启!", string.Empty, DescType.Tips));
            // This is the last Add in the method, so the table is complete once this call returns.
            errorDescErrorCode_CHS.Add(ErrorCode.CnHolidayActiveNotBeenTime, new Desc("没有到活动时间", string.Empty, DescType.Tips));
        }
    }
}
