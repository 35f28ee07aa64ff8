/*
 * Fills a lookup table from ErrorCode values to English messages. InitErrorCode_ENG adds one
 * ErrorDesc.Desc per code to the static collection errorDescErrorCode_ENG. Each Desc pairs the
 * display text with a format spec and a DescType. The spec is string.Empty for fixed text;
 * otherwise it is a comma-separated list of letters, one per {n} slot, in slot order. The method
 * neither clears nor checks the collection before adding, so it must run once, before anything
 * reads the entries.
 */
using pbc;
using System.Collections.Generic;

namespace GameLogic
{
    public partial class ErrorDesc
    {
        /// <summary>
        /// Private and static, so it needs no instance and only ErrorDesc can call it. The body is
        /// a straight run of Add calls with no branches, so the table ends up holding exactly the
        /// codes listed here. A code that is not listed has no English entry at all. Lookups go by
        /// key, so the order of the calls does not matter. If the collection rejects duplicate
        /// keys, as the generic Dictionary does, a repeated code makes that Add throw. The entries
        /// added before it stay in the table and the ones after it are never added.
        /// </summary>
        private static void InitErrorCode_ENG()
        {
            // The OK code has an entry like any failure code, so looking up a success result also
            // returns text. Its spec is string.Empty because the text has no {n} slot. Fixed
            // messages throughout the method are paired with string.Empty in the same way.
            errorDescErrorCode_ENG.Add(ErrorCode.OK, new ErrorDesc.Desc("OK", string.Empty, ErrorDesc.DescType.Tips));
            // These entries cover refusals to switch maps or teleport. Desc takes its arguments in
            // a fixed order: display text, slot spec, then DescType. The first two are both
            // strings, so swapping them still compiles, and the spec would then show as the
            // message. Keep the text first when adding entries.
            errorDescErrorCode_ENG.Add(ErrorCode.SystemChangeMapNoWayPt, new ErrorDesc.Desc("cannot find teleport destination", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.SystemChangeMapNoMap, new ErrorDesc.Desc("cannot find teleport target map", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.SystemChangeMapFailed, new ErrorDesc.Desc("Failed to switch map", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.SystemErrorMapCfg, new ErrorDesc.Desc("Map configuration is wrong", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.SystemPlayerCoupleBack, new ErrorDesc.Desc("Submitted. Thanks for your feedback.", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.SystemChangeMapFailedPlayerDeadOrBattle, new ErrorDesc.Desc("cannot teleport when dead or in fight", string.Empty, ErrorDesc.DescType.Tips));
            // SystemWarning is the only code in this table registered with DescType.Warning. Every
            // other fixed message nearby uses Tips. Changing this one to Tips would leave no
            // Warning entry in the English table.
            errorDescErrorCode_ENG.Add(ErrorCode.SystemWarning, new ErrorDesc.Desc("Please don't use any illegal tools in game", string.Empty, ErrorDesc.DescType.Warning));
            errorDescErrorCode_ENG.Add(ErrorCode.SystemTransferMapCD, new ErrorDesc.Desc("in teleport CD", string.Empty, ErrorDesc.DescType.Tips));
            // The same text "Not enough gold" is also stored for TradeGold and SkillMoneyNotEnough
            // further down. Each code has its own Desc object, so editing one of these strings
            // does not change the others. Shared wording has to be edited at every entry that uses
            // it.
            errorDescErrorCode_ENG.Add(ErrorCode.SystemNotEnoughMoney, new ErrorDesc.Desc("Not enough gold", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.SystemGatherFailed, new ErrorDesc.Desc("Collect failed", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.SystemGatherSuccess, new ErrorDesc.Desc("Collect successful", string.Empty, ErrorDesc.DescType.Tips));
            // SystemGettingSuccess and SystemGettingFailed use the same texts as
            // GetRankRewardSuccess and GetRankRewardFailed in the rank reward entries. These are
            // separate keys with separate values, so editing one pair leaves the other pair
            // unchanged.
            errorDescErrorCode_ENG.Add(ErrorCode.SystemGettingSuccess, new ErrorDesc.Desc("Received successfully", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.SystemGettingFailed, new ErrorDesc.Desc("Failed to receive", string.Empty, ErrorDesc.DescType.Tips));
            // These entries report map switches refused because of the player's state or location.
            // SystemTheSameMapChangeSceneFailed explains that the player is already on the target
            // map, so the refusal does not read as an error of its own.
            errorDescErrorCode_ENG.Add(ErrorCode.SystemBitMapPlaneChangeSceneFailed, new ErrorDesc.Desc("cannot switch map in plane", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.SystemDeadChangeSceneFailed, new ErrorDesc.Desc("cannot switch map when dead", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.SystemTheSameMapChangeSceneFailed, new ErrorDesc.Desc("Already at the target map. Failed to switch map.", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.SystemGettingFailed4NoneGet, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.SystemGettingFailed4NeedBuy, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));


            // These entries cover role creation, deletion and renaming. They are all fixed text
            // with DescType.Tips and carry no slots. A role name or limit cannot be inserted into
            // them unless a slot is added to the text and a matching letter is added to the spec.
            errorDescErrorCode_ENG.Add(ErrorCode.RoleLoginCannotDelete, new ErrorDesc.Desc("Role is logged in. Cannot be deleted.", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.RoleInvalidName, new ErrorDesc.Desc("Role name is Illegal", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.RoleInvalidCareer, new ErrorDesc.Desc("Role class is Illegal", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.RoleInvalidCamp, new ErrorDesc.Desc("Role clan is Illegal", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.RoleCreateFailed, new ErrorDesc.Desc("Failed to create role", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.RoleCreateNameExist, new ErrorDesc.Desc("Role name already exists", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.RoleChangeNamefailed, new ErrorDesc.Desc("Failed to change name", string.Empty, ErrorDesc.DescType.Tips));
            // RoleNumOutOfRange gives no number in its text. To show the role limit, the text
            // needs a {0} slot and the spec needs a letter for it; the spec must stop being
            // string.Empty.
            errorDescErrorCode_ENG.Add(ErrorCode.RoleNumOutOfRange, new ErrorDesc.Desc("cannot create more roles", string.Empty, ErrorDesc.DescType.Tips));

            // These entries explain why a skill could not be used: missing or unlearnt skill,
            // cooldowns, resources, target checks and state checks. Most are fixed Tips text.
            // Three of them, the target-dead, target-camp and invalid-target entries, carry a
            // slot.
            errorDescErrorCode_ENG.Add(ErrorCode.UseSkillErrorSkill, new ErrorDesc.Desc("Skill does not exist", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.UseSkillErrorNotLearn, new ErrorDesc.Desc("Skill is not learnt", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.UseSkillErrorCombo, new ErrorDesc.Desc("Combo skill is wrong", string.Empty, ErrorDesc.DescType.Tips));
            // UseSkillErrorGlobalCD and UseSkillErrorCD are separate codes with separate texts.
            // The first reports the shared minimum cooldown, the second the skill's own cooldown,
            // so a player can tell which wait applies.
            errorDescErrorCode_ENG.Add(ErrorCode.UseSkillErrorGlobalCD, new ErrorDesc.Desc("in min. Skill CD", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.UseSkillErrorCD, new ErrorDesc.Desc("Skill is in CD", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.UseSkillErrorNoMp, new ErrorDesc.Desc("Not enough mana", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.UseSkillErrorNoEnergy, new ErrorDesc.Desc("Not enough vim", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.UseSkillErrorNoUseCounter, new ErrorDesc.Desc("No more times", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.UseSkillErrorNoTarget, new ErrorDesc.Desc("cannot find target", string.Empty, ErrorDesc.DescType.Tips));
            // This entry and the next two are the only ones in the method registered with
            // DescType.Hide. Each has a single {0} slot after "code=" and the one-letter spec "u"
            // to match. Keep one spec letter per slot if the text is changed.
            errorDescErrorCode_ENG.Add(ErrorCode.UseSkillErrorTargetDead, new ErrorDesc.Desc("Target died:code={0}", "u", ErrorDesc.DescType.Hide));
            // Same layout as the entry above: one slot after "code=", spec "u", DescType.Hide.
            // Only the text before the colon differs.
            errorDescErrorCode_ENG.Add(ErrorCode.UseSkillErrorTargetCamp, new ErrorDesc.Desc("Target clan:code={0}", "u", ErrorDesc.DescType.Hide));
            // This is the last Hide entry. It has the same one-slot "code=" layout and "u" spec as
            // the two entries before it.
            errorDescErrorCode_ENG.Add(ErrorCode.UseSkillErrorTarget, new ErrorDesc.Desc("invalid target:code={0}", "u", ErrorDesc.DescType.Hide));
            // UseSkillErrorTargetStatus goes back to DescType.Tips and has no slot, unlike the
            // three Hide entries just above it.
            errorDescErrorCode_ENG.Add(ErrorCode.UseSkillErrorTargetStatus, new ErrorDesc.Desc("cannot attack target", string.Empty, ErrorDesc.DescType.Tips));
            // Three slots, three spec letters. {0} lines up with "u", {1} with the first "f" and
            // {2} with the second "f". The arguments therefore go in the order code, x, y. A new
            // slot needs a new letter at the same position in the spec.
            errorDescErrorCode_ENG.Add(ErrorCode.UseSkillErrorTargetDist, new ErrorDesc.Desc(" Distance is too long: code = {0} x = {1} y = {2}", "u,f,f", ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.UseSkillErrorSearchType, new ErrorDesc.Desc("Skill target is wrong", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.UseSkillErrorNotActive, new ErrorDesc.Desc("Non-active skill", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.UseSkillErrorNoMatchWeapon, new ErrorDesc.Desc("Need weapon", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.UseSkillErrorNoRelease, new ErrorDesc.Desc("cannot release magic skills", string.Empty, ErrorDesc.DescType.Tips));
            // UseSkillErrorNoMagic and UseSkillErrorActionState show the identical text "cannot
            // release skills now". The player cannot tell these two causes apart from the message
            // alone, though the two codes remain distinct keys.
            errorDescErrorCode_ENG.Add(ErrorCode.UseSkillErrorNoMagic, new ErrorDesc.Desc("cannot release skills now", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.UseSkillErrorActionState, new ErrorDesc.Desc("cannot release skills now", string.Empty, ErrorDesc.DescType.Tips));


            // These entries cover the dash skill. UseDashSkillErrorInCD reuses the text of
            // UseSkillErrorCD ("Skill is in CD"), so a dash cooldown and an ordinary skill
            // cooldown read the same.
            errorDescErrorCode_ENG.Add(ErrorCode.UseDashSkillErrorInStatus, new ErrorDesc.Desc("cannot charge when transformed, stunned, or frozen", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.UseDashSkillErrorInCD, new ErrorDesc.Desc("Skill is in CD", string.Empty, ErrorDesc.DescType.Tips));
            // UseDashSkillErrorNoPhys and UseDashSkillErrorDist both name the slide-to-move action
            // in their text, which keeps them distinct from the general skill messages above.
            errorDescErrorCode_ENG.Add(ErrorCode.UseDashSkillErrorNoPhys, new ErrorDesc.Desc("Not enough VIT for slide-to-move", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.UseDashSkillErrorDist, new ErrorDesc.Desc("Distance is too long for slide-to-move", string.Empty, ErrorDesc.DescType.Tips));

            // These two entries cover skills aimed at a virtual target and shift skills used while
            // not shifted. Both are fixed Tips text.
            errorDescErrorCode_ENG.Add(ErrorCode.UseSkillErrorBlur, new ErrorDesc.Desc("cannot use skills on virtual target", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.UseSkillErrorTranSkill, new ErrorDesc.Desc("Not shifted. Cannot use shift skill", string.Empty, ErrorDesc.DescType.Tips));

            errorDescErrorCode_ENG.Add(ErrorCode.UseSkillErrorUpMax, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.UseSkillErrorUpPlayer, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.UseSkillErrorUpMaterial, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.UseSkillErrorNotUp, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));



            // BuyItemErrorNone stores the success text "Bought successfully". TradeSuccess and
            // MallBuy_Succ store the same text, so all three successful purchase paths read the
            // same.
            errorDescErrorCode_ENG.Add(ErrorCode.BuyItemErrorNone, new ErrorDesc.Desc("Bought successfully", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.BuyItemErrorNumberLimit, new ErrorDesc.Desc("Buy times limit", string.Empty, ErrorDesc.DescType.Tips));
            // BuyItemErrorNoWealth names both currencies in one message. Unlike the trade and mall
            // entries below, it does not split gold from diamond.
            errorDescErrorCode_ENG.Add(ErrorCode.BuyItemErrorNoWealth, new ErrorDesc.Desc("Gold or diamond is not enough", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.BuyItemErrorNoEmptyBag, new ErrorDesc.Desc("Bag is full", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.BuyItemErrorNoThisItem, new ErrorDesc.Desc("cannot find the Item in shop", string.Empty, ErrorDesc.DescType.Tips));

            // These entries cover the player market: funds, order state, listing limits and the
            // cooldown on actions. TradeError is the catch-all text for this group.
            errorDescErrorCode_ENG.Add(ErrorCode.TradeError, new ErrorDesc.Desc("Unknown market error", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.TradeGold, new ErrorDesc.Desc("Not enough gold", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.TradeDiamond, new ErrorDesc.Desc("Not enough diamond", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.TradeHave, new ErrorDesc.Desc("The order already exists. Cannot repeat.", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.TradeDown, new ErrorDesc.Desc("The Item was bought or recalled", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.TradeNotPutSelf, new ErrorDesc.Desc("cannot sell to yourself", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.TradePlayerNotExist, new ErrorDesc.Desc("The appointed player does not exist", string.Empty, ErrorDesc.DescType.Tips));
            // The 0 in "Price cannot be 0" is literal text, not a slot; the spec is string.Empty.
            errorDescErrorCode_ENG.Add(ErrorCode.TradeSellMoneyZero, new ErrorDesc.Desc("Price cannot be 0", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.TradeSellMax, new ErrorDesc.Desc("cannot put more Items on shelf", string.Empty, ErrorDesc.DescType.Tips));
            // TradeCDTime reports the market action cooldown without a time value. There is no
            // slot, so a remaining wait cannot be shown here.
            errorDescErrorCode_ENG.Add(ErrorCode.TradeCDTime, new ErrorDesc.Desc("too frequent operation. Please wait a sec.", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.TradeNotSell, new ErrorDesc.Desc("cannot put the Item on shelf", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.TradeSelled, new ErrorDesc.Desc("The Item was sold", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.TradeSelf, new ErrorDesc.Desc("cannot buy your own Item", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.TradeDelFailed, new ErrorDesc.Desc("Failed to delete order. Recall was not successful.", string.Empty, ErrorDesc.DescType.Tips));
            // TradeSuccess repeats the text of BuyItemErrorNone. TradePutSucc and TradeDownSucc,
            // which follow, report the listing and recall outcomes.
            errorDescErrorCode_ENG.Add(ErrorCode.TradeSuccess, new ErrorDesc.Desc("Bought successfully", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.TradePutSucc, new ErrorDesc.Desc("Already on shelf", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.TradeDownSucc, new ErrorDesc.Desc("Recalled", string.Empty, ErrorDesc.DescType.Tips));
            // TradeNonSupportSplitTemp tells the seller that a stack must be sold whole. It is
            // fixed text with no count slot.
            errorDescErrorCode_ENG.Add(ErrorCode.TradeNonSupportSplitTemp, new ErrorDesc.Desc("cannot sell part Items. Please sell them all.", string.Empty, ErrorDesc.DescType.Tips));

            // These entries cover mail sending and attachments. YourMailMorer concerns the
            // player's own inbox and TargetInboxFull the recipient's, so the two can be told
            // apart.
            errorDescErrorCode_ENG.Add(ErrorCode.MailSendFailed, new ErrorDesc.Desc("Mail sending failed", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.GetMailAttachmentFailed, new ErrorDesc.Desc("Extracting the attached failed", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.YourMailMorer, new ErrorDesc.Desc("Your inbox is full. Please extract the attached quickly.", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.TargetInboxFull, new ErrorDesc.Desc("HisHer inbox is full and cannot receive more mails", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.InYourBlackFriend, new ErrorDesc.Desc("cannot send mail to the blacklisted players", string.Empty, ErrorDesc.DescType.Tips));
            // YourLevelIsTooLower shares its text with SkillLevelNotEnough,
            // ActivityHDLevelNotEnough and WarriorTrialLevelLimited. None of the four gives the
            // required level.
            errorDescErrorCode_ENG.Add(ErrorCode.YourLevelIsTooLower, new ErrorDesc.Desc("Your Lv. is too low", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.MailTargetNouFound, new ErrorDesc.Desc("Target does not exist", string.Empty, ErrorDesc.DescType.Tips));


            // QueryItemTipsFailed is a fixed Tips message for a failed item info query.
            errorDescErrorCode_ENG.Add(ErrorCode.QueryItemTipsFailed, new ErrorDesc.Desc("Failed to check item info", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.TradeCannotSellToBlackList, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));


            // These entries cover chat refusals: cooldown, offline receiver, length, self-chat,
            // blacklist, mute and horn use.
            errorDescErrorCode_ENG.Add(ErrorCode.ChatErrorCDTime, new ErrorDesc.Desc("in chat CD", string.Empty, ErrorDesc.DescType.Tips));
            // The same sentence is stored for TeamInvitorOffline. Both say the target may be
            // offline or in cross-server battle.
            errorDescErrorCode_ENG.Add(ErrorCode.ChatErrorReceiverOffLine, new ErrorDesc.Desc("The target is offline or in cross-server battle", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.ChatErrorMsgTooLong, new ErrorDesc.Desc("Message is too long", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.ChatErrorNoSelf, new ErrorDesc.Desc("cannot chat with yourself", string.Empty, ErrorDesc.DescType.Tips));
            // ChatErrorInBlack uses the same text as BattleLearnErrorSelfInBlack. Both tell the
            // player they are on the other side's blacklist.
            errorDescErrorCode_ENG.Add(ErrorCode.ChatErrorInBlack, new ErrorDesc.Desc("You are in hisHer blacklist", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.ChatErrorDenyChatTime, new ErrorDesc.Desc("Mute time", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.ChatErrorHornLimit, new ErrorDesc.Desc("Horn use times limit", string.Empty, ErrorDesc.DescType.Tips));
            // The single "s" slot sits inside literal square brackets. With the argument X, for
            // example, the text reads "main quest [X]". The brackets are plain text, not part of
            // the {0} syntax.
            errorDescErrorCode_ENG.Add(ErrorCode.ChatErrorTaskNosubmit, new ErrorDesc.Desc("Need to finish main quest [{0}] to talk in world channel", "s", ErrorDesc.DescType.Tips));
            // One "u" slot carries the level. With the value 30, for example, it reads "Upgrade to
            // Lv.30 or open nobility to remove the limit."
            errorDescErrorCode_ENG.Add(ErrorCode.ChatErrorDailyCount, new ErrorDesc.Desc("Chatting times has reached the limit. Upgrade to Lv.{0} or open nobility to remove the limit.", "u", ErrorDesc.DescType.Tips));



            // These entries cover learning and upgrading skills. The two success texts come first,
            // then the refusals for class, gold, level and maximum skill level.
            errorDescErrorCode_ENG.Add(ErrorCode.SkillUpgradedOK, new ErrorDesc.Desc("Upgraded skill", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.SkillLearnedOK, new ErrorDesc.Desc("Skill learned", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.SkillCareerNotMatch, new ErrorDesc.Desc("Skill does not fit player class", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.SkillMoneyNotEnough, new ErrorDesc.Desc("Not enough gold", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.SkillLevelNotEnough, new ErrorDesc.Desc("Your Lv. is too low", string.Empty, ErrorDesc.DescType.Tips));
            // SkillMaxLevelLimited gives no level number. Reaching the cap is stated as fixed
            // text.
            errorDescErrorCode_ENG.Add(ErrorCode.SkillMaxLevelLimited, new ErrorDesc.Desc("Skill Lv. is the highest now", string.Empty, ErrorDesc.DescType.Tips));

            // These entries cover the friend list: adding, deleting, the nearby-search cooldown
            // and intimacy gains.
            errorDescErrorCode_ENG.Add(ErrorCode.FriendAddOK, new ErrorDesc.Desc("Friend added", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.FriendAddOffline, new ErrorDesc.Desc("The target is offline or in cross-server battle or don't exist", string.Empty, ErrorDesc.DescType.Tips));
            // "HeShe", "hisHer" and "himher" here and in later entries are literal words in the
            // stored strings. No slot fills them, so the same wording is shown to every reader.
            errorDescErrorCode_ENG.Add(ErrorCode.FriendAddRedo, new ErrorDesc.Desc("HeShe is already your friend", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.FriendAddInBlackList, new ErrorDesc.Desc("HeShe is in your blacklist", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.FriendAddNoSelf, new ErrorDesc.Desc("cannot add yourself as friend", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.FriendDelOK, new ErrorDesc.Desc("Friend deleted", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.FriendDelFail, new ErrorDesc.Desc("Deleting friend failed", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.FriendFindCDTime, new ErrorDesc.Desc("Searching nearby friend is in CD", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.FriendOffline, new ErrorDesc.Desc("Your friend is offline or in cross-server battle", string.Empty, ErrorDesc.DescType.Tips));
            // FriendLoveTodayAlreadyAdd is fixed text with no time value, so it cannot show when
            // the next addition becomes possible.
            errorDescErrorCode_ENG.Add(ErrorCode.FriendLoveTodayAlreadyAdd, new ErrorDesc.Desc("Come tomorrow", string.Empty, ErrorDesc.DescType.Tips));
            // This is the only spec in the method that uses "i". {0} is wrapped in literal angle
            // brackets and {1} follows a literal plus sign. With the arguments X and 5, for
            // example, the text reads "intimacy with <X> +5".
            errorDescErrorCode_ENG.Add(ErrorCode.FriendAddLoveSucc, new ErrorDesc.Desc("intimacy with <{0}> +{1}", "s,i", ErrorDesc.DescType.Tips));
            // FriendAddFailedFull and FriendAddFailedBlackFull name which list is full, the friend
            // list or the blacklist. Neither gives the capacity.
            errorDescErrorCode_ENG.Add(ErrorCode.FriendAddFailedFull, new ErrorDesc.Desc("Adding failed. Friend list is full.", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.FriendAddFailedBlackFull, new ErrorDesc.Desc("Adding failed. Blacklist is full.", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.FriendAddLoveFailedNotFriend, new ErrorDesc.Desc("You are not hisHer friend", string.Empty, ErrorDesc.DescType.Tips));



            // These entries cover team invitations, membership and captain-only actions.
            errorDescErrorCode_ENG.Add(ErrorCode.TeamLeaderOffline, new ErrorDesc.Desc("Captain is offline or in cross-server battle", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.TeamInvitorOffline, new ErrorDesc.Desc("The target is offline or in cross-server battle", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.TeamOppositeHasOverOne, new ErrorDesc.Desc("HeShe is already in team", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.TeamOwnSideHasOverOne, new ErrorDesc.Desc("You are already in team. Cannot join another team.", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.TeamMatesLimited, new ErrorDesc.Desc("Team is full", string.Empty, ErrorDesc.DescType.Tips));
            // TeamDisagreeInvitation and TeamAgreeInvitation are both DescType.Tips. The rejection
            // and the acceptance are registered with the same type and differ only in text.
            errorDescErrorCode_ENG.Add(ErrorCode.TeamDisagreeInvitation, new ErrorDesc.Desc("HeShe rejected the invitation", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.TeamAgreeInvitation, new ErrorDesc.Desc("HeShe accepted the invitation", string.Empty, ErrorDesc.DescType.Tips));
            // TeamNotLeader uses general wording and names no action. TeamOnlyLeaderCanStartTeam
            // further down names the quick team-up action specifically.
            errorDescErrorCode_ENG.Add(ErrorCode.TeamNotLeader, new ErrorDesc.Desc("Only captain can operate", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.TeamMateInviteRepeat, new ErrorDesc.Desc("You are already teammates", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.TeamMateRequestRepeat, new ErrorDesc.Desc("You are already in the team", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.TeamDissolved, new ErrorDesc.Desc("Team dismissed", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.TeamKickOut, new ErrorDesc.Desc("You are removed from team", string.Empty, ErrorDesc.DescType.Tips));
            // The same sentence is stored for BattleLearnSendOut, so a team request and a rival
            // request read the same once sent.
            errorDescErrorCode_ENG.Add(ErrorCode.TeamRequestSendOut, new ErrorDesc.Desc("Request is sent. Waiting for reply.", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.TeamMateNotInMembers, new ErrorDesc.Desc("HeShe is not in the team", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.TeamErrorOperate, new ErrorDesc.Desc("Wrong team operation", string.Empty, ErrorDesc.DescType.Tips));


            // Two "s" slots, filled in order. With the arguments A and B, for example, the text
            // reads "A created legion B. …". The creator comes first and the legion name second,
            // so swapping the arguments swaps them in the sentence.
            errorDescErrorCode_ENG.Add(ErrorCode.GuildCreateSuccess, new ErrorDesc.Desc("{0} created legion {1}. A new force was born. Will It be the start of a legend?", "s,s", ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.GuildCreateFailed, new ErrorDesc.Desc("Creating legion failed", string.Empty, ErrorDesc.DescType.Tips));
            // The level requirement is literal text ("Lv.30") with no slot. It changes only by
            // editing this string, unlike GuildBattle_LevelLow, which takes its level through {0}.
            errorDescErrorCode_ENG.Add(ErrorCode.GuildCreateFailedLevel, new ErrorDesc.Desc("Reach Lv.30 to create legion", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.GuildCreateFailedGold, new ErrorDesc.Desc("Not enough gold to create legion", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.GuildCreateFailedName, new ErrorDesc.Desc("Legion name is not qualified", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.GuildCreateFailedRepeatName, new ErrorDesc.Desc("That legion name already exists", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.GuildDeleteFailed, new ErrorDesc.Desc("Dismissing legion failed", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.GuildDeleteSuccess, new ErrorDesc.Desc("Legion dismissed", string.Empty, ErrorDesc.DescType.Tips));
            // These entries report leader changes, notice edits and post changes. Each action has
            // its own success and failure codes, so each has two entries.
            errorDescErrorCode_ENG.Add(ErrorCode.GuildChangeLeaderSucc, new ErrorDesc.Desc("Leader is changed", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.GuildChangeLeaderFailed, new ErrorDesc.Desc("Changing leader failed", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.GuildChangeNoticeSucc, new ErrorDesc.Desc("Legion notice modified", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.GuildChangeNoticeFailed, new ErrorDesc.Desc("Modifying legion notice failed", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.GuildPowerLevelChange, new ErrorDesc.Desc("Your legion post is changed", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.GuildSetPowerLevelSucc, new ErrorDesc.Desc("Legion post is set", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.GuildSetPowerLevelFailed, new ErrorDesc.Desc("Setting legion post failed", string.Empty, ErrorDesc.DescType.Tips));
            // GuildBeKick is addressed to the removed member. GuildKickGuildMemberSuccess further
            // down names the removed member through a slot.
            errorDescErrorCode_ENG.Add(ErrorCode.GuildBeKick, new ErrorDesc.Desc("You are removed from legion", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.GuildExitSucc, new ErrorDesc.Desc("Quitted legion", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.GuildExitFailed, new ErrorDesc.Desc("Quitting legion failed", string.Empty, ErrorDesc.DescType.Tips));
            // One "s" slot for the legion name. With L, for example, the text reads "joined legion
            // L".
            errorDescErrorCode_ENG.Add(ErrorCode.GuildAddSucc, new ErrorDesc.Desc("joined legion {0}", "s", ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.GuildAddFailed, new ErrorDesc.Desc("joining legion failed", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.GuildRequestAddFailed, new ErrorDesc.Desc("Sending application of joining legion failed", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.GuildRequestAddSucc, new ErrorDesc.Desc("Application of joining legion is sent", string.Empty, ErrorDesc.DescType.Tips));
            // From here to GuildKickGuildMemberFailed, each entry takes a single "s" slot. The
            // name fills {0}, and {0} comes first in the text in every entry of this run except
            // the kick failure, where it comes after "kick out".
            errorDescErrorCode_ENG.Add(ErrorCode.GuildRecruitRefuse, new ErrorDesc.Desc("{0} rejected your legion recruitment", "s", ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.GuildRecruitAgree, new ErrorDesc.Desc("{0} accepted your legion recruitment", "s", ErrorDesc.DescType.Tips));
            // GuildRecruitJoinFailed and GuildRecruitTargetHaveGuild both name the recruited
            // player. The second gives the cause, membership in another legion.
            errorDescErrorCode_ENG.Add(ErrorCode.GuildRecruitJoinFailed, new ErrorDesc.Desc("{0} you recruited failed to join legion", "s", ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.GuildRecruitTargetHaveGuild, new ErrorDesc.Desc("{0} is in another legion and failed to join yours", "s", ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.GuildDealJoinGuildSuccess, new ErrorDesc.Desc("{0} joined legion successfully", "s", ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.GuildDealJoinGuildFailed, new ErrorDesc.Desc("{0} failed to join legion", "s", ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.GuildOtherJoinGuildSuccess, new ErrorDesc.Desc("{0} joined legion", "s", ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.GuildOtherExitGuildSuccess, new ErrorDesc.Desc("{0} quitted legion", "s", ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.GuildKickGuildMemberSuccess, new ErrorDesc.Desc("{0} was kicked out from legion", "s", ErrorDesc.DescType.Tips));
            // GuildKickGuildMemberFailed is the one entry in this run where {0} falls
            // mid-sentence. One argument still fills it.
            errorDescErrorCode_ENG.Add(ErrorCode.GuildKickGuildMemberFailed, new ErrorDesc.Desc("Failed to kick out {0} from legion", "s", ErrorDesc.DescType.Tips));

            // TeamNotJoin and GuildNotJoin are parallel fixed texts, one for a team and one for a
            // legion.
            errorDescErrorCode_ENG.Add(ErrorCode.TeamNotJoin, new ErrorDesc.Desc("You are not in a team", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.GuildNotJoin, new ErrorDesc.Desc("You are not in a legion", string.Empty, ErrorDesc.DescType.Tips));
            // One "u" slot carries the donation capacity left today. The success entry on the next
            // line has the same layout, so the same argument fits either outcome; with 200, for
            // example, the text ends "Left donate capacity today: 200".
            errorDescErrorCode_ENG.Add(ErrorCode.GuildDonateFailed, new ErrorDesc.Desc("Donate failed. Left donate capacity today: {0}", "u", ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.GuildDonateSuccess, new ErrorDesc.Desc("Donate is successful. Left donate capacity today: {0}", "u", ErrorDesc.DescType.Tips));
            // GuildDonateSuccess2 is a second success text with no slot, for when no remaining
            // capacity is shown.
            errorDescErrorCode_ENG.Add(ErrorCode.GuildDonateSuccess2, new ErrorDesc.Desc("Donated", string.Empty, ErrorDesc.DescType.Tips));
            // These two team entries sit among the legion donation entries. Placement has no
            // effect, because each Add is keyed by its code.
            errorDescErrorCode_ENG.Add(ErrorCode.TeamGiveLeaderToOffLine, new ErrorDesc.Desc("cannot make offline teammate captain", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.TeamLeaveSuccess, new ErrorDesc.Desc("Left team successfully", string.Empty, ErrorDesc.DescType.Tips));


            // These entries cover legion war sign-up and entry.
            errorDescErrorCode_ENG.Add(ErrorCode.GuildBattle_NoGuild, new ErrorDesc.Desc("Not in legion. Cannot sign up for legion war", string.Empty, ErrorDesc.DescType.Tips));
            // The level arrives through a "u" slot. With 5, for example, the text reads "Legions
            // below Lv.5 cannot join legion war".
            errorDescErrorCode_ENG.Add(ErrorCode.GuildBattle_LevelLow, new ErrorDesc.Desc("Legions below Lv.{0} cannot join legion war", "u", ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.GuildBattle_PowerLvelLow, new ErrorDesc.Desc("Only vice leader or above can sign up", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.GuildBattle_EnterBattleMore, new ErrorDesc.Desc("cannot enter. Enough players of your side have entered.", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.GuildBattle_SourceLose, new ErrorDesc.Desc("Your resource point is lost", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.GuildBattle_NotInTime, new ErrorDesc.Desc("Not in sign-up time", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.GuildBattle_ApplyRepeat, new ErrorDesc.Desc("Already signed up for legion war. Canot sign up again.", string.Empty, ErrorDesc.DescType.Tips));
            // The weekly rule is literal text. No slot carries the period, so the wording changes
            // only by editing the string.
            errorDescErrorCode_ENG.Add(ErrorCode.GuildBattle_HaveGuildHome, new ErrorDesc.Desc("Already won a legion war and cannot join legion war again this week.", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.GuildBattle_ApplySuccess, new ErrorDesc.Desc("Signed up for legion war", string.Empty, ErrorDesc.DescType.Tips));
            // One "s" slot names the war whose sign-up has opened. The rest of the sentence is
            // fixed.
            errorDescErrorCode_ENG.Add(ErrorCode.GuildBattle_ApplyStart, new ErrorDesc.Desc("Sign-up of {0} war opens. Leaders can sign up for legion war at legion war panel!", "s", ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.GuildBattle_ApplyEnd, new ErrorDesc.Desc("Legion war registration is closed!", string.Empty, ErrorDesc.DescType.Tips));


            // Quick team-up entries and further legion war entries are interleaved here. The order
            // of Add calls does not matter for keyed lookups.
            errorDescErrorCode_ENG.Add(ErrorCode.TeamQuickTeamLevelLimit, new ErrorDesc.Desc("instance Lv. is too low to send quick team-up message", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.TeamQuickTeamCD, new ErrorDesc.Desc("Sent quick team-up invitation already", string.Empty, ErrorDesc.DescType.Tips));
            // TeamEnterTeam uses {0} for the captain's side of the sentence ("the team of {0}").
            // TeamSomeBodyEnterTeam below uses its {0} for the player who joined.
            errorDescErrorCode_ENG.Add(ErrorCode.TeamEnterTeam, new ErrorDesc.Desc("You joined the team of {0}", "s", ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.GuildBattle_EnterBattleFailed, new ErrorDesc.Desc("Not in legion. Failed to enter legion war.", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.GuildBattle_NowCanotEnterBattle, new ErrorDesc.Desc("cannot enter legion war now", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.GuildBattle_EnterBattleNotMember, new ErrorDesc.Desc("You are not in the chosen legion. Cannot enter.", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.GuildBattle_EnterBattlePowerLow, new ErrorDesc.Desc("Your legion status is too low to enter the war.", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.TeamQuickTeamStart, new ErrorDesc.Desc("Quick team-up invitation is sent", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.TeamQuickTeamEnterLevelLimit, new ErrorDesc.Desc("Your level is too low to join team", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.GuildBattle_AppointNpcEnterBattle, new ErrorDesc.Desc("please enter legion war from legion panel", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.TeamSomeBodyEnterTeam, new ErrorDesc.Desc("{0} joined team", "s", ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.TeamOnlyLeaderCanStartTeam, new ErrorDesc.Desc("Only captain can open quick team-up", string.Empty, ErrorDesc.DescType.Tips));
            // These entries cover legion renaming. Failure, success, length limit and leader-only
            // refusal each have their own code.
            errorDescErrorCode_ENG.Add(ErrorCode.GuildChangeGuildNameFailed, new ErrorDesc.Desc("Changing legion name failed", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.GuildChangeGuildNameSuccess, new ErrorDesc.Desc("Legion name is changed", string.Empty, ErrorDesc.DescType.Tips));
            // The "u" slot carries the maximum length. With 8, for example, the text reads "Legion
            // name contains 8 characters at most".
            errorDescErrorCode_ENG.Add(ErrorCode.GuildChangeGuildNameLong, new ErrorDesc.Desc("Legion name contains {0} characters at most", "u", ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.GuildChangeGuildNameLeader, new ErrorDesc.Desc("Only leader can change the name of the legion", string.Empty, ErrorDesc.DescType.Tips));
            // GuildRequestGuildCDTime concerns the player's own cooldown. The "_Target" variant on
            // the next line concerns the recruit's cooldown.
            errorDescErrorCode_ENG.Add(ErrorCode.GuildRequestGuildCDTime, new ErrorDesc.Desc("in legion CD. Please try again later.", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.GuildRequestGuildCDTime_Target, new ErrorDesc.Desc("HeShe is in joining CD. Recruitment failed.", string.Empty, ErrorDesc.DescType.Tips));
            // These entries cover legion fuel donation. The success entry takes the amount through
            // a "u" slot; with 100, for example, it reads "Fuel increases by 100".
            errorDescErrorCode_ENG.Add(ErrorCode.GuildContrionFailed, new ErrorDesc.Desc("Adding legion fuel failed", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.GuildContrionToMax, new ErrorDesc.Desc("Already donated enough fuel today", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.GuildContrionSuccess, new ErrorDesc.Desc("Fuel increases by {0}", "u", ErrorDesc.DescType.Tips));
            // QuickJionTeamNotFound is the fixed fallback when no team is available for quick
            // team-up.
            errorDescErrorCode_ENG.Add(ErrorCode.QuickJionTeamNotFound, new ErrorDesc.Desc("No target team for Quick team-up, create a team and wait for others", string.Empty, ErrorDesc.DescType.Tips));


            errorDescErrorCode_ENG.Add(ErrorCode.Guild_FuNotOpen, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.GuildHome_Reward_Get_Failed, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.GuildHome_SummonMonsterCD, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.Guild_TargetNotExist, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.GuildTask_AcceptFailed, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.GuildReward_GetRepeat, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.GuildReward_PlayerLevelLow, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.GuildReward_Failed, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.GuildReward_Success, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.GuildHome_JieShan, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.GuildHome_GiveUpTaskCD, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.GuildTask_Collect_Self, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.GuildTask_Collect_Target, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.GuildTask_KillMonster_Self, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.GuildTask_KillMonster_Target, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.GuildTask_HX_TaoPao, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.GuildImpeach_OnlySomeOne_Op, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.GuildImpeach_NoExist, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.GuildImpeach_Exist, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.GuildImpeach_Timeout, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.GuildImpeach_SupportSelf, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.GuildImpeach_SupportMax, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.GuildImpeach_AlreadySupport, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.GuildImpeach_CantOp, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));


            // These entries cover the bag: slot expansion, equipping, enhancement, sorting, item
            // use and gems. The sort-complete texts are kept separate for each bag and each depot.
            errorDescErrorCode_ENG.Add(ErrorCode.BagSlotOverConfigMax, new ErrorDesc.Desc("Already have the most bag grids", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.BagEquipEnLevelOverConfigMaxLevel, new ErrorDesc.Desc("Gear has been enchanced to the highest Lv.", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.BagOpenNewSlotFailed_NoMoney, new ErrorDesc.Desc("Not enough gold to open new grid", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.BagOpenNewSlotFailed_LevelLimit, new ErrorDesc.Desc("Lv. Is too low to open new grid", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.BagAddGoodsToBagFailed, new ErrorDesc.Desc("Adding Item failed", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.BagEquipOnClassNotMeet, new ErrorDesc.Desc("Class does not fit", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.BagEquipOnPlayerLevelNotMeet, new ErrorDesc.Desc("Player Lv. is too low", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.BagEquipResolveSuccess, new ErrorDesc.Desc("Dissolved successfully", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.BagResourceExchangeSuccess, new ErrorDesc.Desc("Exchanged successfully", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.BagResourceExchangeFailed, new ErrorDesc.Desc("Exchange failed", string.Empty, ErrorDesc.DescType.Tips));
            // The six sort-complete entries differ only in which container they name: item, gear
            // and gem, each for both the bag and the depot.
            errorDescErrorCode_ENG.Add(ErrorCode.BagSortItemBagComplete, new ErrorDesc.Desc("Item bag cleared now", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.BagSortEquipBagComplete, new ErrorDesc.Desc("Gear bag cleared now", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.BagSortItemStorageComplete, new ErrorDesc.Desc("Item depot cleared now", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.BagSortEquipStorageComplete, new ErrorDesc.Desc("Gear depot cleared now", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.BagSortGemBagComplete, new ErrorDesc.Desc("Gem bag cleared now", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.BagSortGemStorageComplete, new ErrorDesc.Desc("Gem depot cleared now", string.Empty, ErrorDesc.DescType.Tips));
            // These entries refuse item use for cooldown, level, class and daily count.
            errorDescErrorCode_ENG.Add(ErrorCode.BagItemUseInCD, new ErrorDesc.Desc("Item is in CD", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.BagItemNotUse, new ErrorDesc.Desc("cannot use item", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.BagItemUseLevelLimit, new ErrorDesc.Desc("Your Lv. is too low to use item", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.BagItemUseCareerLimit, new ErrorDesc.Desc("Class is not suitable to use item", string.Empty, ErrorDesc.DescType.Tips));
            // Two "u" slots. {0} is the daily use limit and {1} the uses left. With 10 and 3, for
            // example, the text reads "Today use times limit: 10, left use times:3."
            // BagItemUseDailyCountSuccess has the same layout, so the same argument pair fits
            // either outcome.
            errorDescErrorCode_ENG.Add(ErrorCode.BagItemUseDailyCountLimit, new ErrorDesc.Desc("Failed to use. Today use times limit: {0}, left use times:{1}.", "u,u", ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.BagSortGemLevelNotSame, new ErrorDesc.Desc("Gem levels are not the same", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.BagSortGemUpgradeMakeFailed, new ErrorDesc.Desc("Craft failed", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.BagSortEquipChangeError, new ErrorDesc.Desc("cannot change gear during fight", string.Empty, ErrorDesc.DescType.Tips));
            // The quality threshold is literal text and has no slot.
            errorDescErrorCode_ENG.Add(ErrorCode.BagEquipResolveQualityError, new ErrorDesc.Desc("can dissolve blue gears or above", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.BagSortGemTypeNotSame, new ErrorDesc.Desc("Gem types are not the same", string.Empty, ErrorDesc.DescType.Tips));
            // BagEquipResolvefailed names gold as the cause, while the resolve quality entry above
            // gives the quality rule. The two refusals therefore stay distinct.
            errorDescErrorCode_ENG.Add(ErrorCode.BagEquipResolvefailed, new ErrorDesc.Desc("Not enough gold. Dissolve failed.", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.BagSortGemTypeOnFull, new ErrorDesc.Desc("has inlaid with enough gems of this type", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.BagOpenItemConsumeFailed, new ErrorDesc.Desc("expensed Items are not enough", string.Empty, ErrorDesc.DescType.Tips));
            // One "u" slot carries the amount gained. With 50, for example, the text reads "Got 50
            // nobility fame".
            errorDescErrorCode_ENG.Add(ErrorCode.BagGainVipReputation, new ErrorDesc.Desc("Got {0} nobility fame", "u", ErrorDesc.DescType.Tips));

            // These entries cover polishing gear: gold, two kinds of material and stat checks.
            errorDescErrorCode_ENG.Add(ErrorCode.BagEquipRecastGoldNotEnough, new ErrorDesc.Desc("Not enough gold to polish gear", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.BagEquipRecastGeneralMaterialNotEnough, new ErrorDesc.Desc("Not enough normal stuffs to polish gear", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.BagEquipRecastUnusualMaterialNotEnough, new ErrorDesc.Desc("Not enough special stuffs to polish gear", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.BagEquipPropNotRecast, new ErrorDesc.Desc("Gear stats cannot be polished", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.BagEquipPropNotExist, new ErrorDesc.Desc("The target stats of gear do not exist", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.BagEquipPropNotRelace, new ErrorDesc.Desc("No stats to replace with", string.Empty, ErrorDesc.DescType.Tips));

            // These entries cover upgrading and honor growth for gear. The gold, material and
            // max-level cases each have their own code.
            errorDescErrorCode_ENG.Add(ErrorCode.BagEquipRefineTypeNotExist, new ErrorDesc.Desc("No gear for this position", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.BagEquipRefineGoldNotEnough, new ErrorDesc.Desc("Not enough gold for gear upgrade", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.BagEquipRefineMaterialNotEnougth, new ErrorDesc.Desc("Not enough stuffs for gear upgrade", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.BagEquipRefineHasMax, new ErrorDesc.Desc("Gear has been upgraded to the max Lv.", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.BagEquipHonorNotEnougth, new ErrorDesc.Desc("Not enough honor", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.BagEquipHonorHasMax, new ErrorDesc.Desc("Gear honor has reached the max Lv.", string.Empty, ErrorDesc.DescType.Tips));
            // BagItemUseExpInDan and BagItemExpInMax give two different reasons for refusing an
            // EXP item: a stronger potion is already in use, or EXP has hit its limit.
            errorDescErrorCode_ENG.Add(ErrorCode.BagItemUseExpInDan, new ErrorDesc.Desc("Usage failed. Already used stronger EXP potion.", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.BagTitleWordIsFull, new ErrorDesc.Desc("Lexicon is full", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.BagTitleEffectExist, new ErrorDesc.Desc("Already have the effect", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.BagEquipHonorCoinNotEnougth, new ErrorDesc.Desc("Not enough gold for gear honor growth", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.BagTitleWordExist, new ErrorDesc.Desc("Already have the phrase", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.BagItemExpInMax, new ErrorDesc.Desc("Usage failed. EXP has reached the limit.", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.BagItemNotNeedUse, new ErrorDesc.Desc("Already have the permanent fashion.", string.Empty, ErrorDesc.DescType.Tips));
            // BagEquipNotPlayerLevel ties the gear upgrade level to the role level as fixed text,
            // without numbers.
            errorDescErrorCode_ENG.Add(ErrorCode.BagEquipNotPlayerLevel, new ErrorDesc.Desc("Gear upgrade Lv. Cannot exceed role Lv.", string.Empty, ErrorDesc.DescType.Tips));
            // Same two-slot layout as BagItemUseDailyCountLimit, with {0} the limit and {1} the
            // remainder. Keep the two texts in step if the slot order changes.
            errorDescErrorCode_ENG.Add(ErrorCode.BagItemUseDailyCountSuccess, new ErrorDesc.Desc("Successfully used. Today use times limit: {0}, left use times:{1}.", "u,u", ErrorDesc.DescType.Tips));

            // These entries give the reasons a resource exchange fails: class, gold, exchange
            // count and level.
            errorDescErrorCode_ENG.Add(ErrorCode.BagResourceExchangeFailedCareer, new ErrorDesc.Desc("Exchanged failed. Exchange is not available for your class.", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.BagResourceExchangeFailedCanPay, new ErrorDesc.Desc("Exchanged failed. Gold is not enough.", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.BagResourceExchangeFailedLimit, new ErrorDesc.Desc("Exchanged failed. No more exchange times.", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.BagResourceExchangeFailedLevel, new ErrorDesc.Desc("Exchanged failed. Your Lv. is too low.", string.Empty, ErrorDesc.DescType.Tips));
            // These entries cover gear star-up: role level, materials, gold and the star cap.
            errorDescErrorCode_ENG.Add(ErrorCode.BagEquipStarLvNotOverPlayer, new ErrorDesc.Desc("Please increase role Lv.", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.BagEquipStarMaterialNotEnougth, new ErrorDesc.Desc("Stuffs are not enough for gear star-up", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.BagEquipStarCoinNotEnougth, new ErrorDesc.Desc("Gold is not enough for gear star-up", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.BagEquipStarMaxLevel, new ErrorDesc.Desc("Gear has reached the highest star Lv.", string.Empty, ErrorDesc.DescType.Tips));
            // These entries refuse item use by target or map type. BagUseItemKvFailed reports that
            // a kill point of 0 needs no item; that 0 is literal text.
            errorDescErrorCode_ENG.Add(ErrorCode.BagUseItemButErrorTarget, new ErrorDesc.Desc("Usage failed. Can only use on other players.", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.BagUseItemOnlyNormalMap, new ErrorDesc.Desc("Usage failed. Can only use in normal maps.", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.BagUseItemKvFailed, new ErrorDesc.Desc("Current kill point is 0. No need to use!", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.FashionPriceExpire, new ErrorDesc.Desc("Current fashion price expires. Please try again.", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.BuyItem4GrowUpOK, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.BuyItem4GrowUpNot, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));


            // These entries cover pets: battle state, cooldown, skills and their refining,
            // star-up, gear, naming, summoning, mounting, aiding, rebirth and stat raises.
            errorDescErrorCode_ENG.Add(ErrorCode.PetHasBattle, new ErrorDesc.Desc("Pet is sent to figth", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.PetHasNotCD, new ErrorDesc.Desc("in pet CD", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.PetSkillTypeError, new ErrorDesc.Desc("Wrong pet skill type", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.PetSkillUnLock, new ErrorDesc.Desc("Pet skill is stil locked", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.PetSkillCastCoinNotEnough, new ErrorDesc.Desc("Not enough gold for pet skill refine", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.PetSkillCastMaterialNotEnough, new ErrorDesc.Desc("Not enough stuffs for pet skill refine", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.PetSkillCastError, new ErrorDesc.Desc("Pet skill refine error", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.PetSkillReplaceError, new ErrorDesc.Desc("Pet skill replace error", string.Empty, ErrorDesc.DescType.Tips));
            // PetNotExistError and PetMountNotExist store the same "Pet does not exist" text, as
            // do PvePet_Not_Exist and PvpPet_Have_Exist further down. The four codes read alike to
            // the player.
            errorDescErrorCode_ENG.Add(ErrorCode.PetNotExistError, new ErrorDesc.Desc("Pet does not exist", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.PetUpStarCoinNotEnough, new ErrorDesc.Desc("Not enough gold for pet star-up", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.PetUpStarMaterialNotEnough, new ErrorDesc.Desc("Not enough stuffs for pet star-up", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.PetUpStarError, new ErrorDesc.Desc("Pet star-up error", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.PetHasExistError, new ErrorDesc.Desc("Pet already exists", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.PetMountNotExist, new ErrorDesc.Desc("Pet does not exist", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.PetMountHasBattle, new ErrorDesc.Desc("cannot ride on pet during fight", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.PetMountHasSleep, new ErrorDesc.Desc("Pet is sleeping", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.PetMountNotSwitch, new ErrorDesc.Desc("cannot switch pets during fight", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.PetUpStarMaxLevel, new ErrorDesc.Desc("Pet has reached the highest star Lv.", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.PetEquipStrNotExist, new ErrorDesc.Desc("No pet gear to upgrade", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.PetEquipStrMaterialNotEnough, new ErrorDesc.Desc("Not enough stuffs for pet gear upgrade", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.PetEquipStrMaxLv, new ErrorDesc.Desc("Pet gear has been upgraded to the max Lv.", string.Empty, ErrorDesc.DescType.Tips));
            // These four entries cover pet naming: a duplicate name, an illegal name, too short
            // and too long. None carries a length value, so no bounds appear in the text.
            errorDescErrorCode_ENG.Add(ErrorCode.PetNameIsName, new ErrorDesc.Desc("Pet name already exists", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.PetNameIsNotValidate, new ErrorDesc.Desc("Pet name is illegal", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.PetNameLenNotEnough, new ErrorDesc.Desc("Pet name is too short", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.PetNameLenOutMax, new ErrorDesc.Desc("Pet name is too long", string.Empty, ErrorDesc.DescType.Tips));
            // PetHasShow and PetHasHide are the two summon-state refusals. PetMountHasNotShow
            // links riding to summoning.
            errorDescErrorCode_ENG.Add(ErrorCode.PetHasShow, new ErrorDesc.Desc("Pet is already summoned", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.PetHasHide, new ErrorDesc.Desc("Pet is already taken back", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.PetMountHasNotShow, new ErrorDesc.Desc("Pet is unsummoned. Cannot ride.", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.PetMountHasAssistBattle, new ErrorDesc.Desc("Pet is aiding now", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.PetMountHasCancelAssistBattle, new ErrorDesc.Desc("Aiding is canceled", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.PetNameMaterialNotEnough, new ErrorDesc.Desc("Not enough stuffs to change pet name", string.Empty, ErrorDesc.DescType.Tips));
            // PetAssistBattleMax gives no count of aiding pets; the limit is not in the text.
            errorDescErrorCode_ENG.Add(ErrorCode.PetAssistBattleMax, new ErrorDesc.Desc("Already have enough aiding pets", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.PetRawMaterialNotEnough, new ErrorDesc.Desc("Not enough stuffs for pet rebirth", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.PetRawMaxLevel, new ErrorDesc.Desc("Pet rebirth has reached the max Lv.", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.PetAttaMaterialNotEnough, new ErrorDesc.Desc("Not enough stuffs for pet stats raise", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.PetAttaNotAdd, new ErrorDesc.Desc("Please raise pet stats first", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.PetAttaCoinNotEnough, new ErrorDesc.Desc("Not enough gold forPet stats raise", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.PetMountHasOnMount, new ErrorDesc.Desc("Already on pet. Cannot ride pet again.", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.PetMountHasExpress, new ErrorDesc.Desc("Pet expires", string.Empty, ErrorDesc.DescType.Tips));


            // These entries cover instances (copy maps): level, team level, captain start, entry
            // count, prerequisites, resets and status.
            errorDescErrorCode_ENG.Add(ErrorCode.CopyMapLevelLimit, new ErrorDesc.Desc("Lv. Is too low to enter instance. Level up first.", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.CopyMapTeamMemberLevelLimit, new ErrorDesc.Desc("Team member Lv. is too low to enter instance", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.CopyMapLeaderNotStart, new ErrorDesc.Desc("Captain has not opened the instance yet", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.CopyMapCountLimit, new ErrorDesc.Desc("No more times to enter instance", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.CopyMapNoTaskCond, new ErrorDesc.Desc("The previous quest is not finished", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.CopyMapNoItemCond, new ErrorDesc.Desc("No Item required for entering instance", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.CopyMapInCopyMapReset, new ErrorDesc.Desc("cannot reset instance inside the instance", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.CopyMapNotFound, new ErrorDesc.Desc("cannot find the relevant instance", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.CopyMapResetSuccess, new ErrorDesc.Desc("instance is reset", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.CopyMapResetFailed, new ErrorDesc.Desc("Resetting instance failed", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.CopyMapStatusError, new ErrorDesc.Desc("cannot enter plance or instance now", string.Empty, ErrorDesc.DescType.Tips));
            // Two "u" slots. {0} is the full count and {1} the finished count. With 10 and 4, for
            // example, the text reads "The full bar is 10. You have finished 4."
            errorDescErrorCode_ENG.Add(ErrorCode.CopyMapScheduleComplete, new ErrorDesc.Desc("The full bar is {0}. You have finished {1}.", "u,u", ErrorDesc.DescType.Tips));

            // These entries cover space rifts: entry refusals, the level requirement, the death
            // allowance and progress.
            errorDescErrorCode_ENG.Add(ErrorCode.EnterRiftBitPlaneFailed, new ErrorDesc.Desc("Failed to enter plane of space rift", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.EnterRiftNotFoundTeamLeader, new ErrorDesc.Desc("Not at the same map queue with captain. Failed to enter space rift.", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.EnterRiftAlreadyBitMap, new ErrorDesc.Desc("Already in plane. Cannot enter other planes.", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.EnterRiftNotRiftMap, new ErrorDesc.Desc("Not the map of space rift", string.Empty, ErrorDesc.DescType.Tips));
            // One "u" slot carries the level. With 40, for example, the text reads "Reach Lv.40 to
            // enter".
            errorDescErrorCode_ENG.Add(ErrorCode.EnterRiftLevelNotEnough, new ErrorDesc.Desc("Reach Lv.{0} to enter", "u", ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.EnterRiftYouNotLeader, new ErrorDesc.Desc("You are not captain. Cannot open space rift.", string.Empty, ErrorDesc.DescType.Tips));
            // One "u" slot carries the remaining death allowance. With 2, for example, the text
            // reads "with 2 more death, you will fail this challenge."
            errorDescErrorCode_ENG.Add(ErrorCode.CanDieCount, new ErrorDesc.Desc("with {0} more death, you will fail this challenge.", "u", ErrorDesc.DescType.Tips));
            // Two "u" slots: the total number of rifts first, then the number finished. With 5 and
            // 2, for example, the text reads "There are 5 rifts in total. You have finished 2."
            errorDescErrorCode_ENG.Add(ErrorCode.RiftCollectTips, new ErrorDesc.Desc("There are {0} rifts in total. You have finished {1}.", "u,u", ErrorDesc.DescType.Tips));
            // One "u" slot carries the wait in seconds. With 30, for example, the text reads "can
            // enter again in 30 sec".
            errorDescErrorCode_ENG.Add(ErrorCode.EnterRiftIntervalTime, new ErrorDesc.Desc("can enter again in {0} sec", "u", ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.RiftKillMonsterComplete, new ErrorDesc.Desc("Kill rift guards to finish instance", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.RiftCollectItemComplete, new ErrorDesc.Desc("Collect rift shard to finish instance", string.Empty, ErrorDesc.DescType.Tips));

            // These entries cover the chaos battle event: sign-up, opening and closing notices,
            // kill streaks, honor and the boss reward.
            errorDescErrorCode_ENG.Add(ErrorCode.ActivityHDApplyAlready, new ErrorDesc.Desc("Already signed up. Canot sign up again.", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.ActivityHDApplySuccess, new ErrorDesc.Desc("Signed up", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.ActivityHDNotStart, new ErrorDesc.Desc("Battle is not open", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.ActivityHDLevelNotEnough, new ErrorDesc.Desc("Your Lv. is too low", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.ActivityHDWillStart, new ErrorDesc.Desc("The chaos battle is about to open. Let us see who will become the king!", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.ActivityHDAlreadyStart, new ErrorDesc.Desc("Chaos battle officially opens now. Warriors, go fight for honor!", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.ActivityHDAlreadyEnd, new ErrorDesc.Desc("Registration of chaos battle is over. Please come next time!", string.Empty, ErrorDesc.DescType.Tips));
            // This entry and the next two share the spec "s,u": a name in {0} and a count in {1}.
            // Only the closing phrase differs, so one argument pair fits any of the three; with X
            // and 5, for example, it reads "X has killed 5 people in a row."
            errorDescErrorCode_ENG.Add(ErrorCode.ActivityHDLXKillPlayer1, new ErrorDesc.Desc("{0} has killed {1} people in a row. So brave!", "s,u", ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.ActivityHDLXKillPlayer2, new ErrorDesc.Desc("{0} has killed {1} people in a row. That is a real hero!", "s,u", ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.ActivityHDLXKillPlayer3, new ErrorDesc.Desc("{0} has killed {1} people in a row. That should be crowned king of battle!", "s,u", ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.ActivityHDMapNotTeam, new ErrorDesc.Desc("cannot team up in event map", string.Empty, ErrorDesc.DescType.Tips));
            // One "s" slot names the top damage dealer. The rest of the announcement is fixed.
            errorDescErrorCode_ENG.Add(ErrorCode.ActivityHDKillBossRewardID, new ErrorDesc.Desc("{0} created the most DMG to chaos lord and won the ultimate rewards!", "s", ErrorDesc.DescType.Tips));
            // One "u" slot carries the honor gained. With 20, for example, the text reads "Got 20
            // honor".
            errorDescErrorCode_ENG.Add(ErrorCode.ActivityHDGetHonorNumber, new ErrorDesc.Desc("Got {0} honor", "u", ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.ActivityHDEnterBattleFailed, new ErrorDesc.Desc("cannot enter chaos battle from instance or plane", string.Empty, ErrorDesc.DescType.Tips));
            // EnterCopyMapReputationNotJiShu is registered among the chaos battle entries. Its key
            // is what matters for lookup, not its position.
            errorDescErrorCode_ENG.Add(ErrorCode.EnterCopyMapReputationNotJiShu, new ErrorDesc.Desc("Nobility welfare: this time will not be counted in daily times limit", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.ActivityHDBattleEnd, new ErrorDesc.Desc("Chaos battle is about to end today. Thanks for your participation.", string.Empty, ErrorDesc.DescType.Tips));
            // ActivityHDBattleGetHonorMax states the daily honor cap with no slot, so the cap
            // value is not shown.
            errorDescErrorCode_ENG.Add(ErrorCode.ActivityHDBattleGetHonorMax, new ErrorDesc.Desc("You have got enough honor from chaos battle today and cannot get more.", string.Empty, ErrorDesc.DescType.Tips));

            // Three "u" slots are used. {2} prints in brackets after {1}.
            errorDescErrorCode_ENG.Add(ErrorCode.ActivityCityMonsterKillMonsterNumber, new ErrorDesc.Desc("Mobs of wave {0} have been killed: {1}({2})", "u,u,u", ErrorDesc.DescType.Tips));
            // One "u" slot carries the seconds until the next wave. With 15, for example, the text
            // reads "The next wave will come in 15 sec".
            errorDescErrorCode_ENG.Add(ErrorCode.ActivityCityMonsterNextFresh, new ErrorDesc.Desc("The next wave will come in {0} sec", "u", ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.ActivityCityMonsterAlreadyCollect, new ErrorDesc.Desc("You have picked the treasure today. Leave some for others!", string.Empty, ErrorDesc.DescType.Tips));
            // One "u" slot carries the level needed to pick the treasure. With 25, for example,
            // the text reads "Need to reach Lv.25 to pick treasure."
            errorDescErrorCode_ENG.Add(ErrorCode.ActivityCityMonsterCollectLevelLower, new ErrorDesc.Desc("Need to reach Lv.{0} to pick treasure. Level up first!", "u", ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.ActivityCityMonsterFreshBoss, new ErrorDesc.Desc("Final chief appears at azure city", string.Empty, ErrorDesc.DescType.Tips));
            // These entries cover instance capacity, rift entry count, retrying an instance and
            // leaving the chaos battle registration.
            errorDescErrorCode_ENG.Add(ErrorCode.CopyMapMaxNum, new ErrorDesc.Desc("Already enough players in the instance", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.EnterRiftAlreadyMaxTimes, new ErrorDesc.Desc("No more times to enter space rift", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.GoonCopyMap_MustBeLeader, new ErrorDesc.Desc("Only captain can challenge instance again", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.GoonCopyMap_Failed, new ErrorDesc.Desc("cannot challenge instance again", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.CancelHDBattleApply_Failed, new ErrorDesc.Desc("Failed to exit from chaos battle registration", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.CancelHDBattleApply_Success, new ErrorDesc.Desc("Exited from chaos battle registration", string.Empty, ErrorDesc.DescType.Tips));







            // These entries cover the king battle and saluting the king.
            errorDescErrorCode_ENG.Add(ErrorCode.KingBattleNoKing, new ErrorDesc.Desc("There is no king now", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.KingBattleNotStart, new ErrorDesc.Desc("Event is over! please come next time!", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.KingBattleNotHaveQuota, new ErrorDesc.Desc("Map is full. Please wait a sec.", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.KingGiveFlowerDeny, new ErrorDesc.Desc("Saluted today. Please come tomorrow!", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.KingGiveFlowerFail, new ErrorDesc.Desc("Liking king failed. Please try again later.", string.Empty, ErrorDesc.DescType.Tips));

            // These entries cover event exchanges: count, time window, configuration and items.
            errorDescErrorCode_ENG.Add(ErrorCode.ActExchange_OutOfCount, new ErrorDesc.Desc("No more times for exchange", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.ActExchange_OutOfTime, new ErrorDesc.Desc("Not in exchange time", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.ActExchange_No_Cfg, new ErrorDesc.Desc("Wrong exchange number", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.ActExchange_ItemNotEnough, new ErrorDesc.Desc("insufficient Items", string.Empty, ErrorDesc.DescType.Tips));
            // KingGiveFlowerSucc and KingGiveFlowerDeny4self are registered after the exchange
            // entries. The flower codes are spread over two places in this method, so check both
            // when editing them.
            errorDescErrorCode_ENG.Add(ErrorCode.KingGiveFlowerSucc, new ErrorDesc.Desc("You have saluted and got blessed", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.KingGiveFlowerDeny4self, new ErrorDesc.Desc("King cannot salute himself", string.Empty, ErrorDesc.DescType.Tips));
            // These entries cover quest acceptance, progress and submission. SettingSaveOk and
            // SettingSaveError sit among them.
            errorDescErrorCode_ENG.Add(ErrorCode.CopyMap_OnePlayer_LeaveTeam, new ErrorDesc.Desc("Please exit from team to challenge single instance", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.TaskFailed_IsMax, new ErrorDesc.Desc("Already have enough acceptable quests", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.TaskFailed_IsNotExit, new ErrorDesc.Desc("Quest does not exist", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.TaskFailed_IsExit, new ErrorDesc.Desc("Already accepted the quest", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.TaskFailed_Level, new ErrorDesc.Desc("Player Lv. is too low to accept quest", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.TaskFailed_Job, new ErrorDesc.Desc("Player class does not fit", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.TaskFailed_Completed, new ErrorDesc.Desc("Already finished", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.TaskFailed_NotAccept, new ErrorDesc.Desc("Have not accepted the quest", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.TaskFailed_NotCondition, new ErrorDesc.Desc("Not qualified to finish quest", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.TaskFailed_AcceptFail, new ErrorDesc.Desc("Accepting quest failed", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.TaskFailed_UpdateFail, new ErrorDesc.Desc("Updating quest failed", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.TaskFailed_SubmitFail, new ErrorDesc.Desc("Submitting quest failed", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.SettingSaveOk, new ErrorDesc.Desc("Saved successfully", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.SettingSaveError, new ErrorDesc.Desc("Saving failed", string.Empty, ErrorDesc.DescType.Tips));
            // TaskFailed_LoopTaskFail gives no count of cyclic quests; the shortfall is not shown
            // as a number.
            errorDescErrorCode_ENG.Add(ErrorCode.TaskFailed_LoopTaskFail, new ErrorDesc.Desc("Have not accepted enough cyclic quests", string.Empty, ErrorDesc.DescType.Tips));



            // These entries report each outcome of redeeming a CDKey, from success through rate
            // limiting, reuse, batch reuse, expiry, server mismatch, an error while receiving and
            // an unknown key.
            errorDescErrorCode_ENG.Add(ErrorCode.ActiveCode_Succ, new ErrorDesc.Desc("CDKey received", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.ActiveCode_Fail_TooFast, new ErrorDesc.Desc("CDKey entered too fast", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.ActiveCode_Fail_Used, new ErrorDesc.Desc("CDKey has been used", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.ActiveCode_Fail_BatchUsed, new ErrorDesc.Desc("Have received the same batch of CDKey", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.ActiveCode_Fail_TimeOut, new ErrorDesc.Desc("CDKey has expired", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.ActiveCode_Fail_ServerID, new ErrorDesc.Desc("CDKey cannot be used in this server", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.ActiveCode_Fail_Exception, new ErrorDesc.Desc("CDKey receiving error", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.ActiveCode_Fail_NotExist, new ErrorDesc.Desc("CDKey does not exist", string.Empty, ErrorDesc.DescType.Tips));


            // These entries cover awake cards: class fit, shard count for activation and upgrade,
            // gold, wrong shards, the level cap and inactive cards.
            errorDescErrorCode_ENG.Add(ErrorCode.AwakenCardClass_Error, new ErrorDesc.Desc("Class is not fit for awake card", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.AwakenActiveCard_Enough, new ErrorDesc.Desc("shards are not enough for awake card activation", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.AwakenUpCard_Enough, new ErrorDesc.Desc("shards are not enough for awake card upgrade", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.AwakenUpCardCoin_Enough, new ErrorDesc.Desc("Gold is not enough for awake card upgrade", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.AwakenUpCard_Error, new ErrorDesc.Desc("shards are wrong for awake card upgrade", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.AwakenUpCard_Max, new ErrorDesc.Desc("Awake card has reached the max Lv.", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.AwakenCardNotActive, new ErrorDesc.Desc("Awake card is not activated yet", string.Empty, ErrorDesc.DescType.Tips));


            // These entries cover sign-in: success, already signed and not yet possible.
            errorDescErrorCode_ENG.Add(ErrorCode.SignIn_Succ, new ErrorDesc.Desc("Signed in successfully", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.SignIn_Have_Signed, new ErrorDesc.Desc("Already signed in", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.SignIn_Can_Not_Signed, new ErrorDesc.Desc("cannot sign in yet", string.Empty, ErrorDesc.DescType.Tips));



            // These entries cover binding a mobile number: platform and general failures,
            // conflicting numbers, an already bound role, rewards already claimed, an unbound
            // account and success.
            errorDescErrorCode_ENG.Add(ErrorCode.BindPhone_Selrifen_Error, new ErrorDesc.Desc("Binding with platform failed", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.BindPhone_Failed, new ErrorDesc.Desc("Binding failed", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.BindPhone_Number_Has_Bind, new ErrorDesc.Desc("This number has been bound with another account", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.BindPhone_Number_Is_Different, new ErrorDesc.Desc("This number is different from the bound number", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.BindPhone_Role_Has_Bind, new ErrorDesc.Desc("This role has been bound with mobile number", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.BindPhone_Has_Get_Award, new ErrorDesc.Desc("Role has received rewards", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.BindPhone_Not_Bind, new ErrorDesc.Desc("Account has not been bound with mobile number", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.BindPhone_Bind_Success, new ErrorDesc.Desc("Bound", string.Empty, ErrorDesc.DescType.Tips));


            // These entries cover mall purchases: success, full bag, each currency and items
            // short, removed item, the amount range and a general failure.
            errorDescErrorCode_ENG.Add(ErrorCode.MallBuy_Succ, new ErrorDesc.Desc("Bought successfully", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.MallBuy_Bag_Full, new ErrorDesc.Desc("Bag is full. Please make room first.", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.MallBuy_Diamond_Not_Enough, new ErrorDesc.Desc("Not enough diamond", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.MallBuy_Integral_Not_Enough, new ErrorDesc.Desc("Not enough score", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.MallBuy_Item_Not_Enough, new ErrorDesc.Desc("Not enough Items", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.MallBuy_Delay, new ErrorDesc.Desc("Item is removed", string.Empty, ErrorDesc.DescType.Tips));
            // The amount range 1-999 is literal text. If the accepted range changes, this string
            // has to be edited to match.
            errorDescErrorCode_ENG.Add(ErrorCode.MallBuy_Error_Num, new ErrorDesc.Desc("Purchase failed. The amount range is 1-999.", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.MallBuy_failed, new ErrorDesc.Desc("Purchase failed", string.Empty, ErrorDesc.DescType.Tips));
            // MallBuy_BindDiamond_Not_Enough is separate from MallBuy_Diamond_Not_Enough, so bound
            // and unbound diamonds each have their own refusal text.
            errorDescErrorCode_ENG.Add(ErrorCode.MallBuy_BindDiamond_Not_Enough, new ErrorDesc.Desc("Not enough bound diamond", string.Empty, ErrorDesc.DescType.Tips));


            // These entries cover the mystic shop: an expired list, buying, sold-out items and
            // refresh.
            errorDescErrorCode_ENG.Add(ErrorCode.MysteriousShop_ItemOutOfDate, new ErrorDesc.Desc("The Item list has expired", string.Empty, ErrorDesc.DescType.Tips));
            // One "s" slot names the item bought. With X, for example, the text reads "Bought X
            // successfully".
            errorDescErrorCode_ENG.Add(ErrorCode.MysteriousShop_BuySuccess, new ErrorDesc.Desc("Bought {0} successfully", "s", ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.MysteriousShop_BuyFailed, new ErrorDesc.Desc("Purchase failed", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.MysteriousShop_NoMore, new ErrorDesc.Desc("The Items are sold out", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.MysteriousShop_FreshSuccess, new ErrorDesc.Desc("Refreshed mystic shop successfully", string.Empty, ErrorDesc.DescType.Tips));



            // These entries cover rival duels: level, cooldown, the rival's state, map rules,
            // refusal, both sides' duel status, results and blacklist checks.
            errorDescErrorCode_ENG.Add(ErrorCode.BattleLearnErrorLv, new ErrorDesc.Desc("Player Lv. is too low", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.BattleLearnErrorCd, new ErrorDesc.Desc("Still in CD", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.BattleLearnErrorDead, new ErrorDesc.Desc("Rival has died", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.BattleLearnErrorExist, new ErrorDesc.Desc("Rival does not exist", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.BattleLearnErrorMap, new ErrorDesc.Desc("cannot rival in map", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.BattleLearnErrorMapDiff, new ErrorDesc.Desc("Rival is not at the same map with you", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.BattleLearnErrorEnterBitMap, new ErrorDesc.Desc("Failed to enter rival plane", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.BattleLearnErrorRefuse, new ErrorDesc.Desc("HeShe refused to rival with you", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.BattleLearnErrorSelfStatus, new ErrorDesc.Desc("You are rivaling now", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.BattleLearnErrorTargetStatus, new ErrorDesc.Desc("HeShe is rivaling now", string.Empty, ErrorDesc.DescType.Tips));
            // This entry and the next two use DescType.Chat and the spec "s,s". In the defeat and
            // win texts {0} is the challenger and {1} the challenged. Swapping the arguments would
            // swap who is reported as winning or losing.
            errorDescErrorCode_ENG.Add(ErrorCode.BattleLearnFailure, new ErrorDesc.Desc("{0} challenged {1} but failed and got beaten badly", "s,s", ErrorDesc.DescType.Chat));
            errorDescErrorCode_ENG.Add(ErrorCode.BattleLearnWin, new ErrorDesc.Desc("{0} challenged {1} and won. Congrats!", "s,s", ErrorDesc.DescType.Chat));
            // In the draw text both names are on equal footing, so the argument order only changes
            // which name is read first.
            errorDescErrorCode_ENG.Add(ErrorCode.BattleLearnDraw, new ErrorDesc.Desc("{0} and {1} called a draw after rivaling for a long time.", "s,s", ErrorDesc.DescType.Chat));
            errorDescErrorCode_ENG.Add(ErrorCode.BattleLearnSendOut, new ErrorDesc.Desc("Request is sent. Waiting for reply.", string.Empty, ErrorDesc.DescType.Tips));
            // BattleLearnErrorTargetInBlack and BattleLearnErrorSelfInBlack reuse the texts of
            // FriendAddInBlackList and ChatErrorInBlack for the two directions of a blacklist.
            errorDescErrorCode_ENG.Add(ErrorCode.BattleLearnErrorTargetInBlack, new ErrorDesc.Desc("HeShe is in your blacklist", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.BattleLearnErrorSelfInBlack, new ErrorDesc.Desc("You are in hisHer blacklist", string.Empty, ErrorDesc.DescType.Tips));

            // One "u" slot carries the increase. With 10, for example, the text reads "Your kill
            // point increases by 10".
            errorDescErrorCode_ENG.Add(ErrorCode.BattleLearnKillValue, new ErrorDesc.Desc("Your kill point increases by {0}", "u", ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.BattleLearnKillBuff, new ErrorDesc.Desc("Your kill point is too high and punishment befalls you", string.Empty, ErrorDesc.DescType.Tips));

            // These entries cover treasure digging: distance, map and success.
            errorDescErrorCode_ENG.Add(ErrorCode.Treasure_Not_Right_Pos, new ErrorDesc.Desc("too far away from treasure location", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.Treasure_Not_Treasure_Map, new ErrorDesc.Desc("This is not treasure map", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.Treasure_Dig_Success, new ErrorDesc.Desc("Digged out treasure", string.Empty, ErrorDesc.DescType.Tips));


            // These entries cover lucky coins: friendship and blacklist checks, daily limits,
            // online state, the draw and the level gate.
            errorDescErrorCode_ENG.Add(ErrorCode.LuckyCoin_Not_Your_Friend, new ErrorDesc.Desc("Sending failed. HeShe is not your friend yet.", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.LuckyCoin_Is_In_Your_BL, new ErrorDesc.Desc("Sending failed. HeShe is in your blacklist.", string.Empty, ErrorDesc.DescType.Tips));
            // LuckyCoin_Your_In_BL and LuckyCoin_You_Are_In_BL store the same text, so both codes
            // read identically.
            errorDescErrorCode_ENG.Add(ErrorCode.LuckyCoin_Your_In_BL, new ErrorDesc.Desc("Sending failed. You are in hisHer blacklist.", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.LuckyCoin_Already_Give, new ErrorDesc.Desc("Sending failed. Have sent himher today.", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.LuckyCoin_Friend_OffLine, new ErrorDesc.Desc("Sending failed. HeShe is offline or in cross-server battle", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.LuckyCoin_Friend_Coin_Full, new ErrorDesc.Desc("Sending failed. HeShe has received enough lucky coin today.", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.LuckyCoin_Give_Success, new ErrorDesc.Desc("You have sent himher a lucky coin", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.LuckyCoin_Is_Use_Up, new ErrorDesc.Desc("cannot draw. You are out of lucky coin.", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.LuckyCoin_You_Are_In_BL, new ErrorDesc.Desc("Sending failed. You are in hisHer blacklist.", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.LuckyCoin_You_Are_Not_Friend, new ErrorDesc.Desc("Sending failed. HeShe has not added you as friend.", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.LuckyCoin_Not_Lucky, new ErrorDesc.Desc("Sorry that you did not win the prize.", string.Empty, ErrorDesc.DescType.Tips));
            // One "s" slot, wrapped in literal angle brackets, names the sender. With X, for
            // example, the text reads "You got the lucky coin <X> sent you".
            errorDescErrorCode_ENG.Add(ErrorCode.LuckyCoin_You_Gain_Coin, new ErrorDesc.Desc("You got the lucky coin <{0}> sent you", "s", ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.LuckyCoin_Lucky, new ErrorDesc.Desc("You won the prize!", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.LuckyCoin_Award_Gain_Already, new ErrorDesc.Desc("Rewards received", string.Empty, ErrorDesc.DescType.Tips));
            // The level gate "Lv.20" is literal text in this entry and in the next one, which
            // states the same gate for the friend. Neither takes the level through a slot.
            errorDescErrorCode_ENG.Add(ErrorCode.LuckyCoin_NotOpen, new ErrorDesc.Desc("Sending failed. You have not reached Lv.20. Lucky draw is not open yet.", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.LuckyCoin_FriendNotOpen, new ErrorDesc.Desc("Sending failed. Friend has not reached Lv.20. Lucky draw is not open yet.", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.LuckyCoin_OneKeyGiveLuckySuccess, new ErrorDesc.Desc("Sent all online friends lucky coin!", string.Empty, ErrorDesc.DescType.Tips));



            // These entries cover the personality page: tags, likes, profile edits, friendship
            // checks and reports.
            errorDescErrorCode_ENG.Add(ErrorCode.Personality_MaxTags, new ErrorDesc.Desc("You have enough tags!", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.Personality_Tag_Empty, new ErrorDesc.Desc("Tag is blank", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.Personality_Today_Already_Add_Impress, new ErrorDesc.Desc("Already added tag to the friend", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.Personality_Impress_Full, new ErrorDesc.Desc("HeShe already has enough tags", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.Personality_Today_Already_Add_Praise, new ErrorDesc.Desc("Already liked the player today", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.Personality_Praise_Success, new ErrorDesc.Desc("Liked", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.Personality_AddImpress_Success, new ErrorDesc.Desc("Tag added", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.Personality_AddExtenInfo_Success, new ErrorDesc.Desc("Basic info edited", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.Personality_You_Are_Not_His_Friend, new ErrorDesc.Desc("HeShe has not added you as friend.", string.Empty, ErrorDesc.DescType.Tips));
            // One "s" slot in literal angle brackets names who added the tag. With X, for example,
            // the text reads "<X> added new tag to you."
            errorDescErrorCode_ENG.Add(ErrorCode.Personality_Gain_New_Impression, new ErrorDesc.Desc("<{0}> added new tag to you. Go to check it!", "s", ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.Personality_Not_Friend, new ErrorDesc.Desc("You has not added himher as friend.", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.Personality_Report_Success, new ErrorDesc.Desc("Reported", string.Empty, ErrorDesc.DescType.Tips));
            // The once-per-day rule is literal text with no slot.
            errorDescErrorCode_ENG.Add(ErrorCode.Personality_Today_Already_Reported, new ErrorDesc.Desc("can only report one player once per day", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.Personality_Impression_Empty, new ErrorDesc.Desc("Tag cannot be empty", string.Empty, ErrorDesc.DescType.Tips));






            // These entries cover the legion instance: open and closed notices, activation, entry,
            // the leader check, cooldown and re-activation.
            errorDescErrorCode_ENG.Add(ErrorCode.GuildCopy_Open, new ErrorDesc.Desc("Legion instance is open. Join the war now!", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.GuildCopy_Close, new ErrorDesc.Desc("Legion instance is over", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.GuildCopy_Not_Open, new ErrorDesc.Desc("Legion instance is not open yet", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.GuildCopy_Active_Failed, new ErrorDesc.Desc("Activating legion instance failed", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.GuildCopy_Enter_Failed, new ErrorDesc.Desc("Entering legion instance failed", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.GuildCopy_GuildLevel_limited, new ErrorDesc.Desc("Only leader can open legion instance(Team)", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.GuildCopy_CD, new ErrorDesc.Desc("in legion instance(Team) CD", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.GuildCopy_Already_Active, new ErrorDesc.Desc("cannot open legion instance again when It is already open", string.Empty, ErrorDesc.DescType.Tips));
            // This recharge entry and the next two carry the order number through an "s" slot. It
            // is spelled "s" even though it is a number, so it is passed as text.
            errorDescErrorCode_ENG.Add(ErrorCode.RechargeCheckFailCode, new ErrorDesc.Desc("top-up verification failed. Order number: {0}", "s", ErrorDesc.DescType.Tips));
            // Two "s" slots: {0} is a status inside literal square brackets and {1} the order
            // number. With A and 123, for example, the text reads "top-up status: [A] failed.
            // Order number: 123". The processing entry on the next line has the same layout.
            errorDescErrorCode_ENG.Add(ErrorCode.RechargeCheckCode, new ErrorDesc.Desc("top-up status: [{0}] failed. Order number: {1}", "s,s", ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.RechargeDealCode, new ErrorDesc.Desc("top-up processing: [{0}] failed. Order number: {1}", "s,s", ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.AchieveErrorNotExist, new ErrorDesc.Desc("Achievement of % does not exist", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.AchieveErrorNotComplete, new ErrorDesc.Desc("% has not finished all requests. Cannot get achieve.", string.Empty, ErrorDesc.DescType.Tips));
            // These entries cover nobility level and welfare claims.
            errorDescErrorCode_ENG.Add(ErrorCode.VipLevelLimit, new ErrorDesc.Desc("Nobility Lv. is too low", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.VipRewardHaveGet, new ErrorDesc.Desc("Already received the welfare", string.Empty, ErrorDesc.DescType.Tips));
            // These entries cover rank reward claims. GetRankRewardFailedNotItem and
            // GetRankRewardFailedCDTime give specific causes; GetRankRewardFailed is the general
            // case.
            errorDescErrorCode_ENG.Add(ErrorCode.GetRankRewardFailedNotItem, new ErrorDesc.Desc("Receiving failed. No rewards to claim now.", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.GetRankRewardFailed, new ErrorDesc.Desc("Failed to receive", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.GetRankRewardFailedCDTime, new ErrorDesc.Desc("in receiving CD.", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.GetRankRewardSuccess, new ErrorDesc.Desc("Received successfully", string.Empty, ErrorDesc.DescType.Tips));
            // These entries cover the fellow team: create, expel, quit, dismiss, invite, join,
            // fellow instance entry, summoning and teleport.
            errorDescErrorCode_ENG.Add(ErrorCode.CreateCompanionSuccess, new ErrorDesc.Desc("Created fellow team successfully", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.CreateCompanionFailed, new ErrorDesc.Desc("Creating fellow team failed", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.KickCompanionMemberFailed, new ErrorDesc.Desc("Expelling member failed", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.ExitCompanionUnKnowError, new ErrorDesc.Desc("Unknown member quitting error", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.ExitCompanionSuccess, new ErrorDesc.Desc("Quitted fellow team", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.ExitCompanionFailed, new ErrorDesc.Desc("Quitting fellow team failed", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.ExitAllCompanionSuccess, new ErrorDesc.Desc("Dismissed fellow team", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.ExitAllCompanionFailed, new ErrorDesc.Desc("Dismissing fellow team failed", string.Empty, ErrorDesc.DescType.Tips));
            // InviteFriendFailed and the three entries after it each take one "s" slot, which
            // names the invited player at the start of the sentence.
            errorDescErrorCode_ENG.Add(ErrorCode.InviteFriendFailed, new ErrorDesc.Desc("{0} is already in team", "s", ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.TargetInKaoLuJoinYouCompanion, new ErrorDesc.Desc("{0} is considering whether to join team", "s", ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.TargetAgreeYouInvite, new ErrorDesc.Desc("{0} accepted your team invitation", "s", ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.TargetRefuseYouInvite, new ErrorDesc.Desc("{0} rejected your team invitation", "s", ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.JoinCompanionSuccess, new ErrorDesc.Desc("joined successfully", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.JoinCompanionFailed, new ErrorDesc.Desc("joining failed", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.JSCompanionTips, new ErrorDesc.Desc("Fellow team dismissed", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.YouBeExitCompanion, new ErrorDesc.Desc("You are Expelled from fellow team", string.Empty, ErrorDesc.DescType.Tips));
            // These entries explain why a fellow instance cannot be entered: membership, member
            // count, mixed fellow teams, the captain and the team requirement.
            errorDescErrorCode_ENG.Add(ErrorCode.CompanionCopyMapNotMember, new ErrorDesc.Desc("You are not in fellow team. Cannot enter.", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.CompanionCopyMapNotMemberNumber, new ErrorDesc.Desc("The number of team members is not qualified to enter", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.CompanionCopyMapNotMemberOne, new ErrorDesc.Desc("Not all team members are in the same fellow team", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.CompanionCopyMapNotLeader, new ErrorDesc.Desc("Your team captain is not the captain of fellow team", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.CompanionCopyMapInTeam, new ErrorDesc.Desc("Need to enter fellow instance in team", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.CompanionInivteFriendOffline, new ErrorDesc.Desc("Target friend is offline or in cross-server battle, invitation failed", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.CompanionInivteFriendInBlack, new ErrorDesc.Desc("You are in hisHer blacklist. Cannot invite.", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.CompanionInivteFriendSelfState, new ErrorDesc.Desc("You have not created fellow team. Cannot invite.", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.Target_JoinCompanionFailed, new ErrorDesc.Desc("{0} failed to join fellow team", "s", ErrorDesc.DescType.Tips));
            // Two slots: the name in {0} ("s") and the level in {1} ("u"). With X and 40, for
            // example, the text reads "X need to reach Lv.40 to join fellow team".
            errorDescErrorCode_ENG.Add(ErrorCode.InviteFriendEnterCompanionFailedLvl, new ErrorDesc.Desc("{0} need to reach Lv.{1} to join fellow team", "s,u", ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.CompanionToFriend, new ErrorDesc.Desc("Teleport failed. Fellow is not online now.", string.Empty, ErrorDesc.DescType.Tips));
            // CompanionIscomming and CompanionIsNotcomming both take one "s" slot for the fellow's
            // name. They give the two answers to a help request.
            errorDescErrorCode_ENG.Add(ErrorCode.CompanionIscomming, new ErrorDesc.Desc("{0} has accepted request and is on the way", "s", ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.CompanionIsNotcomming, new ErrorDesc.Desc("{0} is busy and cannot come", "s", ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.CompanionInvited, new ErrorDesc.Desc("Sent help request to online fellows", string.Empty, ErrorDesc.DescType.Tips));
            // These entries refuse fellow summons and teleports involving a non-normal map.
            // CompanionCantCommingFromNotNormalMap is the only one of them that names the fellow,
            // through an "s" slot.
            errorDescErrorCode_ENG.Add(ErrorCode.CompanionCantInviteNotNormalMap, new ErrorDesc.Desc("cannot summon at non-Normal map", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.CompanionCantTransferToNotNormalMap, new ErrorDesc.Desc("Target place is not normal map. Cannot enter.", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.CompanionCantTransferFromNotNormalMap, new ErrorDesc.Desc("Not at normal map. Cannot teleport.", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.CompanionCantCommingFromNotNormalMap, new ErrorDesc.Desc("{0} is not at normal map. Cannot come.", "s", ErrorDesc.DescType.Tips));

            // These entries refuse a PK mode switch on peace maps, on event maps and during night
            // protection.
            errorDescErrorCode_ENG.Add(ErrorCode.KillModePeaceMap, new ErrorDesc.Desc("cannot switch PK modes in peace map", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.KillModeActivityMap, new ErrorDesc.Desc("cannot switch PK modes in event map", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.KillModeNightProtect, new ErrorDesc.Desc("cannot switch PK modes during night protection", string.Empty, ErrorDesc.DescType.Tips));

            // These entries cover talents: the level cap, EXP, the PK status rule and the upgrade
            // outcome.
            errorDescErrorCode_ENG.Add(ErrorCode.TalentLevelMax, new ErrorDesc.Desc("Talent has reached the max Lv.", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.TalentNeedExpNotEnough, new ErrorDesc.Desc("Not enough EXP to upgrade talent", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.TalentLevelIsNotMax, new ErrorDesc.Desc("Only upgrade can Improve talent PK status", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.TalentLevelUpSuccess, new ErrorDesc.Desc("Talent upgraded", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.TalentLevelUpFailed, new ErrorDesc.Desc("Upgrading talent failed", string.Empty, ErrorDesc.DescType.Tips));

            // The figure 5 is literal text with no slot. If the bag threshold changes, this string
            // has to be edited to match.
            errorDescErrorCode_ENG.Add(ErrorCode.WarriorTrialBagIsAmostFull, new ErrorDesc.Desc("You have less than 5 bag grids. Please make some room before looting.", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.WarriorTrialCanOnlySweepPass, new ErrorDesc.Desc("has looted the highest stage!", string.Empty, ErrorDesc.DescType.Tips));
            // These entries report trial outcomes and loot results: success, death, timeout, the
            // top stage, loot success and failure, general failure and level.
            errorDescErrorCode_ENG.Add(ErrorCode.WarriorTrialSuccess, new ErrorDesc.Desc("Challenge is successful. Please continue!", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.WarriorTrialPlayerDead, new ErrorDesc.Desc("Challenge failed. Improve your strength!", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.WarriorTrialTimeOut, new ErrorDesc.Desc("time is up! challenge failed.", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.WarriorTrialMaxMission, new ErrorDesc.Desc("You are the no.1 now", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.WarriorTrialSweepSuccess, new ErrorDesc.Desc("Loot successful", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.WarriorTrialSweepFailed, new ErrorDesc.Desc("Loot failed", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.WarriorTrialFailed, new ErrorDesc.Desc("Challenge failed", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.WarriorTrialLevelLimited, new ErrorDesc.Desc("Your Lv. is too low", string.Empty, ErrorDesc.DescType.Tips));


            // These entries cover the 1v1 ladder: challenges, daily counts, salutes and the start
            // countdown.
            errorDescErrorCode_ENG.Add(ErrorCode.Ladder1v1_CanntChallengeMonster, new ErrorDesc.Desc("cannot counterattack the champion", string.Empty, ErrorDesc.DescType.Tips));
            // One "s" slot names the challenged player. With X, for example, the text reads
            // "Challenged X and waiting for match field".
            errorDescErrorCode_ENG.Add(ErrorCode.Ladder1v1_ChallengeSuccess, new ErrorDesc.Desc("Challenged {0} and waiting for match field", "s", ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.Ladder1v1_YourAlreadyChall, new ErrorDesc.Desc("You are already challenged by others", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.Ladder1v1_TargetAlreadyChall, new ErrorDesc.Desc("Failed to challenge. HeShe is already in match.", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.Ladder1v1_NoChallengeTimes, new ErrorDesc.Desc("No more times for challenge today", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.Ladder1v1_NoWorShipTimes, new ErrorDesc.Desc("No more times for salute today", string.Empty, ErrorDesc.DescType.Tips));
            // The spec "s,u" puts the name in {0} and the honor in {1}. With X and 10, for
            // example, the text reads "Saluted X and got 10 honor". The failure text on the next
            // line keeps only the "s" slot.
            errorDescErrorCode_ENG.Add(ErrorCode.Ladder1v1_WorShipSuccess, new ErrorDesc.Desc("Saluted {0} and got {1} honor", "s,u", ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.Ladder1v1_WorShipFailed, new ErrorDesc.Desc("Saluting {0} failed", "s", ErrorDesc.DescType.Tips));
            // One "u" slot carries the countdown in seconds. With 3, for example, the text reads
            // "Fight starts in 3 sec".
            errorDescErrorCode_ENG.Add(ErrorCode.Ladder1v1_Prepare_StartTime, new ErrorDesc.Desc("Fight starts in {0} sec", "u", ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.Ladder1v1_WorShip_To_You, new ErrorDesc.Desc("{0} saluted you in arena", "s", ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.Ladder1v1_WorShipFailed_Self, new ErrorDesc.Desc("cannot salute yourself", string.Empty, ErrorDesc.DescType.Tips));


            // These entries cover the halidom: unlock, upgrade, skill upgrade, costs and level
            // caps. Success, failure and cost shortfall each have their own code for each action.
            errorDescErrorCode_ENG.Add(ErrorCode.GodWeapon_Unlock_Success, new ErrorDesc.Desc("Halidom unlocked", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.GodWeapon_Unlock_failed, new ErrorDesc.Desc("Unlocking halidom failed", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.GodWeapon_Unlock_Not_Enough_Item, new ErrorDesc.Desc("Not enough stuffs to unlock halidom", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.GodWeapon_Already_Unlock, new ErrorDesc.Desc("Halidom is unlocked", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.GodWeapon_LevelUp_Success, new ErrorDesc.Desc("Halidom is upgraded", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.GodWeapon_LevelUp_Failed, new ErrorDesc.Desc("Upgrading halidom failed", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.GodWeapon_LevelUp_Not_Enough_Cost, new ErrorDesc.Desc("Not enough resources for halidom upgrade", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.GodWeapon_Is_Lock, new ErrorDesc.Desc("Halidom is not unlocked yet", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.GodWeapon_Skill_LevelUp_Success, new ErrorDesc.Desc("Halidom skill upgraded", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.GodWeapon_Skill_LevelUp_Failed, new ErrorDesc.Desc("Upgrading halidom skill failed", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.GodWeapon_Skill_LevelUp_Not_Enough_Cost, new ErrorDesc.Desc("Not enough resources for halidom skill upgrade", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.GodWeapon_Weapon_Level_Max, new ErrorDesc.Desc("Halidom has been upgraded to the max Lv.", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.GodWeapon_Skill_Level_Max, new ErrorDesc.Desc("Halidom skill has been upgraded to the max Lv.", string.Empty, ErrorDesc.DescType.Tips));


            // These entries cover escorts: team and item requirements, daily count, sign-up state,
            // map allocation, pillage and the level gate.
            errorDescErrorCode_ENG.Add(ErrorCode.Escort_EnterNeedTeam, new ErrorDesc.Desc("Need to enter team escort in team", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.Escort_NoEnoughItem, new ErrorDesc.Desc("Not enough escort card", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.Escort_NoEnoughDaily, new ErrorDesc.Desc("No more escort times today", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.Escort_Already_Solo_Escort, new ErrorDesc.Desc("joined single escort already", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.Escort_Already_Team_Escort, new ErrorDesc.Desc("joined team escort already", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.Escort_UnKnow_Error, new ErrorDesc.Desc("joining escort failed", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.Escort_HaveMorePlayer_Team, new ErrorDesc.Desc("Already enough players joining escort", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.Escort_Wait_alloc_escortmap, new ErrorDesc.Desc("Please wait for escort map", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.Escort_activity_nostart, new ErrorDesc.Desc("Escort is not started yet", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.Escort_apply_Wait_alloc_escortmap, new ErrorDesc.Desc("Signed up. Please wait for escort map.", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.Escort_request_rob_failed, new ErrorDesc.Desc("The escort quest has ended", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.Escort_HaveMorePlayer_Rob, new ErrorDesc.Desc("Already enough players for pillage", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.Escort_NoEnoughRobItem, new ErrorDesc.Desc("Not enough pillage card", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.Escort_TeamLeaderOpenTeamEscort, new ErrorDesc.Desc("Please wait for captain to open team escort", string.Empty, ErrorDesc.DescType.Tips));
            // One "u" slot carries the level. With 35, for example, the text reads "Need to reach
            // Lv.35 to enter".
            errorDescErrorCode_ENG.Add(ErrorCode.Escort_EnterLevelLimit, new ErrorDesc.Desc("Need to reach Lv.{0} to enter", "u", ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.Escort_NoEnoughRobItemWaitLeaveMap, new ErrorDesc.Desc("Not enough pillage card. Will exit from escort map after revival.", string.Empty, ErrorDesc.DescType.Tips));
            // These entries cover pet expeditions: tickets, open state, fighting pet and mob
            // setup, VIT and the loot rules.
            errorDescErrorCode_ENG.Add(ErrorCode.PvePet_Not_Exist, new ErrorDesc.Desc("Pet does not exist", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.PvePet_Not_Enough_Diamond, new ErrorDesc.Desc("Not enough diamond to buy expedition ticket", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.PvePet_Not_Open, new ErrorDesc.Desc("expedition instance is not open", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.PvePet_Not_Battle, new ErrorDesc.Desc("No fighting pet is set for expedition", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.PvePet_Not_Phys, new ErrorDesc.Desc("Not enough VIT for expedition", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.PvePet_Not_Repeat, new ErrorDesc.Desc("Fighting pet is set repeatedly for expedition", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.PvePet_Not_BattleMonster, new ErrorDesc.Desc("No fighting mobs are set for expedition", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.PvePet_Not_Purc_Num, new ErrorDesc.Desc("No more times for buying expedition tickets", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.PvePet_Not_Purc_Diamond, new ErrorDesc.Desc("Not enough diamond for buying expedition tickets", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.PvePet_Not_Sweep_Pass, new ErrorDesc.Desc("Need to pass expedition instance to loot", string.Empty, ErrorDesc.DescType.Tips));
            // The "3 stars" requirement is literal text with no slot.
            errorDescErrorCode_ENG.Add(ErrorCode.PvePet_Not_Sweep_Score, new ErrorDesc.Desc("Need to get 3 stars at expedition instance to loot", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.PvePet_Not_Sweep_Num, new ErrorDesc.Desc("Not enough expedition loot times", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.PvePet_Not_Star, new ErrorDesc.Desc("Not enough stars to receie expedition rewards", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.PvePet_Purc_Succ, new ErrorDesc.Desc("Bought expedition tickets", string.Empty, ErrorDesc.DescType.Tips));
            // One "u" slot carries the number of thieves left on the map. With 4, for example, the
            // text reads "Still 4 treasure thief in current map."
            errorDescErrorCode_ENG.Add(ErrorCode.Goblin_LeftNum, new ErrorDesc.Desc("Still {0} treasure thief in current map. Go capture them!", "u", ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.Goblin_AllDead, new ErrorDesc.Desc("Treasure thieves are destroyed!", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.Goblin_BossDead, new ErrorDesc.Desc("Treasure thief chief is killed!", string.Empty, ErrorDesc.DescType.Tips));
            // These entries cover divining: the core card check and the results.
            // LotterySuccessGetItem takes the item name through "s"; the gold and diamond entries
            // take amounts through "u".
            errorDescErrorCode_ENG.Add(ErrorCode.LotteryStarCardCondition, new ErrorDesc.Desc("Not qualified to divine with core card", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.LotterySuccessButNoItem, new ErrorDesc.Desc("Sorry, you got nothing this time", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.LotterySuccessGetItem, new ErrorDesc.Desc("Divined. Got {0}", "s", ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.LotteryGetGold, new ErrorDesc.Desc("Got {0} bound gold", "u", ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.LotteryGetDiamond, new ErrorDesc.Desc("Got {0} bound diamond", "u", ErrorDesc.DescType.Tips));

            // These entries cover the underground: cooldowns, queues, floors, bosses, forces,
            // elite mob limits and battle order rewards.
            errorDescErrorCode_ENG.Add(ErrorCode.Darkness_EnterCDTime, new ErrorDesc.Desc("Applying to enter underground is in CD. Please try later.", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.Darkness_WaitAllocInQuenen, new ErrorDesc.Desc("You are already in queue. Please wait to enter.", string.Empty, ErrorDesc.DescType.Tips));
            // The "f" before {0} is literal text, not a spec letter. The spec is just "u", for the
            // floor number. With 3, for example, the text reads "join queue for f3 successfully."
            errorDescErrorCode_ENG.Add(ErrorCode.Darkness_JoinSuccess, new ErrorDesc.Desc("join queue for f{0} successfully. Please wait to enter.", "u", ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.Darkness_MaxFloor, new ErrorDesc.Desc("Already the max floor of underground", string.Empty, ErrorDesc.DescType.Tips));
            // The same literal "f" prefix is used here and in Darkness_Already_In_Floor.
            // Darkness_Transform_Failed_BOSS uses a capital "F" for the same purpose.
            errorDescErrorCode_ENG.Add(ErrorCode.Darkness_TargetMapError, new ErrorDesc.Desc("can only enter f{0}", "u", ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.Darkness_BOSSNotDead, new ErrorDesc.Desc("Kill BOSS of this floor before entering the next floor", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.System_Error_Unknow, new ErrorDesc.Desc("System error", string.Empty, ErrorDesc.DescType.Tips));
            // The weekdays are literal text with no slot, so a schedule change needs an edit to
            // this string.
            errorDescErrorCode_ENG.Add(ErrorCode.Darkness_ActivityNoStart, new ErrorDesc.Desc("Force Event lauches each Tue, Thu, Sat.", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.Darkness_PlayerLevel_Low, new ErrorDesc.Desc("Need to reach Lv.{0} to enter underground", "u", ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.Darkness_AddPebble_AddMax, new ErrorDesc.Desc("Under coin has reached the limit today. Adding failed.", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.Darkness_NextPlayerMore_Wait, new ErrorDesc.Desc("The next field is full. Please wait to enter.", string.Empty, ErrorDesc.DescType.Tips));
            // Two "u" slots: the floor in {0}, after a literal "f", and the queue position in {1}.
            // With 2 and 7, for example, the text reads "You are at f2. Queue position: 7".
            errorDescErrorCode_ENG.Add(ErrorCode.Darkness_Quenen_Sort_MC, new ErrorDesc.Desc("You are at f{0}. Queue position: {1}", "u,u", ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.Darkness_Not_UseItem, new ErrorDesc.Desc("The Item can only be used in underground", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.Darkness_Already_In_Floor, new ErrorDesc.Desc("Already at f{0}", "u", ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.Darkness_Transform_Failed_BOSS, new ErrorDesc.Desc("F{0} has BOSS blocking the way. Teleport failed.", "u", ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.Darkness_Need_Kill_BOSS, new ErrorDesc.Desc("Need to kill BOSS of this floor to teleport.", string.Empty, ErrorDesc.DescType.Tips));
            // The backslash-escaped quotes put literal quotation marks around "choose force" in
            // the stored text.
            errorDescErrorCode_ENG.Add(ErrorCode.Darkness_SelectCamp, new ErrorDesc.Desc("Please \"choose force\"", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.Darkness_SelectCampED, new ErrorDesc.Desc("You've chosen a force", string.Empty, ErrorDesc.DescType.Tips));
            // One "s" slot names the force joined. With X, for example, the text reads "Joined X".
            errorDescErrorCode_ENG.Add(ErrorCode.Darkness_JoinCamp, new ErrorDesc.Desc("Joined {0}", "s", ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.Darkness_KillMonsterMax, new ErrorDesc.Desc("You reached the elite mob killing limit, can't get dark coins", string.Empty, ErrorDesc.DescType.Tips));
            // Two "u" slots: the elite mobs killed today in {0} and the daily limit in {1}. With 8
            // and 20, for example, the text reads "You killed 8 elite mobs today, today's limit is
            // 20".
            errorDescErrorCode_ENG.Add(ErrorCode.Darkness_KillMonsterNow, new ErrorDesc.Desc("You killed {0} elite mobs today, today's limit is {1}", "u,u", ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.Darkness_CurMapMonsterNumber, new ErrorDesc.Desc("{0} elite mob left on this map", "u", ErrorDesc.DescType.Tips));
            // Two "u" slots: the reward in {0} and the extra in {1}, inside literal parentheses.
            // With 100 and 20, for example, the text reads "Battle Order Reward100(extra 20)".
            errorDescErrorCode_ENG.Add(ErrorCode.Darkness_PointReward, new ErrorDesc.Desc("Battle Order Reward{0}(extra {1})", "u,u", ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.Darkness_Not_UseItem_SameFloor, new ErrorDesc.Desc("Can't use the same teleport sroll again", string.Empty, ErrorDesc.DescType.Tips));

            errorDescErrorCode_ENG.Add(ErrorCode.LotteryGoldLimitCount, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.LotteryGoldFreeRstTime, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.LotteryGoldFreeLimitCount, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.LotteryDiamondLimitCount, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.LotteryDiamondFreeRstTime, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.LotteryDiamondFreeLimitCount, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            // These entries cover land capture with pets: buying capture cards, choosing pets,
            // ownership changes, repeats, protection, open hours and self-capture.
            errorDescErrorCode_ENG.Add(ErrorCode.PvpPet_Reel_Max, new ErrorDesc.Desc("Already have enough capture cards. Cannot buy.", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.PvpPet_Not_Enough_Diamond, new ErrorDesc.Desc("Not enough diamond. Cannot buy capture card.", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.PvpPet_Not_Enough_Coin, new ErrorDesc.Desc("Not enough gold. Cannot buy capture card.", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.PvpPet_Purc_Reel_Succ, new ErrorDesc.Desc("Capture card bought", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.PvpPet_No_Battle_Pet, new ErrorDesc.Desc("Please choose fighting pet", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.PvpPet_No_Reel, new ErrorDesc.Desc("Not enough capture card", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.PvpPet_Have_City_Occupy, new ErrorDesc.Desc("Land owner is changed. Please click refresh button to refresh.", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.PvpPet_Have_Repeat, new ErrorDesc.Desc("Fighting pet is repeated", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.PvpPet_Have_Exist, new ErrorDesc.Desc("Pet does not exist", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.PvpPet_Have_Occupy, new ErrorDesc.Desc("Pet has occupied another land", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.PvpPet_Have_Not_City, new ErrorDesc.Desc("Land does not exist", string.Empty, ErrorDesc.DescType.Tips));
            // One "u" slot carries the protection time left in seconds. With 60, for example, the
            // text reads "Can attack in 60 sec".
            errorDescErrorCode_ENG.Add(ErrorCode.PvpPet_Have_Proc_Time, new ErrorDesc.Desc("Land is in protection. Can attack in {0} sec", "u", ErrorDesc.DescType.Tips));
            // The open hours are literal text with no slot. If the schedule changes, this string
            // has to be edited to match.
            errorDescErrorCode_ENG.Add(ErrorCode.PvpPet_Have_No_Open, new ErrorDesc.Desc("Open time: 10:00-22:00 daily", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.PvpPet_Have_MySelf, new ErrorDesc.Desc("You have captured the land", string.Empty, ErrorDesc.DescType.Tips));

            // These entries cover legion war bidding and cannons: rank checks, bids in fuel, the
            // bidder list, time windows and cannon cooldowns.
            errorDescErrorCode_ENG.Add(ErrorCode.GuildWar_OnlyVicLeader, new ErrorDesc.Desc("Only vice leader or above can bid", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.GuildWar_YourGuildNotIn, new ErrorDesc.Desc("Your legion is not in the bidder list", string.Empty, ErrorDesc.DescType.Tips));
            // One "u" slot carries the bid price. With 500, for example, the text reads "The bid
            // price is 500."
            errorDescErrorCode_ENG.Add(ErrorCode.GuildWar_CHUJIASuccess, new ErrorDesc.Desc("Have bid. The bid price is {0}.", "u", ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.GuildWar_CHUJIAFailed, new ErrorDesc.Desc("Not enough fuel to bid", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.GuildWar_GuildOneZG, new ErrorDesc.Desc("can only bid for 1 legion war participant", string.Empty, ErrorDesc.DescType.Tips));
            // One "u" slot carries the fuel needed at the current price. With 600, for example,
            // the text reads "Current bid price needs 600 fuel".
            errorDescErrorCode_ENG.Add(ErrorCode.GuildWar_JingJiaFailed, new ErrorDesc.Desc("Current bid price needs {0} fuel", "u", ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.GuildWar_JingJiaSuccess, new ErrorDesc.Desc("Bid successfully", string.Empty, ErrorDesc.DescType.Tips));
            // One "s" slot names the legion that was replaced. With X, for example, the text reads
            // "Replaced legion X."
            errorDescErrorCode_ENG.Add(ErrorCode.GuildWar_JingJiaSuccessQD, new ErrorDesc.Desc("Bid successfully. Replaced legion {0}.", "s", ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.GuildWar_JingJiaKengMore, new ErrorDesc.Desc("Bidder list is full", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.GuildWar_OnlyGuildJoin, new ErrorDesc.Desc("Only legions can join", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.GuildWar_NotInTime, new ErrorDesc.Desc("Not in bid time", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.GuildWar_OnlyGuildAdminJoin, new ErrorDesc.Desc("Only elite members or above can join", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.GuildWar_NotStartBattle, new ErrorDesc.Desc("Your legion is not in the rivals list", string.Empty, ErrorDesc.DescType.Tips));
            // GuildWar_CannonInCD and GuildWar_UseCannonSuccess each take one "s" slot, for the
            // cannon name at the start of the sentence.
            errorDescErrorCode_ENG.Add(ErrorCode.GuildWar_CannonInCD, new ErrorDesc.Desc("{0} is in CD", "s", ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.GuildWar_UseCannonSuccess, new ErrorDesc.Desc("{0} used", "s", ErrorDesc.DescType.Tips));

            // These entries cover studying and learning legion skills and buying and claiming
            // legion welfare.
            errorDescErrorCode_ENG.Add(ErrorCode.GuildWar_GuildLeaderResearchSkill, new ErrorDesc.Desc("Only vice leader or leader can study skills!", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.GuildWar_GuildSearchFailed, new ErrorDesc.Desc("Studying legion skill failed", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.GuildWar_GuildLevelNot, new ErrorDesc.Desc("Legion Lv. is too low", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.GuildWar_GuildResNot, new ErrorDesc.Desc("Not enough legion fuel", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.GuildWar_GuildSearchSuccess, new ErrorDesc.Desc("Legion skill studied", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.GuildWar_GuildSkillStudySuccess, new ErrorDesc.Desc("Legion skill learnt. The lower skill is replaced.", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.GuildWar_GuildSkillStudyFailed, new ErrorDesc.Desc("Learning legion skill failed", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.GuildWar_PrestigeNotEnough, new ErrorDesc.Desc("Not enough fame", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.GuildWar_SelfGuildResEnough, new ErrorDesc.Desc("Not enough donation", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.GuildWar_GuildSkillNotYanJiu, new ErrorDesc.Desc("Skill of current Lv. is not studied yet", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.GuildWar_BuyGuildBuffFailed, new ErrorDesc.Desc("Buying legion welfare failed", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.GuildWar_BuyGuildBuffSuccess, new ErrorDesc.Desc("Legion welfare bought", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.GuildWar_GetGuildBuffFailed, new ErrorDesc.Desc("Receiving legion welfare failed", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.GuildWar_GetGuildBuffSuccess, new ErrorDesc.Desc("Legion welfare received", string.Empty, ErrorDesc.DescType.Tips));
            // These three entries state each welfare condition per day: already bought, not yet
            // bought and already received. None carries a count.
            errorDescErrorCode_ENG.Add(ErrorCode.GuildWar_GuildBuffAlreadyBuy, new ErrorDesc.Desc("The welfare is already bought today", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.GuildWar_GuildBuffNotBuy, new ErrorDesc.Desc("The welfare is not bought yet today", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.GuildWar_AlreadyGetGuildBuff, new ErrorDesc.Desc("You have received the welfare today", string.Empty, ErrorDesc.DescType.Tips));

            errorDescErrorCode_ENG.Add(ErrorCode.GuildHome_PlayerMoreEnterFailed, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.GuildHome_PlayerEnter, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));


            // These entries cover the cross-server battlefield: line capacity, availability,
            // entry, allocation, collection, exploits and closing.
            errorDescErrorCode_ENG.Add(ErrorCode.CrosBattle_CurMaxMapLine, new ErrorDesc.Desc("Current Cross Server Battlefield line is full", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.CrosBattle_AcHasNotOpen, new ErrorDesc.Desc("This event is unavailable", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.CrosBattle_EnterFailed, new ErrorDesc.Desc("Enter Cross Server Battlefield failed", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.CrosBattle_AllocLineBusy, new ErrorDesc.Desc("Busy now, try it later", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.CrosBattle_AlreadyCollect, new ErrorDesc.Desc("You have picked this items, spare it for other guys!", string.Empty, ErrorDesc.DescType.Tips));
            // One "u" slot carries the battle exploits gained. With 15, for example, the text
            // reads "Got Battle Exploits:15".
            errorDescErrorCode_ENG.Add(ErrorCode.CrosBattle_AddRecord, new ErrorDesc.Desc("Got Battle Exploits:{0}", "u", ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.CrosBattle_AlreadyClose, new ErrorDesc.Desc("Cross-server closed", string.Empty, ErrorDesc.DescType.Tips));

            errorDescErrorCode_ENG.Add(ErrorCode.CrosArenaTeamNull, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.CrosArenaNotHeader, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.CrosArenaNotReady, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.CrosArenaHourseNull, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.CrosArenaPlayerNotOnline, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.CrosArenaPlayerActiveing, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.CrosArenaAlreadyStart, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.CrosArenaAlreadyFull, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.CrosArenaRefuse, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.CrosArenaReadyFail, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.CrosArenaKickFail, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.CrosArenaMatchMateTimeOut, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.CrosArenaMatchTeamTimeOut, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.CrosArenaEnterFailed, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.CrosArenaAlreadyExist, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.CrosArenaJoinSucc, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.CrosArenaAlreadyMatch, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.CrosArenaAlreadyGame, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.CrosArenaMatchIng, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.CrosArenaHasNoMatch, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.CrosArenaHasCd, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.CrosArenaHasFull, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.CrosArenaHasClose, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.CrosArenaLevelNotEnougth, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.CrosArenaGatherBuff, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));

            errorDescErrorCode_ENG.Add(ErrorCode.MiscSysHasNotSign, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.MiscSysHasNotCoin, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.MiscSysHasNotExist, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.MiscSysHasNotEougth, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.MiscSysHasGetReward, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.MiscSysOnlineHasGetReward, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.MiscSysOnlineNotEnough, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));

            errorDescErrorCode_ENG.Add(ErrorCode.PlayerLevelRewardNotEnoughLevel, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.PlayerLevelRewardHadReward, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));

            errorDescErrorCode_ENG.Add(ErrorCode.AngelInvestmentBuy_OutOfTime, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.AngelInvestmentBuy_Exist, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.AngelInvestmentGet_NotExist, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.AngelInvestmentGet_NextDay, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.AngelInvestmentGet_OutOfNumber, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));

            errorDescErrorCode_ENG.Add(ErrorCode.SevenDayMission_NotCompletion, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.SevenDayMission_IsFinish, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));

            // These entries are announcements for the alien chief invasion. Most use
            // DescType.Chat, and the timing ("30 sec", "5 min", "1 min") is literal text rather
            // than a slot.
            errorDescErrorCode_ENG.Add(ErrorCode.CnText4BossWaring, new ErrorDesc.Desc("invasion of alien chief starts. Warriors, fight for your home and honor!", string.Empty, ErrorDesc.DescType.Chat));
            // One "s" slot, wrapped in literal angle brackets, names the lucky player.
            errorDescErrorCode_ENG.Add(ErrorCode.CnText4BossLuckerNotice, new ErrorDesc.Desc("Lucky player: <{0}> got void drops from fighting with alien chiefs.", "s", ErrorDesc.DescType.Chat));
            errorDescErrorCode_ENG.Add(ErrorCode.CnText4BossDoingNotice, new ErrorDesc.Desc("invasion is going on. Warriors, fight for your home and honor!", string.Empty, ErrorDesc.DescType.Chat));
            // The text ends with a single non-ASCII Roman numeral character. The source file's
            // encoding has to keep it intact, or the text changes.
            errorDescErrorCode_ENG.Add(ErrorCode.CnText4BossTopOneNotice, new ErrorDesc.Desc("No.1: <{0}> made huge contribution in the war with alien chiefs and got void chestⅣ", "s", ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.CnText4BossSuccEndNotice, new ErrorDesc.Desc("Warriors, you defeated the alien chiefs and peace is restored.", string.Empty, ErrorDesc.DescType.Chat));
            errorDescErrorCode_ENG.Add(ErrorCode.CnText4BossFailEndNotice, new ErrorDesc.Desc("Alien chief retreated temporarily. Peace is restored.", string.Empty, ErrorDesc.DescType.Chat));
            errorDescErrorCode_ENG.Add(ErrorCode.CnText4BossScheduleEndNotice, new ErrorDesc.Desc("An alien chief was defeated. A stronger one will come in 30 sec. Get prepared!", string.Empty, ErrorDesc.DescType.Chat));
            errorDescErrorCode_ENG.Add(ErrorCode.CnText4BossFiveMinuteNotice, new ErrorDesc.Desc("Alien chiefs will invade in 5 min. Please stand by!", string.Empty, ErrorDesc.DescType.Chat));
            errorDescErrorCode_ENG.Add(ErrorCode.CnText4BossOneMinuteNotice, new ErrorDesc.Desc("Alien chiefs will invade in 1 min. Please be ready!", string.Empty, ErrorDesc.DescType.Chat));
            errorDescErrorCode_ENG.Add(ErrorCode.CnText4BossEndNotice, new ErrorDesc.Desc("invasion is over. The map will close in 1 min.", string.Empty, ErrorDesc.DescType.Chat));

            // These entries are announcements for the treasure thief hunt. The "3 min" is literal
            // text.
            errorDescErrorCode_ENG.Add(ErrorCode.CnTextGoblinWarningNotice, new ErrorDesc.Desc("Trails of treasure thief were found. They will appear in 3 min!", string.Empty, ErrorDesc.DescType.Chat));
            // In each numbered notice, the trailing number in the code name equals the number of
            // "s" slots and spec letters, from one up to four. With A and B, for example,
            // BeginNotice2 reads "Treasure thief was found at <A> and <B>."
            errorDescErrorCode_ENG.Add(ErrorCode.CnTextGoblinBeginNotice1, new ErrorDesc.Desc("Treasure thief was found at <{0}>. Now kill them and grab their treasure map!", "s", ErrorDesc.DescType.Chat));
            errorDescErrorCode_ENG.Add(ErrorCode.CnTextGoblinBeginNotice2, new ErrorDesc.Desc("Treasure thief was found at <{0}> and <{1}>. Now kill them and grab their treasure map!", "s,s", ErrorDesc.DescType.Chat));
            errorDescErrorCode_ENG.Add(ErrorCode.CnTextGoblinBeginNotice3, new ErrorDesc.Desc("Treasure thief was found at<{0}> <{1}>and <{2}>. Now kill them and grab their treasure map!\"", "s,s,s", ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.CnTextGoblinBeginNotice4, new ErrorDesc.Desc("Treasure thief was found at<{0}> <{1}><{2}>and <{3}>. Now kill them and grab their treasure map!\"", "s,s,s,s", ErrorDesc.DescType.Tips));
            // The in-process notices follow the same count rule as the begin notices: Notice1
            // through Notice4 take one through four "s" slots, each wrapped in literal angle
            // brackets.
            errorDescErrorCode_ENG.Add(ErrorCode.CnTextGoblinInProcessNotice1, new ErrorDesc.Desc("Treasure hunt is going on. The treasure thief appear at <{0}>.", "s", ErrorDesc.DescType.Chat));
            errorDescErrorCode_ENG.Add(ErrorCode.CnTextGoblinInProcessNotice2, new ErrorDesc.Desc("Treasure hunt is going on. Treasure thief has appeared at <{0}> and <{1}>", "s,s", ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.CnTextGoblinInProcessNotice3, new ErrorDesc.Desc("Treasure hunt is going on. Treasure thief has appeared at <{0}><{1}> and <{2}>", "s,s,s", ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.CnTextGoblinInProcessNotice4, new ErrorDesc.Desc("Treasure hunt is going on. Treasure thief has appeared at <{0}><{1}><{2}> and <{3}>", "s,s,s,s", ErrorDesc.DescType.Tips));
            // GoblinEndNotice and GoblinBossNotice are fixed Chat texts with no slot.
            errorDescErrorCode_ENG.Add(ErrorCode.CnTextGoblinEndNotice, new ErrorDesc.Desc("Treasure thieves disappear and treasure hunt is over!", string.Empty, ErrorDesc.DescType.Chat));
            errorDescErrorCode_ENG.Add(ErrorCode.CnTextGoblinBossNotice, new ErrorDesc.Desc("Treasure thief chief appears! kill It to get treasure map box", string.Empty, ErrorDesc.DescType.Chat));

            // These three Chat entries embed bracketed markup: an opening tag before the bonus
            // text and "[-]" after it. The tags are part of the stored string, so any edit has to
            // keep them paired. Each buff entry repeats the previous one's attributes and adds
            // more.
            errorDescErrorCode_ENG.Add(ErrorCode.CnTextCompanion1, new ErrorDesc.Desc("Fellow buffⅠ: [00ff00]Constitution +3%[-]", string.Empty, ErrorDesc.DescType.Chat));
            errorDescErrorCode_ENG.Add(ErrorCode.CnTextCompanion2, new ErrorDesc.Desc("Fellow buffⅡ: [00ff00]Constitution, physical DEF, magic DEF +3%[-]", string.Empty, ErrorDesc.DescType.Chat));
            errorDescErrorCode_ENG.Add(ErrorCode.CnTextCompanion3, new ErrorDesc.Desc("Fellow buffⅢ: [00ff00]Constitution, physical DEF, magic DEF, physical DMG, holy DMG, shadow DMG, element DMG +3%[-]", string.Empty, ErrorDesc.DescType.Chat));


            // The spec "u,s" puts the question number in {0} and the chosen answer in {1}. With 3
            // and B, for example, the text reads "in question 3, selected B".
            errorDescErrorCode_ENG.Add(ErrorCode.CnTextAnswerPlayResult, new ErrorDesc.Desc("Mystery man, in question {0}, selected {1}", "u,s", ErrorDesc.DescType.Chat));
            // Two "u" slots: EXP in {0} and gold in {1}. The lucky-player entry on the next line
            // has the same layout. With 1000 and 500, for example, the text ends "1000 EXP, 500
            // gold".
            errorDescErrorCode_ENG.Add(ErrorCode.CnTextAnswerRewardFirst, new ErrorDesc.Desc("Congrats! you became the quiz king and got triple rewards: {0} EXP, {1} gold", "u,u", ErrorDesc.DescType.Chat));
            errorDescErrorCode_ENG.Add(ErrorCode.CnTextAnswerRewardLucky, new ErrorDesc.Desc("You were chosen as the lucky player in this quiz and got double rewards: {0} EXP, {1} gold", "u,u", ErrorDesc.DescType.Chat));
            errorDescErrorCode_ENG.Add(ErrorCode.CnTextAnswerPlayNoStart, new ErrorDesc.Desc("Quiz has ended!", string.Empty, ErrorDesc.DescType.Chat));

            // Two "s" slots: the player's name in {0} and the chief's name in {1}, each in literal
            // angle brackets.
            errorDescErrorCode_ENG.Add(ErrorCode.CnTextWildBossDead, new ErrorDesc.Desc("Warrior <{0}> defeated wild chief <{1}> and got lots of fortune!", "s,s", ErrorDesc.DescType.Chat));
            errorDescErrorCode_ENG.Add(ErrorCode.CnReuseReNameItem, new ErrorDesc.Desc("You used rename Item. Please change name when you login game!", string.Empty, ErrorDesc.DescType.Tips));

            // These entries cover wings: the level cap, gold for rising and the locked state.
            errorDescErrorCode_ENG.Add(ErrorCode.CnWingLevelLimit, new ErrorDesc.Desc("Wings level maxed!", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.CnWingRiseNeedGold, new ErrorDesc.Desc("Wings failed, need more gold!", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.CnWingNotOk, new ErrorDesc.Desc("Wings Locked Now!", string.Empty, ErrorDesc.DescType.Tips));
            errorDescErrorCode_ENG.Add(ErrorCode.CnHolidayActiveNotBeenTime, new ErrorDesc.Desc("NoData", string.Empty, ErrorDesc.DescType.Tips));
        }
    }
}
