/*
 * Builds the Korean message table. A single private static method registers, code by code, the
 * Desc that the ErrorDesc class pairs with each ErrorCode value in the errorDescErrorCode_KOR
 * collection. Each Desc carries three things: the display text, a comma-separated list with one
 * letter for each {n} placeholder in that text, and DescType flags joined with | that say how the
 * message is presented. The method runs straight through with no branches or loops, so all it does
 * is make the Add calls. Entries are grouped by feature prefix only to help readers, and a Korean
 * lookup can find only the codes this method has already added.
 */
using pbc;
namespace GameLogic
{
    public partial class ErrorDesc
    {
        /// <summary>
        /// Fills errorDescErrorCode_KOR by calling Add once for each code, in source order, and
        /// returns nothing. It does not clear or check the collection first, so what a second call
        /// does depends entirely on how that collection's Add handles a key that is already
        /// present. Because it is private and static, only code inside ErrorDesc can call it, and
        /// it must have run before any Korean lookup expects an entry. A code that is left out here
        /// has no Korean entry, and nothing in this method supplies a fallback text.
        /// </summary>
        private static void InitErrorCode_KOR()
        {
            // OK is the only entry that carries all five flags: Tips, Indiana, Hide, Chat and
            // Override. Indiana appears on no other entry in this table. Because the flags are
            // ORed together, (flags & X) == X holds for each of these five values X, so this code
            // passes a check against any one of them. The spec is empty because the text "OK" has
            // no placeholder.
            errorDescErrorCode_KOR.Add(ErrorCode.OK, new Desc("OK", "", DescType.Tips|DescType.Indiana|DescType.Hide|DescType.Chat|DescType.Override));
            // The table starts with map-change failures. Each one uses Tips alone and an empty
            // spec, because none of these texts has a {n} placeholder. The first two tell the
            // player that a warp failed because of a configuration problem: one names the target
            // point and the other names the map. They remain separate codes even though the
            // wording differs in a single noun.
            errorDescErrorCode_KOR.Add(ErrorCode.SystemChangeMapNoWayPt, new Desc("목표 지점으로 워프하지 못했습니다. 설정에 오류가 있습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.SystemChangeMapNoMap, new Desc("해당 맵으로 워프하지 못했습니다. 설정에 오류가 있습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.SystemChangeMapFailed, new Desc("맵 전환 실패","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.SystemErrorMapCfg, new Desc("맵 설정 오류","", DescType.Tips));
            
            // SystemPlayerCoupleBack holds a thank-you text that confirms a submission went
            // through. This shows that the table holds success notices as well as errors. Both
            // kinds are keyed by ErrorCode and registered the same way with Tips, so the caller
            // chooses the message only by the code it passes.
            errorDescErrorCode_KOR.Add(ErrorCode.SystemPlayerCoupleBack, new Desc("제출 성공,소중한 의견 감사합니다!","", DescType.Tips));
            // SystemChangeMapFailedPlayerDeadOrBattle covers two blocking states in one text.
            // SystemDeadChangeSceneFailed below reports only the dead state, under its own code.
            // Which of the two a player sees depends only on which code is passed.
            errorDescErrorCode_KOR.Add(ErrorCode.SystemChangeMapFailedPlayerDeadOrBattle, new Desc("사망 혹은 전투 상태에서는 워프할 수 없습니다.","", DescType.Tips));
            // SystemWarning is registered with Tips|Override. It and OK are the only two entries
            // in this method that carry Override. Its text is a fixed notice with no placeholder,
            // so the spec is empty.
            errorDescErrorCode_KOR.Add(ErrorCode.SystemWarning, new Desc(" 건전한 게임을 추구하며 불법 프로그램 사용을 금지합니다.","", DescType.Tips|DescType.Override));
            // This cooldown text asks the player to try again later, but it has no placeholder, so
            // the remaining wait is not shown. Compare EnterRiftIntervalTime further down: its "u"
            // spec supplies a count of seconds to {0}, which puts the wait into the message.
            errorDescErrorCode_KOR.Add(ErrorCode.SystemTransferMapCD, new Desc("맵 워프 쿨타임 중입니다. 잠시 후에 시도해 주세요.", "", DescType.Tips));
            // SystemNotEnoughMoney reuses the short text "골드 부족". SkillMoneyNotEnough uses the
            // same text later under a different code. Changing one of these strings leaves the
            // other unchanged, because each Add stores its own Desc.
            errorDescErrorCode_KOR.Add(ErrorCode.SystemNotEnoughMoney, new Desc("골드 부족", "", DescType.Tips));
            // SystemGatherSuccess/SystemGatherFailed and the Getting pair after them register both
            // outcomes of an action under separate codes. The caller picks the message by the code
            // it passes, not by any flag, since all four use the same Tips flag and an empty spec.
            errorDescErrorCode_KOR.Add(ErrorCode.SystemGatherFailed, new Desc("수집 실패", "", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.SystemGatherSuccess, new Desc("수집 성공", "", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.SystemGettingSuccess, new Desc("수령 성공", "", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.SystemGettingFailed, new Desc("수령 실패", "", DescType.Tips));
            // The scene-change refusals below separate three reasons into their own codes: the
            // illusion state, being dead, and the target map being the current map. A caller can
            // therefore report exactly which check failed without passing any argument.
            errorDescErrorCode_KOR.Add(ErrorCode.SystemBitMapPlaneChangeSceneFailed, new Desc("일루젼 상태에서는 맵을 전환할수 없습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.SystemDeadChangeSceneFailed, new Desc("사망 상태에서는 맵을 전환할 수 없습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.SystemTheSameMapChangeSceneFailed, new Desc("목표 맵과 자신이 위치한 맵이 동일하여 맵 전환에 실패했습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.SystemGettingFailed4NoneGet, new Desc("NoData","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.SystemGettingFailed4NeedBuy, new Desc("NoData","", DescType.Tips));
            

            // Role codes cover creating, deleting and renaming characters. RoleInvalidName,
            // RoleInvalidCareer and RoleInvalidCamp each report that creation failed on one field.
            // RoleCreateNameExist reports a name that is already taken. Every entry in this group
            // uses Tips with an empty spec.
            errorDescErrorCode_KOR.Add(ErrorCode.RoleLoginCannotDelete, new Desc("캐릭터가 접속한 상태에서는 삭제할 수 없습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.RoleInvalidName, new Desc("캐릭터명 생성 실패","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.RoleInvalidCareer, new Desc("캐릭터 직업 생성 실패","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.RoleInvalidCamp, new Desc("캐릭터 진영 생성 실패","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.RoleCreateFailed, new Desc("캐릭터 생성 실패","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.RoleCreateNameExist, new Desc("사용 중인 캐릭터 명입니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.RoleChangeNamefailed, new Desc("캐릭터명 변경 실패","", DescType.Tips));
            // RoleNumOutOfRange says only that too many characters exist. The actual character
            // limit does not appear in the text, so the message stays correct even if that limit
            // changes.
            errorDescErrorCode_KOR.Add(ErrorCode.RoleNumOutOfRange, new Desc("생성한 캐릭터가 너무 많습니다.","", DescType.Tips));

            // Skill-use rejections follow. Most are Tips with empty specs. The entries that need
            // runtime detail are the three Hide entries and UseSkillErrorTargetDist just below,
            // because those are the only ones here with a non-empty spec.
            errorDescErrorCode_KOR.Add(ErrorCode.UseSkillErrorSkill, new Desc("해당 스킬이 없습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.UseSkillErrorNotLearn, new Desc("해당 스킬을 배우지 않았습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.UseSkillErrorCombo, new Desc("연속 스킬 오류","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.UseSkillErrorGlobalCD, new Desc("공동 쿨타임 중","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.UseSkillErrorCD, new Desc("스킬 쿨타임 중","", DescType.Tips));
            // UseSkillErrorNoMp and UseSkillErrorNoEnergy have identical text. Lookups go by code,
            // so they stay separate keys, and either one can be reworded without affecting the
            // other.
            errorDescErrorCode_KOR.Add(ErrorCode.UseSkillErrorNoMp, new Desc("에너지 부족","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.UseSkillErrorNoEnergy, new Desc("에너지 부족","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.UseSkillErrorNoUseCounter, new Desc("횟수 사용 완료","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.UseSkillErrorNoTarget, new Desc("목표 발견 못함","", DescType.Tips));
            // UseSkillErrorTargetDead, UseSkillErrorTargetCamp and UseSkillErrorTarget are the
            // only entries besides OK marked Hide, and none of the three has Tips. Each text ends
            // in code={0} with spec "u" (one letter for one placeholder), so one argument must be
            // passed. If {0} is filled with 12 the way string.Format fills slots, the first reads
            // "목표 사망:code=12".
            errorDescErrorCode_KOR.Add(ErrorCode.UseSkillErrorTargetDead, new Desc("목표 사망:code={0}","u", DescType.Hide));
            errorDescErrorCode_KOR.Add(ErrorCode.UseSkillErrorTargetCamp, new Desc("목표 진영:code={0}","u", DescType.Hide));
            errorDescErrorCode_KOR.Add(ErrorCode.UseSkillErrorTarget, new Desc("무효 목표:code={0}","u", DescType.Hide));
            errorDescErrorCode_KOR.Add(ErrorCode.UseSkillErrorTargetStatus, new Desc("목표 공격 불가","", DescType.Tips));
            // UseSkillErrorTargetDist has three placeholders and spec "u,f,f", one letter for each
            // placeholder in order. If {n} slots are filled the way string.Format fills them,
            // arguments 7, 3.5 and 10 produce "거리가 너무 멉니다.:code=7x=3.5y=10". If you add a
            // placeholder to this text, add a letter at the matching position in the spec, or the
            // two lists will no longer correspond.
            errorDescErrorCode_KOR.Add(ErrorCode.UseSkillErrorTargetDist, new Desc("거리가 너무 멉니다.:code={0}x={1}y={2}","u,f,f", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.UseSkillErrorSearchType, new Desc("스킬 목표 검색 오류","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.UseSkillErrorNotActive, new Desc("패시브 스킬","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.UseSkillErrorNoMatchWeapon, new Desc("무기 필요","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.UseSkillErrorNoRelease, new Desc("마법 스킬을 사용할 수 없습니다.","", DescType.Tips));
            // UseSkillErrorNoMagic and UseSkillErrorActionState both refuse because of the
            // player's current state. One covers spellcasting and the other covers skills in
            // general. Neither names the state, so both specs are empty.
            errorDescErrorCode_KOR.Add(ErrorCode.UseSkillErrorNoMagic, new Desc("해당 상태에서 마법 시전을 할수 없습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.UseSkillErrorActionState, new Desc("해당 상태에서 스킬을 사용할 수 없습니다.","", DescType.Tips));
            // UseDashSkillErrorInStatus lists the blocking states in parentheses inside the text.
            // Those states are fixed wording and are not filled from arguments, which is why the
            // spec is empty.
            errorDescErrorCode_KOR.Add(ErrorCode.UseDashSkillErrorInStatus, new Desc("해당 상태에서 돌격할수 없습니다(변신,기절,빙결)","", DescType.Tips));
            // The dash entries give cooldown, stamina and distance failures their own codes.
            // Unlike UseSkillErrorTargetDist, none of them has a placeholder, so the actual
            // distance or cooldown is never shown.
            errorDescErrorCode_KOR.Add(ErrorCode.UseDashSkillErrorInCD, new Desc("슬라이드 스킬 쿨타임 중","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.UseDashSkillErrorNoPhys, new Desc("슬라이드 스킬 체력 부족","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.UseDashSkillErrorDist, new Desc("슬라이드 스킬 거리가 너무 멉니다.","", DescType.Tips));
            // UseSkillErrorBlur and UseSkillErrorTranSkill explain their refusal in full
            // sentences: a decoy target, and a transformed-only skill used while not transformed.
            // Both need no arguments.
            errorDescErrorCode_KOR.Add(ErrorCode.UseSkillErrorBlur, new Desc("가상 목표에 스킬을 사용할 수 없습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.UseSkillErrorTranSkill, new Desc("변신하지 않은 상태에서 변신 후의 스킬을 사용할 수 없습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.UseSkillErrorUpMax, new Desc("NoData","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.UseSkillErrorUpPlayer, new Desc("NoData","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.UseSkillErrorUpMaterial, new Desc("NoData","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.UseSkillErrorNotUp, new Desc("NoData","", DescType.Tips));

            // The buy-item codes begin with BuyItemErrorNone, whose text reports a successful
            // purchase, so the None suffix marks the no-error outcome. TradeSuccess and
            // MallBuy_Succ later use the same success wording, each under its own code.
            errorDescErrorCode_KOR.Add(ErrorCode.BuyItemErrorNone, new Desc("구매 성공","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.BuyItemErrorNumberLimit, new Desc("구매 수량 제한","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.BuyItemErrorNoWealth, new Desc("구매 재화 부족","", DescType.Tips));
            // BuyItemErrorNoEmptyBag and MallBuy_Bag_Full both tell the player the bag is full,
            // but their wording is separate. Editing one does not change the other.
            errorDescErrorCode_KOR.Add(ErrorCode.BuyItemErrorNoEmptyBag, new Desc("가방이 가득 찼습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.BuyItemErrorNoThisItem, new Desc("상점에 해당 상품이 없습니다.","", DescType.Tips));

            // Trading-house codes come next. TradeError is the catch-all text for an unknown
            // error. The others each name a specific cause, such as lacking gold or diamonds, a
            // duplicate listing, or an order that someone else already took. All of them have
            // empty specs.
            errorDescErrorCode_KOR.Add(ErrorCode.TradeError, new Desc("거래소 알 수 없는 오류","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.TradeGold, new Desc("골드가 부족합니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.TradeDiamond, new Desc("다이아가 부족합니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.TradeHave, new Desc("이미 해당 주문이 있어 중복하여 판매 등록할 수 없습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.TradeDown, new Desc("이미 다른 사람이 주문하거나 판매 중지 되었습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.TradeNotPutSelf, new Desc("자신에게 판매할 수 없습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.TradePlayerNotExist, new Desc("지정 유저가 존재하지 않습니다.","", DescType.Tips));
            // TradeSellMoneyZero says the price cannot be set to zero. The 0 is literal wording
            // that matches the one case it reports; it is not a placeholder.
            errorDescErrorCode_KOR.Add(ErrorCode.TradeSellMoneyZero, new Desc("판매가는 0으로 설정할 수 없습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.TradeSellMax, new Desc("판매 등록 수량이 최대치에 도달했습니다.","", DescType.Tips));
            // TradeCDTime asks the player to wait because the previous operation was too recent.
            // It states no interval, so the minimum gap it enforces can change without editing
            // this string.
            errorDescErrorCode_KOR.Add(ErrorCode.TradeCDTime, new Desc("이전 조작 시간과의 차이가 너무 짧습니다. 잠시 후에 다시 시도해 주세요.", "", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.TradeNotSell, new Desc("해당 아이템은 판매 등록을 할 수 없습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.TradeSelled, new Desc("해당 아이템은 판매되었습니다.","", DescType.Tips));
            // TradeNotPutSelf and TradeSelf refuse two related self-dealing cases: selling to
            // yourself and buying your own item. Because they are separate codes, each side of the
            // trade can be rejected with its own wording.
            errorDescErrorCode_KOR.Add(ErrorCode.TradeSelf, new Desc("자신의 아이템은 구매 할수 없습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.TradeDelFailed, new Desc("주문 삭제 실패,판매 중지 실패","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.TradeSuccess, new Desc("구매 성공","", DescType.Tips));

            // TradePutSucc and TradeDownSucc confirm listing and delisting. They pair with
            // TradeHave and TradeDelFailed above as the success and failure sides, but that
            // pairing exists only through which code a caller sends.
            errorDescErrorCode_KOR.Add(ErrorCode.TradePutSucc, new Desc("판매 등록 성공","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.TradeDownSucc, new Desc("판매 중지 성공","", DescType.Tips));
            // TradeNonSupportSplitTemp asks the player to list the whole stack because partial
            // sales are refused. It is longer than most Tips entries but still has no placeholder.
            errorDescErrorCode_KOR.Add(ErrorCode.TradeNonSupportSplitTemp, new Desc("죄송합니다. 현재까지는 아이템 부분 판매가 되지 않습니다. 전체 아이템을 판매해주세요.","", DescType.Tips));

            // Mail codes cover sending, collecting attachments, full inboxes on either side,
            // blacklisted recipients, a level requirement and a missing target. None of them takes
            // an argument.
            errorDescErrorCode_KOR.Add(ErrorCode.MailSendFailed, new Desc("우편 발송 실패","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.GetMailAttachmentFailed, new Desc("첨부 아이템 수락 실패","", DescType.Tips));
            // YourMailMorer and TargetInboxFull separate your own full inbox from the recipient's,
            // so the caller must send the code that matches whose inbox blocked the mail.
            errorDescErrorCode_KOR.Add(ErrorCode.YourMailMorer, new Desc("수신함이 가득 찼습니다. 어서 우편을 삭제해 주세요.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.TargetInboxFull, new Desc("상대의 수신함이 가득 차서 다른 우편을 받을 수 없습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.InYourBlackFriend, new Desc("블랙리스트에 포함된 사람에게 우편을 발송할 수 없습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.YourLevelIsTooLower, new Desc("레벨이 너무 낮습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.MailTargetNouFound, new Desc("목표가 존재하지 않습니다.","", DescType.Tips));

            // QueryItemTipsFailed reports that an item-information query failed. It sits before
            // the chat group only by its position in this sequence of Add calls.
            errorDescErrorCode_KOR.Add(ErrorCode.QueryItemTipsFailed, new Desc("아이템 정보 조회 실패","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.TradeCannotSellToBlackList, new Desc("NoData","", DescType.Tips));
            // Chat codes cover cooldown, an offline receiver, message length, chatting with
            // yourself, being blacklisted, mute time and speaker use. ChatErrorTaskNosubmit and
            // ChatErrorDailyCount are the only two that take arguments.
            errorDescErrorCode_KOR.Add(ErrorCode.ChatErrorCDTime, new Desc("채팅 쿨타임 중","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.ChatErrorReceiverOffLine, new Desc("상대가 로그아웃 중이거나 서버 대전 내에 있습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.ChatErrorMsgTooLong, new Desc("발송 내용이 너무 깁니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.ChatErrorNoSelf, new Desc("자신과 채팅할 수 없습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.ChatErrorInBlack, new Desc("당신은 상대의 블랙리스트에 추가 되어있습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.ChatErrorDenyChatTime, new Desc("채팅 금지 시간","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.ChatErrorHornLimit, new Desc("스피커 사용 횟수 제한","", DescType.Tips));
            // ChatErrorTaskNosubmit inserts a quest name into the square brackets through {0},
            // with spec "s". With "Dawn Patrol" the text reads "일반 퀘스트 [Dawn Patrol]을(를) 완료해야
            // ...". The particle pair 을(를) is written out in full because the correct particle
            // depends on the inserted word, which is not known here.
            errorDescErrorCode_KOR.Add(ErrorCode.ChatErrorTaskNosubmit, new Desc("일반 퀘스트 [{0}]을(를) 완료해야 월드 채널을 사용할 수 있습니다","s", DescType.Tips));
            
            // ChatErrorDailyCount puts a level number into {0} with spec "u". Passing 40 gives
            // "오늘의 채팅 횟수를 초과했습니다. 40레벨 또는 직위를 획득하면 ...", so the level shown is whatever the caller
            // passes.
            errorDescErrorCode_KOR.Add(ErrorCode.ChatErrorDailyCount, new Desc("오늘의 채팅 횟수를 초과했습니다. {0}레벨 또는 직위를 획득하면 무제한으로 사용할 수 있습니다","u", DescType.Tips));

            // Skill-learning outcomes: success for upgrading and for learning, then refusals for a
            // class mismatch, missing gold, too low a level and the maximum level. All of them
            // have empty specs.
            errorDescErrorCode_KOR.Add(ErrorCode.SkillUpgradedOK, new Desc("스킬 승급 성공","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.SkillLearnedOK, new Desc("스킬 학습 성공","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.SkillCareerNotMatch, new Desc("스킬과 직업이 맞지 않습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.SkillMoneyNotEnough, new Desc("골드 부족","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.SkillLevelNotEnough, new Desc("레벨 부족","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.SkillMaxLevelLimited, new Desc("스킬이 최대 레벨에 도달했습니다.","", DescType.Tips));

            // Friend codes cover adding friends (success, offline or missing target, already
            // friends, blacklisted, self), removing friends, the nearby-search cooldown, and the
            // daily affinity gift.
            errorDescErrorCode_KOR.Add(ErrorCode.FriendAddOK, new Desc("친구 추가 성공","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.FriendAddOffline, new Desc("상대가 로그아웃 중이거나 서버 대전 내 혹은 존재하지 않습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.FriendAddRedo, new Desc("상대방과 친구 관계입니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.FriendAddInBlackList, new Desc("추가할 친구가 블랙리스트에 있습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.FriendAddNoSelf, new Desc("자신을 친구로 추가할 수 없습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.FriendDelOK, new Desc("친구 삭제 성공","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.FriendDelFail, new Desc("친구 삭제 실패","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.FriendFindCDTime, new Desc("근처 친구 찾기 쿨타임중","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.FriendOffline, new Desc("친구가 로그아웃 중이거나 서버 대전 내에 있습니다.","", DescType.Tips));
            // FriendLoveTodayAlreadyAdd says the action is allowed once a day. The once-a-day rule
            // is fixed in the text, so no count is passed in.
            errorDescErrorCode_KOR.Add(ErrorCode.FriendLoveTodayAlreadyAdd, new Desc("하루에 한 번만 가능합니다. 내일 다시 오세요.","", DescType.Tips));
            // FriendAddLoveSucc has two placeholders with spec "s,i": a name, then an amount.
            // Arguments "Hero" and 10 produce "<Hero>와의 친밀도+10". The angle brackets are plain
            // characters around the name and are stored as written.
            errorDescErrorCode_KOR.Add(ErrorCode.FriendAddLoveSucc, new Desc("<{0}>와의 친밀도+{1}","s,i", DescType.Tips));
            // FriendAddFailedFull and FriendAddFailedBlackFull separate a full friend list from a
            // full blacklist, so one add request can fail with either message depending on which
            // list is full.
            errorDescErrorCode_KOR.Add(ErrorCode.FriendAddFailedFull, new Desc("추가 실패,친구가 가득 찼습니다.", "", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.FriendAddFailedBlackFull, new Desc("추가 실패,블랙리스트가 가득 찼습니다.", "", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.FriendAddLoveFailedNotFriend, new Desc("상대의 친구가 아닙니다.","", DescType.Tips));
            
            
            // Team codes cover an offline leader or invitee, membership clashes, a full party, the
            // invitation response, leader-only actions, disbanding, being kicked, and sent
            // requests.
            errorDescErrorCode_KOR.Add(ErrorCode.TeamLeaderOffline, new Desc("파티장이 로그아웃 중이거나 서버 대전 내에 있습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.TeamInvitorOffline, new Desc("상대가 로그아웃을 했거나 서버 대전 내에 있습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.TeamOppositeHasOverOne, new Desc("상대가 이미 파티가 있습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.TeamOwnSideHasOverOne, new Desc("파티에 가입되어 있어 다른 파티에 가입할 수 없습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.TeamMatesLimited, new Desc("파티가 가득 찼습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.TeamDisagreeInvitation, new Desc("상대가 초대를 거절했습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.TeamAgreeInvitation, new Desc("상대가 초대를 수락했습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.TeamNotLeader, new Desc("파티장만 파티 기능을 실행할 수 있습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.TeamMateInviteRepeat, new Desc("이미 같은 파티에 있습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.TeamMateRequestRepeat, new Desc("이미 파티에 소속되어 있습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.TeamDissolved, new Desc("파티가 해산되었습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.TeamKickOut, new Desc("파티에서 추방당했습니다.","", DescType.Tips));
            // TeamRequestSendOut and BattleLearnSendOut further down use the same "sent, waiting
            // for confirmation" text under different codes.
            errorDescErrorCode_KOR.Add(ErrorCode.TeamRequestSendOut, new Desc("요청 발송 완료,상대의 확인을 기다리세요.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.TeamMateNotInMembers, new Desc("상대가 파티에 있지 않습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.TeamErrorOperate, new Desc("파티 조작 오류","", DescType.Tips));
            
            // GuildCreateSuccess takes two strings, player then guild, following spec "s,s".
            // "Hero" and "Dawn" give "유저Hero님이 Dawn 길드를 창설하여 ...". There is no space between 유저
            // and {0}, so the inserted name is joined directly to that word.
            errorDescErrorCode_KOR.Add(ErrorCode.GuildCreateSuccess, new Desc("유저{0}님이 {1} 길드를 창설하여 새로운 세력이 출현했습니다.","s,s", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.GuildCreateFailed, new Desc("길드 생성 실패","", DescType.Tips));
            // GuildCreateFailedLevel writes level 30 into the text itself and has an empty spec.
            // If the level needed to create a guild changes, this string must be edited by hand to
            // match.
            errorDescErrorCode_KOR.Add(ErrorCode.GuildCreateFailedLevel, new Desc("30레벨 달성 후 길드를 생성할 수 있습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.GuildCreateFailedGold, new Desc("길드 생성 골드가 부족합니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.GuildCreateFailedName, new Desc("길드명이 부적절합니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.GuildCreateFailedRepeatName, new Desc("길드명 중복","", DescType.Tips));
            // The deletion, leader-change, notice and rank entries that follow come in success and
            // failure pairs. Each outcome has its own code and none takes an argument.
            errorDescErrorCode_KOR.Add(ErrorCode.GuildDeleteFailed, new Desc("길드 해산 실패","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.GuildDeleteSuccess, new Desc("길드가 해산되었습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.GuildChangeLeaderSucc, new Desc("길드장 위임 완료","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.GuildChangeLeaderFailed, new Desc("길드장 위임 실패","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.GuildChangeNoticeSucc, new Desc("길드 공지 수정 완료","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.GuildChangeNoticeFailed, new Desc("길드 공지 수정 실패","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.GuildPowerLevelChange, new Desc("길드 직위가 바뀌었습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.GuildSetPowerLevelSucc, new Desc("길드 직위 설정 완료","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.GuildSetPowerLevelFailed, new Desc("길드 직위 설정 실패","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.GuildBeKick, new Desc("길드에서 추방당했습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.GuildExitSucc, new Desc("길드 탈퇴 완료","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.GuildExitFailed, new Desc("길드 탈퇴 실패","", DescType.Tips));
            // From here, the join, recruit and kick messages each take one string ("s"), a guild
            // name or a player name. GuildAddSucc with "Dawn" reads "길드Dawn 가입 완료", again with the
            // value joined directly to the preceding word.
            errorDescErrorCode_KOR.Add(ErrorCode.GuildAddSucc, new Desc("길드{0} 가입 완료","s", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.GuildAddFailed, new Desc("길드{0} 가입 실패","s", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.GuildRequestAddFailed, new Desc("길드 가입 신청 정보 발송 실패","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.GuildRequestAddSucc, new Desc("길드 가입 신청 정보 발송 완료","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.GuildRecruitRefuse, new Desc("{0} 유저가 길드 가입을 거절했습니다.","s", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.GuildRecruitAgree, new Desc("{0} 유저가 길드 가입을 수락했습니다.","s", DescType.Tips));
            // GuildRecruitJoinFailed and GuildRecruitTargetHaveGuild both name the recruited
            // player through {0}. One reports a failed join and the other reports that the target
            // already belongs to a guild.
            errorDescErrorCode_KOR.Add(ErrorCode.GuildRecruitJoinFailed, new Desc("당신이 모집한 {0} 유저가 길드 가입에 실패했습니다","s", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.GuildRecruitTargetHaveGuild, new Desc("{0} 유저가 이미 길드가 있어,모집하지 못 했습니다.","s", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.GuildDealJoinGuildSuccess, new Desc("{0}길드 가입 완료","s", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.GuildDealJoinGuildFailed, new Desc("{0}길드 가입 실패","s", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.GuildOtherJoinGuildSuccess, new Desc("{0}길드 가입","s", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.GuildOtherExitGuildSuccess, new Desc("{0}길드 탈퇴","s", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.GuildKickGuildMemberSuccess, new Desc("{0} 추방 완료","s", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.GuildKickGuildMemberFailed, new Desc("{0} 추방 실패","s", DescType.Tips));
            // TeamNotJoin sits among the guild entries, and GuildNotJoin comes right after it.
            // This method never reads the collection back, so the placement affects only the order
            // of the Add calls.
            errorDescErrorCode_KOR.Add(ErrorCode.TeamNotJoin, new Desc("가입 파티가 없습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.GuildNotJoin, new Desc("가입 길드가 없습니다.","", DescType.Tips));
            // GuildDonateFailed and GuildDonateSuccess both report today's remaining allowance in
            // {0} with spec "u". With 3, the success text ends "오늘의 남은 제한: 3". GuildDonateSuccess2
            // is the same success message without the count, and it needs no argument.
            errorDescErrorCode_KOR.Add(ErrorCode.GuildDonateFailed, new Desc("기부 실패,오늘 남은 한도: {0}","u", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.GuildDonateSuccess, new Desc("기부 성공, 오늘의 남은 제한: {0}","u", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.GuildDonateSuccess2, new Desc("기부 성공","", DescType.Tips));
            // TeamGiveLeaderToOffLine refuses to hand leadership to a member who is offline or in
            // the cross-server battle. This uses the same wording about offline or cross-server
            // that the friend and team entries use.
            errorDescErrorCode_KOR.Add(ErrorCode.TeamGiveLeaderToOffLine, new Desc("파티장의 권한을 로그오프 중이거나 서버 대전 내에 있는 유저에게 넘길 수 없습니다.","", DescType.Tips));

            errorDescErrorCode_KOR.Add(ErrorCode.TeamLeaveSuccess, new Desc("파티 탈퇴 성공","", DescType.Tips));

            // Guild league codes cover application rules (no guild, guild level, rank, duplicate
            // application, already won this week, application time window) and the announcements
            // that open and close applications.
            errorDescErrorCode_KOR.Add(ErrorCode.GuildBattle_NoGuild, new Desc("길드가 없어 길드 리그전 참가 신청을 할 수 없습니다.","", DescType.Tips));
            // GuildBattle_LevelLow takes the threshold level in {0}. Passing 5 gives "5레벨 이하의 길드는
            // 길드 리그전에 참가할 수 없습니다.".
            errorDescErrorCode_KOR.Add(ErrorCode.GuildBattle_LevelLow, new Desc("{0}레벨 이하의 길드는 길드 리그전에 참가할 수 없습니다.","u", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.GuildBattle_PowerLvelLow, new Desc("부길드장 이상의 권한을 가진 유저만 참가 신청할 수 있습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.GuildBattle_EnterBattleMore, new Desc("전장에 입장한 유저가 이미 만원이여서 입장할 수 없습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.GuildBattle_SourceLose, new Desc("아군 자원 포인트 약탈!","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.GuildBattle_NotInTime, new Desc("참가 신청 시간대가 아닙니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.GuildBattle_ApplyRepeat, new Desc("이미 길드 리그전에 신청하여 중복 신청할 수 없습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.GuildBattle_HaveGuildHome, new Desc("이미 금주 길드 리그전에서 승리하여 다시 참가할 수 없습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.GuildBattle_ApplySuccess, new Desc("길드 리그전 신청 완료","", DescType.Tips));
            // GuildBattle_ApplyStart inserts one string before the announcement wording. Passing
            // "Spring" gives "Spring 리그전 신청이 시작되었습니다. ...". GuildBattle_ApplyEnd, the closing
            // notice, needs no argument.
            errorDescErrorCode_KOR.Add(ErrorCode.GuildBattle_ApplyStart, new Desc("{0} 리그전 신청이 시작되었습니다. 참가를 원하는 길드장은 길드 리그전 화면에서 신청해 주세요!","s", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.GuildBattle_ApplyEnd, new Desc("길드 리그전 신청 종료!","", DescType.Tips));

            // The quick-party codes cover the dungeon level limit, the re-post cooldown, a
            // successful posting, and leader-only posting. They are interleaved with guild-league
            // entry checks here without any effect on each other.
            errorDescErrorCode_KOR.Add(ErrorCode.TeamQuickTeamLevelLimit, new Desc("던전 레벨 제한,파티 생성 메시지를 발송할 수 없습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.TeamQuickTeamCD, new Desc("이미 파티 모집글을 등록하였습니다. 잠시 후 다시 시도해주세요.", "", DescType.Tips));
            // TeamEnterTeam and TeamSomeBodyEnterTeam both take a player name, but from opposite
            // sides. The first says you joined that player's party, and the second says that
            // player joined yours.
            errorDescErrorCode_KOR.Add(ErrorCode.TeamEnterTeam, new Desc("{0} 유저의 파티에 가입했습니다.","s", DescType.Tips));
            // The guild-battle entry refusals separate four causes: no guild, not enterable now,
            // not a member of a participating guild, and too low a guild rank.
            // GuildBattle_AppointNpcEnterBattle then points the player to the guild screen
            // instead.
            errorDescErrorCode_KOR.Add(ErrorCode.GuildBattle_EnterBattleFailed, new Desc("길드가 없어,전쟁터 입장에 실패했습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.GuildBattle_NowCanotEnterBattle, new Desc("길드 리그전 전장에 입장할 수 없습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.GuildBattle_EnterBattleNotMember, new Desc("이번 참가 길드의 길드원이 아니므로 전쟁터에 입장할 수 없습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.GuildBattle_EnterBattlePowerLow, new Desc("길드 권한이 전투장 입장 조건에 부족합니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.TeamQuickTeamStart, new Desc("파티 모집글을 등록하였습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.TeamQuickTeamEnterLevelLimit, new Desc("던전 레벨 제한,파티 가입 실패","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.GuildBattle_AppointNpcEnterBattle, new Desc("길드 화면에서 길드 리그전 입장을 선택해 주세요.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.TeamSomeBodyEnterTeam, new Desc("{0} 유저가 파티에 가입했습니다.","s", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.TeamOnlyLeaderCanStartTeam, new Desc("파티장만 파티 모집글을 등록할 수 있습니다.","", DescType.Tips));

            // GuildChangeGuildNameFailed and GuildChangeGuildNameSuccess are the two outcomes of
            // renaming. The length limit and the leader-only rule follow as separate codes.
            errorDescErrorCode_KOR.Add(ErrorCode.GuildChangeGuildNameFailed, new Desc("길드명 변경 실패","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.GuildChangeGuildNameSuccess, new Desc("길드명 변경 완료","", DescType.Tips));
            // GuildChangeGuildNameLong takes the maximum length in {0} instead of writing it into
            // the text, so the limit shown is whatever number the caller passes. With 8 it reads
            // "길드 이름은 8글자를 넘을 수 없습니다.".
            errorDescErrorCode_KOR.Add(ErrorCode.GuildChangeGuildNameLong, new Desc("길드 이름은 {0}글자를 넘을 수 없습니다.","u", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.GuildChangeGuildNameLeader, new Desc("길드장만 길드명을 변경할 수 있습니다.","", DescType.Tips));

            // GuildRequestGuildCDTime and GuildRequestGuildCDTime_Target separate your own join
            // cooldown from the target's. Neither shows how much time remains.
            errorDescErrorCode_KOR.Add(ErrorCode.GuildRequestGuildCDTime, new Desc("길드 가입 쿨타임 중,이 후에 다시 시도해 주세요.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.GuildRequestGuildCDTime_Target, new Desc("상대가 길드 가입 쿨타임 중입니다. 이 후에 다시 시도해 주세요.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.GuildContrionFailed, new Desc("길드 자본 추가 실패","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.GuildContrionToMax, new Desc("오늘의 공헌 길드 자금이 이미 최대치입니다.","", DescType.Tips));
            // GuildContrionSuccess reports the amount added through {0}. With 500 it reads "길드 자금
            // 500 추가". GuildContrionToMax, above it, refuses without a number.
            errorDescErrorCode_KOR.Add(ErrorCode.GuildContrionSuccess, new Desc("길드 자금 {0} 추가","u", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.QuickJionTeamNotFound, new Desc("빠른 파티 신청이 존재하지 않습니다. 파티를 생성한 뒤 다른 파티원이 들어오길 기다려 주세요.", "", DescType.Tips));

            errorDescErrorCode_KOR.Add(ErrorCode.Guild_FuNotOpen, new Desc("NoData","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.GuildHome_Reward_Get_Failed, new Desc("NoData","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.GuildHome_SummonMonsterCD, new Desc("NoData","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.Guild_TargetNotExist, new Desc("NoData","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.GuildTask_AcceptFailed, new Desc("NoData","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.GuildReward_GetRepeat, new Desc("NoData","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.GuildReward_PlayerLevelLow, new Desc("NoData","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.GuildReward_Failed, new Desc("NoData","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.GuildReward_Success, new Desc("NoData","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.GuildHome_JieShan, new Desc("NoData","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.GuildHome_GiveUpTaskCD, new Desc("NoData","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.GuildTask_Collect_Self, new Desc("NoData","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.GuildTask_Collect_Target, new Desc("NoData","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.GuildTask_KillMonster_Self, new Desc("NoData","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.GuildTask_KillMonster_Target, new Desc("NoData","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.GuildTask_HX_TaoPao, new Desc("NoData","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.GuildImpeach_OnlySomeOne_Op, new Desc("NoData","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.GuildImpeach_NoExist, new Desc("NoData","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.GuildImpeach_Exist, new Desc("NoData","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.GuildImpeach_Timeout, new Desc("NoData","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.GuildImpeach_SupportSelf, new Desc("NoData","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.GuildImpeach_SupportMax, new Desc("NoData","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.GuildImpeach_AlreadySupport, new Desc("NoData","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.GuildImpeach_CantOp, new Desc("NoData","", DescType.Tips));

            // Bag and equipment codes start here. Most are Tips with empty specs.
            // BagItemUseDailyCountLimit, BagGainVipReputation and BagItemUseDailyCountSuccess are
            // the ones that take numbers.
            errorDescErrorCode_KOR.Add(ErrorCode.BagSlotOverConfigMax, new Desc("가방 슬롯이 최대에 도달했습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.BagEquipEnLevelOverConfigMaxLevel, new Desc("장비를 최대 레벨로 강화했습니다.","", DescType.Tips));
            // BagOpenNewSlotFailed_NoMoney and BagOpenNewSlotFailed_LevelLimit share wording up to
            // the comma. That comma is part of the text. Only commas in the spec separate argument
            // letters.
            errorDescErrorCode_KOR.Add(ErrorCode.BagOpenNewSlotFailed_NoMoney, new Desc("가방 슬롯 오픈 실패,골드 부족","",DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.BagOpenNewSlotFailed_LevelLimit, new Desc("가방 슬롯 오픈 실패,레벨 부족","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.BagAddGoodsToBagFailed, new Desc("아이템 추가 실패","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.BagEquipOnClassNotMeet, new Desc("직업이 적합하지 않습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.BagEquipOnPlayerLevelNotMeet, new Desc("유저 레벨 부족","", DescType.Tips));
            // The resolve and exchange outcomes follow, split into success and failure codes. More
            // specific exchange failures (class, payment, limit, level) are registered further
            // down under their own codes.
            errorDescErrorCode_KOR.Add(ErrorCode.BagEquipResolveSuccess, new Desc("분해 성공","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.BagResourceExchangeSuccess, new Desc("자원 교환 성공","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.BagResourceExchangeFailed, new Desc("교환 실패","", DescType.Tips));
            // Each sort-complete entry names one bag or storage (items, equipment, gems). The
            // caller has to send the code for the container that was sorted, because nothing is
            // filled in.
            errorDescErrorCode_KOR.Add(ErrorCode.BagSortItemBagComplete, new Desc("아이템 가방 정리 완료","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.BagSortEquipBagComplete, new Desc("장비 가방 정리 완료","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.BagSortItemStorageComplete, new Desc("아이템 창고 정리 완료","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.BagSortEquipStorageComplete, new Desc("장비 창고 정리 완료","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.BagSortGemBagComplete, new Desc("보석 가방 정리 완료","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.BagSortGemStorageComplete, new Desc("보석 창고 정리 완료","", DescType.Tips));
            // The item-use refusals separate cooldown, unusable item, level and class. The
            // day-count variants below are the only ones in this run that carry numbers.
            errorDescErrorCode_KOR.Add(ErrorCode.BagItemUseInCD, new Desc("아이템 사용 쿨타임 중","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.BagItemNotUse, new Desc("아이템 사용 불가","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.BagItemUseLevelLimit, new Desc("아이템 사용 레벨 제한","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.BagItemUseCareerLimit, new Desc("아이템 사용 직업 제한","", DescType.Tips));
            // BagItemUseDailyCountLimit fills the day's limit and then the remaining count, with
            // spec "u,u". 5 and 0 give "사용 실패,오늘의 사용 한도 5회,잔여 0회". BagItemUseDailyCountSuccess
            // below uses the same two slots in the same order, so either outcome takes the same
            // arguments.
            errorDescErrorCode_KOR.Add(ErrorCode.BagItemUseDailyCountLimit, new Desc("사용 실패,오늘의 사용 한도 {0}회,잔여 {1}회", "u,u", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.BagSortGemLevelNotSame, new Desc("보석 레벨 동일하지 않습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.BagSortGemUpgradeMakeFailed, new Desc("합성 실패","", DescType.Tips));
            // BagSortEquipChangeError refuses equipment changes during combat. The name's Sort
            // prefix does not affect it, because the text alone decides what the player sees.
            errorDescErrorCode_KOR.Add(ErrorCode.BagSortEquipChangeError, new Desc("전투 중에는 장비를 교체할 수 없습니다.", "", DescType.Tips));
            // BagEquipResolveQualityError names the minimum quality in its wording. No argument
            // feeds it.
            errorDescErrorCode_KOR.Add(ErrorCode.BagEquipResolveQualityError, new Desc("희귀 이상 등급의 장비를 분해할 수 있습니다.", "", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.BagSortGemTypeNotSame, new Desc("보석 유형이 일치하지 않습니다.", "", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.BagEquipResolvefailed, new Desc("분해 실패,골드 부족","",DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.BagSortGemTypeOnFull, new Desc("해당 유형의 보석은 이미 최대치로 각인되었습니다.", "", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.BagOpenItemConsumeFailed, new Desc("아이템 오픈에 필요한 비용이 부족합니다.","", DescType.Tips));
            // BagGainVipReputation has spec "u" for the amount gained. 100 gives "100직위 명성을
            // 획득했습니다.".
            errorDescErrorCode_KOR.Add(ErrorCode.BagGainVipReputation, new Desc("{0}직위 명성을 획득했습니다.", "u", DescType.Tips));
            // The recast codes separate gold, general material and special material shortages,
            // followed by property-level refusals. The player learns which resource is short only
            // from which code is sent.
            errorDescErrorCode_KOR.Add(ErrorCode.BagEquipRecastGoldNotEnough, new Desc("마법 부여에 필요한 골드가 부족합니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.BagEquipRecastGeneralMaterialNotEnough, new Desc("마법 부여에 필요한 일반 재료가 부족합니다.", "", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.BagEquipRecastUnusualMaterialNotEnough, new Desc("마법 부여에 필요한 특수 재료가 부족합니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.BagEquipPropNotRecast, new Desc("장비 속성은 정비될 수 없습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.BagEquipPropNotExist, new Desc("마법 부여 시 교체할 속성이 존재하지 않습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.BagEquipPropNotRelace, new Desc("상응하는 교체 속성이 없습니다.", "", DescType.Tips));
            // The refine and honor entries follow the same pattern: one code per missing resource
            // and one for the maximum level. None of them reports the quantity needed.
            errorDescErrorCode_KOR.Add(ErrorCode.BagEquipRefineTypeNotExist, new Desc("장비 강화 부위가 없습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.BagEquipRefineGoldNotEnough, new Desc("장비 강화 골드가 부족합니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.BagEquipRefineMaterialNotEnougth, new Desc("장비 강화 재료가 부족합니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.BagEquipRefineHasMax, new Desc("장비 강화 최대 등급에 도달했습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.BagEquipHonorNotEnougth, new Desc("명예 부족","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.BagEquipHonorHasMax, new Desc("장비 명예 최대 레벨","", DescType.Tips));
            // BagItemUseExpInDan refuses an experience potion while a higher-grade one is active.
            // BagItemExpInMax, further down, refuses because experience is already at its cap.
            errorDescErrorCode_KOR.Add(ErrorCode.BagItemUseExpInDan, new Desc("사용 실패,이미 더 높은 등급의 경험물약을 사용 중 입니다.","", DescType.Tips));
            // Title-related refusals: a full word box, an effect already owned, and a word already
            // owned. Each has its own code and none takes an argument.
            errorDescErrorCode_KOR.Add(ErrorCode.BagTitleWordIsFull, new Desc("칭호 보관함이 가득 찼습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.BagTitleEffectExist, new Desc("이미 해당 특수 효과를 가지고 있습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.BagEquipHonorCoinNotEnougth, new Desc("장비 명예 성장 골드가 부족합니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.BagTitleWordExist, new Desc("이미 해당 단어를 가지고 있습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.BagItemExpInMax, new Desc("사용 실패,경험치가 최대치에 도달했습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.BagItemNotNeedUse, new Desc("이미 해당 영구 코스튬을 보유하고 있어 사용할 필요가 없습니다.","", DescType.Tips));
            // BagEquipNotPlayerLevel states the rule that enhancement level may not exceed
            // character level. No numbers are inserted, so the message fits any pair of levels.
            errorDescErrorCode_KOR.Add(ErrorCode.BagEquipNotPlayerLevel, new Desc("장비 강화 등급은 캐릭터 레벨을 초과할 수 없습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.BagItemUseDailyCountSuccess, new Desc("사용 성공,오늘 사용 한도 {0}회,잔여: {1}회", "u,u", DescType.Tips));
            // BagResourceExchangeFailedCareer, ...CanPay, ...Limit and ...Level each add a reason
            // after the comma to the general exchange failure. The plain BagResourceExchangeFailed
            // above stays available when no reason applies.
            errorDescErrorCode_KOR.Add(ErrorCode.BagResourceExchangeFailedCareer, new Desc("교환 실패,해당 직업은 교환할 수 없습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.BagResourceExchangeFailedCanPay, new Desc("교환 실패,교환 재산이 부족합니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.BagResourceExchangeFailedLimit, new Desc("교환 실패,제한 횟수를 전부 사용했습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.BagResourceExchangeFailedLevel, new Desc("교환 실패,교환 레벨이 부족합니다.","", DescType.Tips));
            // The star-upgrade codes cover the character-level cap, materials, gold and the
            // maximum level. BagEquipStarLvNotOverPlayer asks the player to level up rather than
            // naming the cap.
            errorDescErrorCode_KOR.Add(ErrorCode.BagEquipStarLvNotOverPlayer, new Desc("캐릭터의 레벨을 올려주세요.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.BagEquipStarMaterialNotEnougth, new Desc("장비 승급 재료 부족","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.BagEquipStarCoinNotEnougth, new Desc("장비 승급 골드 부족","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.BagEquipStarMaxLevel, new Desc("최고 승급 레벨입니다.","", DescType.Tips));
            // BagUseItemButErrorTarget and BagUseItemOnlyNormalMap explain the use restriction
            // after the comma: the target must be another player, and the item works only on a
            // normal map.
            errorDescErrorCode_KOR.Add(ErrorCode.BagUseItemButErrorTarget, new Desc("사용 실패,사용 대상은 다른 유저로 선택해야 합니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.BagUseItemOnlyNormalMap, new Desc("사용 실패,일반 맵에서만 사용할 수 있습니다.","", DescType.Tips));
            // BagUseItemKvFailed says the current count is 0 as literal text. The zero is part of
            // the wording and matches the single case it reports. The spec is empty.
            errorDescErrorCode_KOR.Add(ErrorCode.BagUseItemKvFailed, new Desc("현재 살생치가 0이므로 사용할 수 없습니다.","", DescType.Tips));

            // FashionPriceExpire tells the player the price has changed and asks them to retry.
            // The new price is not included, because the spec is empty.
            errorDescErrorCode_KOR.Add(ErrorCode.FashionPriceExpire, new Desc("코스튬 가격이 변경되었습니다. 다시 시도해 주세요.","", DescType.Tips));
            
            errorDescErrorCode_KOR.Add(ErrorCode.BuyItem4GrowUpOK, new Desc("NoData","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.BuyItem4GrowUpNot, new Desc("NoData","", DescType.Tips));
            // Pet codes cover deployment, the summon cooldown, skill changes, star upgrades,
            // equipment, naming, inheritance, attributes and mounting. The Korean text
            // consistently uses the word for mount. Every entry in this group is Tips with an
            // empty spec.
            errorDescErrorCode_KOR.Add(ErrorCode.PetHasBattle, new Desc("탈것 출전 완료","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.PetHasNotCD, new Desc("탈것 소환 쿨타임 상태입니다. 잠시 후 시도해주세요.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.PetSkillTypeError, new Desc("탈것 스킬 오류","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.PetSkillUnLock, new Desc("탈것 스킬 미오픈","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.PetSkillCastCoinNotEnough, new Desc("탈것 스킬 교체 골드 부족","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.PetSkillCastMaterialNotEnough, new Desc("탈것 스킬 교체 재료 부족","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.PetSkillCastError, new Desc("탈것 스킬 교체 오류","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.PetSkillReplaceError, new Desc("탈것 스킬 전환 오류","", DescType.Tips));
            // PetNotExistError, PetMountNotExist and PvpPet_Have_Exist (later) all use the text
            // "탈것이 없습니다." under separate codes, so a player cannot tell from the text alone which
            // of the three fired.
            errorDescErrorCode_KOR.Add(ErrorCode.PetNotExistError, new Desc("탈것이 없습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.PetUpStarCoinNotEnough, new Desc("탈것 승급 골드 부족","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.PetUpStarMaterialNotEnough, new Desc("탈것 레벨업 재료 부족","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.PetUpStarError, new Desc("탈것 승급 오류","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.PetHasExistError, new Desc("탈것이 이미 있습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.PetMountNotExist, new Desc("탈것이 없습니다.","", DescType.Tips));
            // PetMountHasBattle and PetMountNotSwitch both refuse during combat. One blocks using
            // a mount and the other blocks swapping it.
            errorDescErrorCode_KOR.Add(ErrorCode.PetMountHasBattle, new Desc("전투상태에서 탈것을 사용할수 없습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.PetMountHasSleep, new Desc("탈것은 현재 휴식 중입니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.PetMountNotSwitch, new Desc("전투상태에서 탈것을 교체할 수 없습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.PetUpStarMaxLevel, new Desc("탈것 승급 최대 레벨","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.PetEquipStrNotExist, new Desc("탈것 장비 강화가 없습니다", "", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.PetEquipStrMaterialNotEnough, new Desc("탈것 장비 강화 재료 부족","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.PetEquipStrMaxLv, new Desc("탈것 강화 장비 최대 레벨","", DescType.Tips));
            // The naming refusals separate a duplicate name, banned words, too short and too long.
            // No length bound appears in the text, so changing a limit does not require editing
            // it.
            errorDescErrorCode_KOR.Add(ErrorCode.PetNameIsName, new Desc("탈것 이름 중복","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.PetNameIsNotValidate, new Desc("탈것 이름에 금칙어가 포함되었습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.PetNameLenNotEnough, new Desc("탈것 이름 글자수 미달","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.PetNameLenOutMax, new Desc("탈것 이름 글자수 초과","", DescType.Tips));
            // PetHasShow and PetHasHide confirm summoning and recalling. PetMountHasNotShow
            // refuses mounting while the mount has not been summoned.
            errorDescErrorCode_KOR.Add(ErrorCode.PetHasShow, new Desc("탈것 소환 완료","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.PetHasHide, new Desc("탈것 회수 완료","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.PetMountHasNotShow, new Desc("탈것이 소환되지 않아 탑승할 수 없습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.PetMountHasAssistBattle, new Desc("탈것 출전 성공","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.PetMountHasCancelAssistBattle, new Desc("탈것 출전 취소","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.PetNameMaterialNotEnough, new Desc("탈것 개명 재료 부족","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.PetAssistBattleMax, new Desc("탈것 개명 재료 부족","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.PetRawMaterialNotEnough, new Desc("탈것 계승 재료 부족","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.PetRawMaxLevel, new Desc("탈것 계승 최대 레벨","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.PetAttaMaterialNotEnough, new Desc("탈것 속성 승급 재료 부족","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.PetAttaNotAdd, new Desc("탈것 속성을 승급해 주세요","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.PetAttaCoinNotEnough, new Desc("탈것 속성 강화 골드 부족","", DescType.Tips));
            // PetMountHasOnMount refuses mounting again while already mounted. PetMountHasExpress
            // reports that the mount's time period has ended.
            errorDescErrorCode_KOR.Add(ErrorCode.PetMountHasOnMount, new Desc("이미 탑승 중입니다. 다시 탑승할 수 없습니다.", "", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.PetMountHasExpress, new Desc("탈것 기간이 만료되었습니다.", "", DescType.Tips));

            // Dungeon codes cover level limits for you and party members, the leader not having
            // opened the dungeon, entry counts, required quests and items, reset rules and state
            // checks.
            errorDescErrorCode_KOR.Add(ErrorCode.CopyMapLevelLimit, new Desc("레벨이 낮아 입장할 수 없습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.CopyMapTeamMemberLevelLimit, new Desc("던전 입장 파티원 레벨 제한","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.CopyMapLeaderNotStart, new Desc("파티장이 아직 해당 던전을 오픈하지 않았습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.CopyMapCountLimit, new Desc("던전 입장 횟수 제한","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.CopyMapNoTaskCond, new Desc("사전 퀘스트를 완료하지 않았습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.CopyMapNoItemCond, new Desc("입장에 필요한 아이템이 없습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.CopyMapInCopyMapReset, new Desc("던전에서 던전 초기화를 할 수 없습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.CopyMapNotFound, new Desc("해당 던전을 찾을 수 없습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.CopyMapResetSuccess, new Desc("던전 초기화 성공", "", DescType.Tips));
            // CopyMapResetFailed explains the condition for a reset, namely that only dungeons run
            // as a party qualify, instead of just reporting failure. It is linked to
            // CopyMapResetSuccess only by the codes a caller sends.
            errorDescErrorCode_KOR.Add(ErrorCode.CopyMapResetFailed, new Desc("파티로 진행한 던전만 초기화 할 수 있습니다.", "", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.CopyMapStatusError, new Desc("현재 상태에서 일루젼 또는 던전에 입장할 수 없습니다.", "", DescType.Tips));
            
            // CopyMapScheduleComplete takes the total and then the current step, with spec "u,u".
            // 5 and 2 give "5개 중 2번째 완료". Swapped arguments still format, but each number lands in
            // the other's place, so the argument order must follow the placeholders.
            errorDescErrorCode_KOR.Add(ErrorCode.CopyMapScheduleComplete, new Desc("{0}개 중 {1}번째 완료", "u,u", DescType.Tips));
            
            // Rift entry codes cover a failed illusion entry, a missing leader, already being in
            // an illusion, a wrong map, the level requirement, a non-leader, the daily cap and the
            // re-entry interval.
            errorDescErrorCode_KOR.Add(ErrorCode.EnterRiftBitPlaneFailed, new Desc("시공의 균열 일루션 입장 실패","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.EnterRiftNotFoundTeamLeader, new Desc("파티장과 함께 있지 않아 시공의 균열 입장에 실패했습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.EnterRiftAlreadyBitMap, new Desc("이미 일루젼에 있습니다. 다른 일루션으로 입장할 수 없습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.EnterRiftNotRiftMap, new Desc("시공의 균열 맵이 아닙니다.","", DescType.Tips));
            // EnterRiftLevelNotEnough puts the required level in {0}. 45 gives "이 시공의 균열은 45레벨 후
            // 입장이 가능합니다.".
            errorDescErrorCode_KOR.Add(ErrorCode.EnterRiftLevelNotEnough, new Desc("이 시공의 균열은 {0}레벨 후 입장이 가능합니다.","u", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.EnterRiftYouNotLeader, new Desc("파티장이 아니기 때문에 시공의 균열에 입장할 수 없습니다.","", DescType.Tips));
            // CanDieCount shows how many more deaths are allowed before the challenge fails. With
            // 0 the text still formats as "0회 추가 사망 시 도전에 실패합니다.". This method has no separate
            // wording for zero.
            errorDescErrorCode_KOR.Add(ErrorCode.CanDieCount, new Desc("{0}회 추가 사망 시 도전에 실패합니다.","u", DescType.Tips));
            // RiftCollectTips takes the total and then the repaired count. 4 and 1 give "총 4개 중 1개
            // 수리 완료".
            errorDescErrorCode_KOR.Add(ErrorCode.RiftCollectTips, new Desc("총 {0}개 중 {1}개 수리 완료","u,u", DescType.Tips));

            // EnterRiftIntervalTime puts the wait in seconds into {0}. 30 gives "30초 후에 다시 입장할 수
            // 있습니다.".
            errorDescErrorCode_KOR.Add(ErrorCode.EnterRiftIntervalTime, new Desc("{0}초 후에 다시 입장할 수 있습니다.","u", DescType.Tips));
            
            // RiftKillMonsterComplete and RiftCollectItemComplete report the two ways a rift
            // repair is finished, by defeating guards or by gathering fragments.
            errorDescErrorCode_KOR.Add(ErrorCode.RiftKillMonsterComplete, new Desc("균열 경비병 처치 후 수리 완성","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.RiftCollectItemComplete, new Desc("균열 조각 채집 후 수리 완성","", DescType.Tips));
            // Battlefield event codes cover application, event state, level, announcements, kill
            // streaks, the boss reward, honor gains and entry refusals.
            errorDescErrorCode_KOR.Add(ErrorCode.ActivityHDApplyAlready, new Desc("전장에는 중복 참가신청 할 수 없습니다","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.ActivityHDApplySuccess, new Desc("전장 참가 신청 성공","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.ActivityHDNotStart, new Desc("전장 이벤트가 오프되지 않았습니다","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.ActivityHDLevelNotEnough, new Desc("레벨이 부족해 전장에 참가할 수 없습니다","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.ActivityHDWillStart, new Desc("전장이 곧 오픈됩니다. 모두 준비해주세요!","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.ActivityHDAlreadyStart, new Desc("전장이 오든되었습니다! 용사들이여! 영광을 위해 싸우세요!","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.ActivityHDAlreadyEnd, new Desc("전장 참가 신청이 종료되었습니다! 다음에 참여해주세요!","", DescType.Tips));
            // The three ActivityHDLXKillPlayer entries share spec "s,u", a name and then a streak
            // count, and differ only in the closing exclamation. Which one to use for a given
            // streak size is left to the caller. With "Hero" and 5 the first reads "Hero 유저님이 5명을
            // 연속해서 처치했습니다! 엄청난 기세입니다!".
            errorDescErrorCode_KOR.Add(ErrorCode.ActivityHDLXKillPlayer1, new Desc("{0} 유저님이 {1}명을 연속해서 처치했습니다! 엄청난 기세입니다!","s,u", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.ActivityHDLXKillPlayer2, new Desc("{0} 유저님이 {1}명을 연속해서 처치했습니다! 도저히 막을 수 없습니다!","s,u", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.ActivityHDLXKillPlayer3, new Desc("{0} 유저님이 {1}명을 연속해서 처치했습니다! 천하무적의 경지입니다!","s,u", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.ActivityHDMapNotTeam, new Desc("이벤트 중에는 파티를 만들 수 없습니다.","", DescType.Tips));
            // ActivityHDKillBossRewardID takes one string, and ActivityHDGetHonorNumber takes the
            // honor amount. 50 in the latter gives "50 명예 획득".
            errorDescErrorCode_KOR.Add(ErrorCode.ActivityHDKillBossRewardID, new Desc("{0}님의 마왕에게 최고 피해를 입혔습니다!","s", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.ActivityHDGetHonorNumber, new Desc("{0} 명예 획득","u", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.ActivityHDEnterBattleFailed, new Desc("던전,일루션에서는 전장에 입장할 수 없습니다","", DescType.Tips));
            // EnterCopyMapReputationNotJiShu is a notice about a rank benefit (this dungeon has no
            // daily count limit), not a refusal. It still uses Tips like the errors around it.
            errorDescErrorCode_KOR.Add(ErrorCode.EnterCopyMapReputationNotJiShu, new Desc("직위 혜택: 이번에 오픈된 던전은 매일 횟수 제한이 적용되지 않습니다","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.ActivityHDBattleEnd, new Desc("전장이 곧 종료됩니다. 참여해주셔서 감사합니다!","", DescType.Tips));
            // ActivityHDBattleGetHonorMax tells the player today's battlefield honor is already
            // fully earned. It does not state the cap, so the spec is empty.
            errorDescErrorCode_KOR.Add(ErrorCode.ActivityHDBattleGetHonorMax, new Desc("이미 오늘 전장을 통해 획득할 수 있는 명예를 모두 획득했습니다!","", DescType.Tips));
            
            // ActivityCityMonsterKillMonsterNumber takes three numbers, with spec "u,u,u". 2, 15
            // and 30 give "2턴 공격 몬스터 처치: 15(30)". The parentheses are literal, so the third value
            // appears inside them.
            errorDescErrorCode_KOR.Add(ErrorCode.ActivityCityMonsterKillMonsterNumber, new Desc("{0}턴 공격 몬스터 처치: {1}({2})","u,u,u", DescType.Tips));
            // ActivityCityMonsterNextFresh and ActivityCityMonsterCollectLevelLower each take one
            // number: seconds until the next wave, and the level below which treasure cannot be
            // collected.
            errorDescErrorCode_KOR.Add(ErrorCode.ActivityCityMonsterNextFresh, new Desc("다음 공격은 {0}초 뒤에 시작됩니다.","u", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.ActivityCityMonsterAlreadyCollect, new Desc("오늘 보물을 획득하여 다른 메이트에게 나누어 주세요!","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.ActivityCityMonsterCollectLevelLower, new Desc("{0}레벨 이하는 보물을 획득할 수 없습니다. 어서 레벨업 하세요!","u", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.ActivityCityMonsterFreshBoss, new Desc("마지막 보스는 이미 하늘성에 출현했습니다.","", DescType.Tips));
            // CopyMapMaxNum and EnterRiftAlreadyMaxTimes are registered among the city-defense
            // entries. Their position changes only the order of the Add calls.
            errorDescErrorCode_KOR.Add(ErrorCode.CopyMapMaxNum, new Desc("던전 정원이 초과되었습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.EnterRiftAlreadyMaxTimes, new Desc("오늘 시공의 균열 최대 입장 횟수를 초과했습니다.","", DescType.Tips));
            
            // GoonCopyMap_MustBeLeader and GoonCopyMap_Failed cover continuous resets. The first
            // names the leader-only rule and the second is a bare failure.
            errorDescErrorCode_KOR.Add(ErrorCode.GoonCopyMap_MustBeLeader, new Desc("파티장만 연속 리셋을 선택할 수 있습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.GoonCopyMap_Failed, new Desc("연속 리셋 실패","", DescType.Tips));
            
            // CancelHDBattleApply_Failed and CancelHDBattleApply_Success are the two outcomes of
            // withdrawing a battlefield application.
            errorDescErrorCode_KOR.Add(ErrorCode.CancelHDBattleApply_Failed, new Desc("전장 참가 신청 이탈 실패","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.CancelHDBattleApply_Success, new Desc("전장 참가 신청 이탈 성공","", DescType.Tips));
            // The king event codes cover no current king, the event having ended, a full map, and
            // the tribute action.
            errorDescErrorCode_KOR.Add(ErrorCode.KingBattleNoKing,  new Desc("현재 왕자가 없습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.KingBattleNotStart, new Desc("이벤트는 종료되었습니다! 다음을 기약해주세요!","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.KingBattleNotHaveQuota, new Desc("맵 정원이 가득 찼습니다. 잠시 후 다시 시도해 주세요!","", DescType.Tips));
            // KingGiveFlowerDeny, KingGiveFlowerSucc and KingGiveFlowerDeny4self give the
            // once-a-day refusal, the success, and the refusal to target yourself, all for the
            // same tribute action. KingGiveFlowerFail is the generic failure.
            errorDescErrorCode_KOR.Add(ErrorCode.KingGiveFlowerDeny, new Desc("오늘은 이미 왕자를 경배했으니 내일 다시 오세요.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.KingGiveFlowerFail, new Desc("왕자에게 칭찬하기 실패,다음에 다시 시도하세요.","", DescType.Tips));
            // ActExchange codes cover used-up exchange counts, being outside the event period, a
            // bad exchange number and missing items. None of them shows the actual count or
            // period.
            errorDescErrorCode_KOR.Add(ErrorCode.ActExchange_OutOfCount, new Desc("이미 교환 횟수를 전부 사용하였습니다.", "", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.ActExchange_OutOfTime, new Desc("이벤트 기간이 아닙니다.", "", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.ActExchange_No_Cfg, new Desc("교환번호 오류", "", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.ActExchange_ItemNotEnough, new Desc("필요 아이템이 부족합니다.", "", DescType.Tips));

            errorDescErrorCode_KOR.Add(ErrorCode.KingGiveFlowerSucc, new Desc("귀하는 이미 신에게 경배하고 신의 축복을 획득했습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.KingGiveFlowerDeny4self, new Desc("왕자는 자신을 경배할 수 없습니다.","", DescType.Tips));

            // CopyMap_OnePlayer_LeaveTeam tells a player in a party to leave it before attempting
            // a solo dungeon.
            errorDescErrorCode_KOR.Add(ErrorCode.CopyMap_OnePlayer_LeaveTeam, new Desc("파티 탈퇴 후 개인 던전에 도전하세요.","", DescType.Tips));
            
            // Task codes cover the quest cap, missing and duplicate quests, level and class
            // requirements, completion state, and failures to accept, refresh or submit.
            errorDescErrorCode_KOR.Add(ErrorCode.TaskFailed_IsMax, new Desc("수락가능한 퀘스트 수를 초과했습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.TaskFailed_IsNotExit, new Desc("퀘스트가 존재하지 않습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.TaskFailed_IsExit, new Desc("퀘스트를 이미 수락했습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.TaskFailed_Level, new Desc("아직 퀘스트 필요 레벨에 도달하지 못했습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.TaskFailed_Job, new Desc("직업이 적합하지 않습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.TaskFailed_Completed, new Desc("이미 완성했습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.TaskFailed_NotAccept, new Desc("해당 퀘스트를 수락한 적이 없습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.TaskFailed_NotCondition, new Desc("완성 조건에 도달하지 않았습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.TaskFailed_AcceptFail, new Desc("퀘스트 수락 실패","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.TaskFailed_UpdateFail, new Desc("퀘스트 새로고침 실패","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.TaskFailed_SubmitFail, new Desc("퀘스트 완료 실패","", DescType.Tips));
            
            // SettingSaveOk and SettingSaveError are the save outcomes for settings. They are
            // registered between the task entries, and that placement has no effect.
            errorDescErrorCode_KOR.Add(ErrorCode.SettingSaveOk, new Desc("저장 성공","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.SettingSaveError, new Desc("저장 실패","", DescType.Tips));

            // TaskFailed_LoopTaskFail reports that the daily quest acceptance count has run out.
            // It states no number.
            errorDescErrorCode_KOR.Add(ErrorCode.TaskFailed_LoopTaskFail, new Desc("일일 퀘스트 수락 횟수 부족","", DescType.Tips));

            // Coupon code results: success, too fast, already used, another coupon from the same
            // batch already used, expired, wrong server, an error while entering, and a
            // nonexistent number.
            errorDescErrorCode_KOR.Add(ErrorCode.ActiveCode_Succ, new Desc("쿠폰 입력 성공","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.ActiveCode_Fail_TooFast, new Desc("쿠폰 입력 속도가 빠릅니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.ActiveCode_Fail_Used, new Desc("이미 사용된 쿠폰입니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.ActiveCode_Fail_BatchUsed, new Desc("다른 쿠폰을 이미 사용하였습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.ActiveCode_Fail_TimeOut, new Desc("쿠폰 기간이 만료되었습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.ActiveCode_Fail_ServerID, new Desc("본 서버에서 해당 쿠폰을 사용할 수 없습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.ActiveCode_Fail_Exception, new Desc("쿠폰 입력 시 오류가 생겼습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.ActiveCode_Fail_NotExist, new Desc("존재하지 않는 쿠폰 번호입니다.","", DescType.Tips));


            // Awakening codes cover a class mismatch, missing activation or upgrade materials or
            // gold, wrong material, the maximum level, and awakening that has not been activated.
            errorDescErrorCode_KOR.Add(ErrorCode.AwakenCardClass_Error, new Desc("여신 승급 직업이 맞지 않습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.AwakenActiveCard_Enough, new Desc("여신 활성화 재료가 부족합니다","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.AwakenUpCard_Enough, new Desc("여신 승급 재료가 부족합니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.AwakenUpCardCoin_Enough, new Desc("여신 승급 골드가 부족합니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.AwakenUpCard_Error, new Desc("여신 승급 재료가 맞지 않습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.AwakenUpCard_Max, new Desc("여신 승급이 최고 레벨에 도달했습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.AwakenCardNotActive, new Desc("여신 각성이 활성화 되지 않았습니다.","", DescType.Tips));

            // SignIn_Succ, SignIn_Have_Signed and SignIn_Can_Not_Signed separate a successful
            // check-in, an earlier check-in today, and a check-in not yet available.
            errorDescErrorCode_KOR.Add(ErrorCode.SignIn_Succ, new Desc("출석 체크 성공","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.SignIn_Have_Signed, new Desc("이미 출석 체크 했습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.SignIn_Can_Not_Signed, new Desc("아직 출석할 수 없습니다.","", DescType.Tips));

            // Phone binding codes cover platform and general failures, a number already bound
            // elsewhere, a mismatched number, a character already bound, a reward already claimed,
            // no binding, and success.
            errorDescErrorCode_KOR.Add(ErrorCode.BindPhone_Selrifen_Error, new Desc("플랫폼 연동 실패","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.BindPhone_Failed, new Desc("연동 실패","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.BindPhone_Number_Has_Bind, new Desc("해당 번호는 이미 다른 계정에 연동되었습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.BindPhone_Number_Is_Different, new Desc("입력한 번호와 계정 연동 번호가 일치하지 않습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.BindPhone_Role_Has_Bind, new Desc("해당 캐릭터에 이미 연동된 번호가 있습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.BindPhone_Has_Get_Award, new Desc("이미 보상을 수락했습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.BindPhone_Not_Bind, new Desc("계정에 연동된 번호가 없습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.BindPhone_Bind_Success, new Desc("연동 성공","", DescType.Tips));

            
            // Mall purchase codes cover success, a full bag, missing diamonds, points, items or
            // bound diamonds, items no longer on sale, quantity range and generic failure.
            errorDescErrorCode_KOR.Add(ErrorCode.MallBuy_Succ,new Desc("구매 성공","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.MallBuy_Bag_Full, new Desc("가방이 가득 찼습니다. 가방을 정리해 주세요.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.MallBuy_Diamond_Not_Enough, new Desc("다이아 부족","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.MallBuy_Integral_Not_Enough, new Desc("포인트 부족","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.MallBuy_Item_Not_Enough, new Desc("아이템 부족","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.MallBuy_Delay, new Desc("판매 종료","", DescType.Tips));
            // MallBuy_Error_Num has the range 1-999 as literal text, so changing the allowed
            // purchase range elsewhere does not update what this message shows.
            errorDescErrorCode_KOR.Add(ErrorCode.MallBuy_Error_Num, new Desc("구매 성공,구매 범위: 1-999","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.MallBuy_failed, new Desc("구매 실패","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.MallBuy_BindDiamond_Not_Enough, new Desc("귀속 다이아 부족","", DescType.Tips));

            // MysteriousShop_ItemOutOfDate reports that the current product list has expired. The
            // refresh success message follows as its own code.
            errorDescErrorCode_KOR.Add(ErrorCode.MysteriousShop_ItemOutOfDate, new Desc("현재 상품 리스트 기한이 만료되었습니다.","", DescType.Tips));
            // MysteriousShop_BuySuccess puts the item name in {0}. "Potion" gives "Potion 구매 성공".
            errorDescErrorCode_KOR.Add(ErrorCode.MysteriousShop_BuySuccess, new Desc("{0} 구매 성공", "s", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.MysteriousShop_BuyFailed, new Desc("구매 실패","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.MysteriousShop_NoMore, new Desc("이미 판매되었습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.MysteriousShop_FreshSuccess, new Desc("신비 상점이 갱신되었습니다.","", DescType.Tips));


            // Duel codes cover level, cooldown, death, a missing target, map restrictions, the
            // illusion entry, refusal, your own or the target's duel state, blacklists and the
            // kill value.
            errorDescErrorCode_KOR.Add(ErrorCode.BattleLearnErrorLv, new Desc("유저 레벨 부족","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.BattleLearnErrorCd, new Desc("쿨타임","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.BattleLearnErrorDead, new Desc("결투 중 유저가 사망했습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.BattleLearnErrorExist, new Desc("결투할 유저가 존재하지 않습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.BattleLearnErrorMap, new Desc("이 맵에서는 결투를 할 수 없습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.BattleLearnErrorMapDiff, new Desc("결투 대상과 맵 위치가 같지 않습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.BattleLearnErrorEnterBitMap, new Desc("결투 일루젼 입장 실패","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.BattleLearnErrorRefuse, new Desc("결투를 거절하였습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.BattleLearnErrorSelfStatus, new Desc("현재 결투 중입니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.BattleLearnErrorTargetStatus, new Desc("상대방이 이미 결투 중입니다.","", DescType.Tips));
            // BattleLearnFailure, BattleLearnWin and BattleLearnDraw use Chat only, without Tips.
            // Each takes two names with spec "s,s", challenger first. With "Hero" and "Rival" the
            // win text reads "Hero 유저가 Rival 유저에게 도전하여 승리했습니다.".
            errorDescErrorCode_KOR.Add(ErrorCode.BattleLearnFailure, new Desc("{0} 유저가 {1} 유저에게 도전하여 패배했습니다.","s,s", DescType.Chat));
            errorDescErrorCode_KOR.Add(ErrorCode.BattleLearnWin, new Desc("{0} 유저가 {1} 유저에게 도전하여 승리했습니다.","s,s", DescType.Chat));
            errorDescErrorCode_KOR.Add(ErrorCode.BattleLearnDraw, new Desc("{0} 유저와 {1} 유저에게 도전하였으나 승부를 내지 못했습니다.","s,s", DescType.Chat));
            errorDescErrorCode_KOR.Add(ErrorCode.BattleLearnSendOut, new Desc("요청 발송 완료,상대의 확인을 기다리세요.","", DescType.Tips));
            // BattleLearnErrorTargetInBlack and BattleLearnErrorSelfInBlack separate the two
            // directions of a blacklist, the target on yours and you on theirs, in otherwise
            // parallel sentences.
            errorDescErrorCode_KOR.Add(ErrorCode.BattleLearnErrorTargetInBlack, new Desc("상대가 블랙리스트에 추가됩니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.BattleLearnErrorSelfInBlack, new Desc("상대의 블랙리스트에 추가됩니다.","", DescType.Tips));
            // BattleLearnKillValue adds the kill value through {0}. 5 gives "5 살생치가 추가됩니다.".
            // BattleLearnKillBuff is the fixed warning that follows.
            errorDescErrorCode_KOR.Add(ErrorCode.BattleLearnKillValue, new Desc("{0} 살생치가 추가됩니다.","u", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.BattleLearnKillBuff, new Desc("살생치가 너무 높으면 디버프가 추가되니 조심하세요!","", DescType.Tips));

            // Treasure codes cover being too far from the spot, an item that is not a treasure
            // map, and a successful dig.
            errorDescErrorCode_KOR.Add(ErrorCode.Treasure_Not_Right_Pos, new Desc("보물 위치에서 너무 멉니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.Treasure_Not_Treasure_Map, new Desc("해당 아이템은 보물지도가 아닙니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.Treasure_Dig_Success, new Desc("도굴 성공","", DescType.Tips));

            // Lucky coin codes cover gifting rules (friendship, blacklists in both directions,
            // already gifted today, friend offline or full, level limits), the draw results and
            // the one-key gift.
            errorDescErrorCode_KOR.Add(ErrorCode.LuckyCoin_Not_Your_Friend, new Desc("선물 발송 실패,친구가 아닙니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.LuckyCoin_Is_In_Your_BL, new Desc("선물 발송 실패,블랙리스트에 추가된 유저입니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.LuckyCoin_Your_In_BL, new Desc("선물 발송 실패,상대의 블랙리스트에 추가되었습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.LuckyCoin_Already_Give, new Desc("선물 발송 실패,오늘 이미 선물을 발송했습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.LuckyCoin_Friend_OffLine, new Desc("선물 실패,친구가 로그오프 상태이거나 서버 대전 내에 있습니다.", "", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.LuckyCoin_Friend_Coin_Full, new Desc("선물 발송 실패,친구가 오늘 행운코인을 더 받을 수 없습니다.", "", DescType.Tips));
            // LuckyCoin_Give_Success states as fixed wording that one coin was sent, so it matches
            // only a single-coin gift. The spec is empty.
            errorDescErrorCode_KOR.Add(ErrorCode.LuckyCoin_Give_Success, new Desc("선물 발송 성공,친구에게 행운 코인 1개를 선물했습니다.", "", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.LuckyCoin_Is_Use_Up, new Desc("추첨 실패,행운 코인을 모두 사용했습니다.", "", DescType.Tips));

            // LuckyCoin_You_Are_In_BL uses the same wording as LuckyCoin_Your_In_BL above, but
            // under a different code.
            errorDescErrorCode_KOR.Add(ErrorCode.LuckyCoin_You_Are_In_BL, new Desc("선물 발송 실패,상대의 블랙리스트에 추가되었습니다.", "", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.LuckyCoin_You_Are_Not_Friend, new Desc("선물 발송 실패,아직 친구 관계가 아닙니다.", "", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.LuckyCoin_Not_Lucky, new Desc("당첨되지 않았습니다. 참여해 주셔서 감사합니다.","", DescType.Tips));
            // LuckyCoin_You_Gain_Coin names the giver through {0}. "Hero" gives "축하합니다~ <Hero> 가
            // 행운코인을 선물했어요!", with the angle brackets written literally.
            errorDescErrorCode_KOR.Add(ErrorCode.LuckyCoin_You_Gain_Coin, new Desc("축하합니다~ <{0}> 가 행운코인을 선물했어요!","s", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.LuckyCoin_Lucky, new Desc("당첨을 축하합니다!", "", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.LuckyCoin_Award_Gain_Already, new Desc("보상을 이미 받았습니다.", "", DescType.Tips));
            // LuckyCoin_NotOpen writes level 20 into the text. As with the other fixed numbers
            // here, the string must be edited if that threshold moves.
            errorDescErrorCode_KOR.Add(ErrorCode.LuckyCoin_NotOpen, new Desc("선물 보내기에 실패했습니다. 20레벨 미만입니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.LuckyCoin_FriendNotOpen, new Desc("선물 발송 실패,친구의 레벨이 낮습니다.", "", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.LuckyCoin_OneKeyGiveLuckySuccess, new Desc("접속 중인 모든 친구에게 선물을 보냈습니다!","", DescType.Tips));

            // Personality codes cover tags, impressions and praise (including their daily limits),
            // friendship checks, reporting and empty input.
            errorDescErrorCode_KOR.Add(ErrorCode.Personality_MaxTags, new Desc("태그 수가 이미 최대치에 달했습니다.", "", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.Personality_Tag_Empty, new Desc("태그가 비었습니다.", "", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.Personality_Today_Already_Add_Impress, new Desc("오늘은 이미 이 친구에게 평가를 남겼습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.Personality_Impress_Full, new Desc("더 이상 친구는 평가를 받을 수 없습니다.", "", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.Personality_Today_Already_Add_Praise, new Desc("이미 해당 유저에게 칭찬을 했습니다.", "", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.Personality_Praise_Success, new Desc("칭찬하기 성공", "", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.Personality_AddImpress_Success, new Desc("평가 성공","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.Personality_AddExtenInfo_Success, new Desc("기본 정보 추가 성공", "", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.Personality_You_Are_Not_His_Friend, new Desc("아직 친구 관계가 아닙니다.","", DescType.Tips));
            // Personality_Gain_New_Impression names the player who left the impression through
            // {0}, inside literal angle brackets.
            errorDescErrorCode_KOR.Add(ErrorCode.Personality_Gain_New_Impression, new Desc("<{0}>유저가 평가를 남겼습니다. 확인해 보세요!","s", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.Personality_Not_Friend, new Desc("친구로 추가하지 않았습니다.", "", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.Personality_Report_Success, new Desc("신고 성공!", "", DescType.Tips));
            // Personality_Today_Already_Reported states a once-a-day limit per reported player as
            // fixed text.
            errorDescErrorCode_KOR.Add(ErrorCode.Personality_Today_Already_Reported, new Desc("하루에 한 번만 같은 유저를 신고할 수 있습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.Personality_Impression_Empty, new Desc("평가는 비워둘 수 없습니다.","", DescType.Tips));

            // Guild dungeon codes cover open and closed notices, activation and entry failures,
            // the leader-only rule, the cooldown and an already active dungeon.
            errorDescErrorCode_KOR.Add(ErrorCode.GuildCopy_Open, new Desc("길드 던전이 오픈되었습니다!", "", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.GuildCopy_Close, new Desc("길드 던전이 종료되었습니다!", "", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.GuildCopy_Not_Open, new Desc("길드 던전이 오픈되지 않았습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.GuildCopy_Active_Failed, new Desc("길드 던전 활성화 실패", "", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.GuildCopy_Enter_Failed, new Desc("길드 던전 입장 실패", "", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.GuildCopy_GuildLevel_limited, new Desc("길드장만 길드 파티 던전을 오픈할 수 있습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.GuildCopy_CD, new Desc("길드 파티 던전 쿨타임 중", "", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.GuildCopy_Already_Active, new Desc("길드 던전이 오픈된 상태에서 다시 오픈 할 수 없습니다.","", DescType.Tips));

            // The recharge entries report payment-check and processing failures.
            // RechargeCheckFailCode takes only an order number. RechargeCheckCode and
            // RechargeDealCode take a failure detail and then an order number, with spec "s,s".
            // The 【】 brackets are literal, so "E1" and "A100" give "충전 처리: 실패【E1】,주문번호 A100".
            errorDescErrorCode_KOR.Add(ErrorCode.RechargeCheckFailCode, new Desc("충전 인증 실행 실패,주문번호 {0}","s", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.RechargeCheckCode, new Desc("충전 상태 인증: 실패【{0}】,주문번호 {1}","s,s", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.RechargeDealCode, new Desc("충전 처리: 실패【{0}】,주문번호 {1}","s,s", DescType.Tips));

            // AchieveErrorNotExist and AchieveErrorNotComplete start with a literal % and have no
            // {n} placeholder. Their spec is therefore empty and nothing is substituted into them
            // by position.
            errorDescErrorCode_KOR.Add(ErrorCode.AchieveErrorNotExist,new Desc("%님은 업적이 없습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.AchieveErrorNotComplete,new Desc("%조건을 달성하지 못하여 업적치를 수령할 수 없습니다.","", DescType.Tips));
            
            // VipLevelLimit and VipRewardHaveGet separate a rank that is too low from a rank
            // benefit already claimed.
            errorDescErrorCode_KOR.Add(ErrorCode.VipLevelLimit, new Desc("직위 레벨 부족","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.VipRewardHaveGet, new Desc("해당 혜택을 이미 수락했습니다.","", DescType.Tips));

            // The rank reward codes cover no reward to claim, generic failure, a cooldown and
            // success. Only the cooldown asks the player to retry.
            errorDescErrorCode_KOR.Add(ErrorCode.GetRankRewardFailedNotItem, new Desc("수령 실패,수락할 보상이 없습니다.","", DescType.Tips));
            
            errorDescErrorCode_KOR.Add(ErrorCode.GetRankRewardFailed, new Desc("수령 실패","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.GetRankRewardFailedCDTime, new Desc("수령 쿨타임,잠시 후 다시 시도해 주세요.", "", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.GetRankRewardSuccess, new Desc("보상 수락 성공","", DescType.Tips));

            // Soul mate codes cover creating, kicking, leaving and disbanding, invitations,
            // joining, companion dungeons, offline or blacklisted friends, and summon requests.
            errorDescErrorCode_KOR.Add(ErrorCode.CreateCompanionSuccess, new Desc("소울 메이트 생성 성공", "", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.CreateCompanionFailed, new Desc("소울 메이트 생성 실패", "", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.KickCompanionMemberFailed, new Desc("메이트원 추방 실패", "", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.ExitCompanionUnKnowError, new Desc("소울 메이트 탈퇴 시 알 수 없는 오류", "", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.ExitCompanionSuccess, new Desc("소울 메이트 탈퇴 성공", "", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.ExitCompanionFailed, new Desc("소울 메이트 탈퇴 실패", "", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.ExitAllCompanionSuccess, new Desc("소울 메이트 해산 성공", "", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.ExitAllCompanionFailed, new Desc("소울 메이트 해산 실패", "", DescType.Tips));
            // InviteFriendFailed, TargetInKaoLuJoinYouCompanion, TargetAgreeYouInvite and
            // TargetRefuseYouInvite each take one name. "Hero" in InviteFriendFailed gives "Hero님은
            // 이미 소울메이트가 있습니다.".
            errorDescErrorCode_KOR.Add(ErrorCode.InviteFriendFailed, new Desc("{0}님은 이미 소울메이트가 있습니다.","s", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.TargetInKaoLuJoinYouCompanion, new Desc("{0}님에게 소울메이트 초대를 보냈습니다.","s", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.TargetAgreeYouInvite, new Desc("{0}님은 소울메이트 초대를 수락했습니다.","s", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.TargetRefuseYouInvite, new Desc("{0}님은 소울메이트 초대를 거절했습니다.","s", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.JoinCompanionSuccess, new Desc("가입 성공","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.JoinCompanionFailed, new Desc("가입 실패","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.JSCompanionTips, new Desc("소울 메이트가 해산되었습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.YouBeExitCompanion, new Desc("소울 메이트에서 추방당했습니다.","", DescType.Tips));
            // The companion dungeon refusals separate not being a member, member conditions not
            // met, a party member who is not a soul mate, a leader mismatch, and not having joined
            // a soul mate group.
            errorDescErrorCode_KOR.Add(ErrorCode.CompanionCopyMapNotMember, new Desc("소울 메이트 파티원이 아니라서 입장에 실패했습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.CompanionCopyMapNotMemberNumber, new Desc("메이트 파티원이 소울 메이트 던전 입장 조건을 만족하지 못합니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.CompanionCopyMapNotMemberOne, new Desc("현재 파티원이 소울 메이트 파티원이 아닙니다","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.CompanionCopyMapNotLeader, new Desc("현재 파티장이 소울 메이트 파티장이 아닙니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.CompanionCopyMapInTeam, new Desc("소울 메이트 가입 후 소울 메이트 던전에 입장할 수 있습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.CompanionInivteFriendOffline, new Desc("상대 친구가 현재 로그오프 상태이거나 서버 대전 내에 있어 초대에 실패했습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.CompanionInivteFriendInBlack, new Desc("블랙리스트 유저는 초대할 수 없습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.CompanionInivteFriendSelfState, new Desc("소울 메이트를 생성하지 않아 초대할 수 없습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.Target_JoinCompanionFailed, new Desc("{0} 유저가 소울 메이트 가입에 실패했습니다.","s", DescType.Tips));
            // InviteFriendEnterCompanionFailedLvl takes a name and then a level, with spec "s,u".
            // "Hero" and 30 give "Hero 유저의 레벨이 30레벨보다 낮아 가입에 실패했습니다.".
            errorDescErrorCode_KOR.Add(ErrorCode.InviteFriendEnterCompanionFailedLvl, new Desc("{0} 유저의 레벨이 {1}레벨보다 낮아 가입에 실패했습니다.","s,u", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.CompanionToFriend, new Desc("전송 실패,소울메이트가 현재 로그오프 상태이거나 서버 대전 내에 있습니다.","", DescType.Tips));
            // CompanionIscomming and CompanionIsNotcomming both name the summoned soul mate. One
            // says they accepted and are on their way, the other says they declined.
            errorDescErrorCode_KOR.Add(ErrorCode.CompanionIscomming, new Desc("{0} 유저가 요청 수락 후 이동 중입니다.","s", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.CompanionIsNotcomming, new Desc("{0} 유저가 요청에 수락하지 않아 오지 않습니다.","s", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.CompanionInvited, new Desc("접속한 소울메이트에게 지원 요청을 발송했습니다.","", DescType.Tips));

            // The warp restrictions separate three map checks: inviting from a special map, a
            // destination that is a special map, and a source that is not a normal map.
            errorDescErrorCode_KOR.Add(ErrorCode.CompanionCantInviteNotNormalMap, new Desc("특수 맵은 워프 기능을 사용할 수 없습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.CompanionCantTransferToNotNormalMap, new Desc("목적지가 특수 맵이므로 진입할 수 없습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.CompanionCantTransferFromNotNormalMap, new Desc("일반 맵에 있지 않아 워프 기능을 사용할 수 없습니다.","", DescType.Tips));
            // CompanionCantCommingFromNotNormalMap names the soul mate who cannot come because
            // they are not on a normal map.
            errorDescErrorCode_KOR.Add(ErrorCode.CompanionCantCommingFromNotNormalMap, new Desc("{0} 유저가 일반 맵에 있지 않아 올 수 없습니다.","s", DescType.Tips));

            // KillMode codes refuse a combat-mode change on peace maps, on event maps and during
            // night protection. Each reason has its own code.
            errorDescErrorCode_KOR.Add(ErrorCode.KillModePeaceMap, new Desc("평화 맵에서는 전투 모드를 변경할 수 없습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.KillModeActivityMap, new Desc("이벤트 맵에서는 전투 모드를 변경할 수 없습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.KillModeNightProtect, new Desc("야간 보호 모드에서는 전투 모드를 변경할 수 없습니다.","", DescType.Tips));

            // Talent codes cover the maximum level, missing experience, a level not yet at
            // maximum, and level-up success or failure.
            errorDescErrorCode_KOR.Add(ErrorCode.TalentLevelMax, new Desc("특성이 최고 레벨입니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.TalentNeedExpNotEnough, new Desc("특성 레벨업 경험치 부족","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.TalentLevelIsNotMax, new Desc("최고 레벨 달성 후에 특성 전투 상태를 강화할 수 있습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.TalentLevelUpSuccess, new Desc("특성 레벨업 성공","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.TalentLevelUpFailed, new Desc("특성 레벨업 실패","", DescType.Tips));

            // WarriorTrialBagIsAmostFull has the number 5 fixed in its text. The free-slot
            // threshold it names is not passed in.
            errorDescErrorCode_KOR.Add(ErrorCode.WarriorTrialBagIsAmostFull, new Desc("가방 슬롯이 5개 미만입니다. 가방을 다시 정리해 주세요.","", DescType.Tips));
            // The trial entries separate challenge and sweep outcomes, the highest stage and level
            // limits. All are fixed texts with no arguments.
            errorDescErrorCode_KOR.Add(ErrorCode.WarriorTrialCanOnlySweepPass, new Desc("이미 소탕 가능한 최고 스테이지를 소탕했습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.WarriorTrialSuccess, new Desc("도전 성공,계속 분발해 주세요.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.WarriorTrialPlayerDead, new Desc("도전 실패,실력을 좀 더 키우세요.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.WarriorTrialTimeOut, new Desc("시간 종료,도전 실패","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.WarriorTrialMaxMission, new Desc("이미 최고 수준입니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.WarriorTrialSweepSuccess, new Desc("소탕 성공","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.WarriorTrialSweepFailed, new Desc("소탕 실패","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.WarriorTrialFailed, new Desc("도전 실패","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.WarriorTrialLevelLimited, new Desc("레벨 부족","", DescType.Tips));

            // Ladder codes cover challenges, tribute, the countdown and self-tribute. Only the
            // challenge, tribute and countdown messages carry arguments.
            errorDescErrorCode_KOR.Add(ErrorCode.Ladder1v1_CanntChallengeMonster, new Desc("랭킹 보스에게는 반격할 수 없습니다.","", DescType.Tips));
            // Ladder1v1_ChallengeSuccess names the challenged opponent through {0}, followed by a
            // request to wait for the arena.
            errorDescErrorCode_KOR.Add(ErrorCode.Ladder1v1_ChallengeSuccess, new Desc("{0}에게 도전 신청 성공,경기장이 정해질 때까지 기다려 주세요!","s", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.Ladder1v1_YourAlreadyChall, new Desc("다른 유저가 도전 했습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.Ladder1v1_TargetAlreadyChall, new Desc("도전 실패,상대가 대결 중입니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.Ladder1v1_NoChallengeTimes, new Desc("오늘 도전 횟수를 모두 사용했습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.Ladder1v1_NoWorShipTimes, new Desc("오늘의 경배 횟수를 모두 사용했습니다.","", DescType.Tips));
            // Ladder1v1_WorShipSuccess takes a name and then the contribution gained, with spec
            // "s,u". "Hero" and 20 give "Hero 경배 성공,공헌 획득: 20".
            errorDescErrorCode_KOR.Add(ErrorCode.Ladder1v1_WorShipSuccess, new Desc("{0} 경배 성공,공헌 획득: {1}","s,u", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.Ladder1v1_WorShipFailed, new Desc("{0} 경배 실패","s", DescType.Tips));
            // Ladder1v1_Prepare_StartTime counts down in seconds through {0}. 3 gives "3초 후에 전투
            // 시작".
            errorDescErrorCode_KOR.Add(ErrorCode.Ladder1v1_Prepare_StartTime, new Desc("{0}초 후에 전투 시작","u", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.Ladder1v1_WorShip_To_You, new Desc("{0}님이 아레나에서 당신에게 경배했습니다.","s", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.Ladder1v1_WorShipFailed_Self, new Desc("자신을 경배할 수 없습니다.","", DescType.Tips));


            // Relic codes cover unlocking, weapon and skill upgrades (success, failure, missing
            // cost), the locked state and maximum levels. None of them takes an argument.
            errorDescErrorCode_KOR.Add(ErrorCode.GodWeapon_Unlock_Success, new Desc("성물 오픈 성공", "", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.GodWeapon_Unlock_failed, new Desc("성물 오픈 실패","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.GodWeapon_Unlock_Not_Enough_Item, new Desc("성물 오픈 재료 부족","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.GodWeapon_Already_Unlock, new Desc("성물 오픈", "", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.GodWeapon_LevelUp_Success, new Desc("성물 승급 성공", "", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.GodWeapon_LevelUp_Failed, new Desc("성물 승급 실패","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.GodWeapon_LevelUp_Not_Enough_Cost, new Desc("성물 승급 골드 부족","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.GodWeapon_Is_Lock, new Desc("성물 오픈되지 않음","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.GodWeapon_Skill_LevelUp_Success, new Desc("성물 스킬 승급 성공","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.GodWeapon_Skill_LevelUp_Failed, new Desc("성물 스킬 승급 실패","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.GodWeapon_Skill_LevelUp_Not_Enough_Cost, new Desc("성물 스킬 승급 골드 부족","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.GodWeapon_Weapon_Level_Max, new Desc("성물이 최고 레벨입니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.GodWeapon_Skill_Level_Max, new Desc("성물 스킬이 최고 레벨입니다.","", DescType.Tips));

            // Escort codes cover party requirements, tickets, daily counts, duplicate
            // participation, full slots, map allocation, event state, robbery tickets and the
            // level limit.
            errorDescErrorCode_KOR.Add(ErrorCode.Escort_EnterNeedTeam, new Desc("다인 호송은 파티 후 참여할 수 있습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.Escort_NoEnoughItem, new Desc("호송증이 부족합니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.Escort_NoEnoughDaily, new Desc("오늘 호송 횟수를 전부 사용했습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.Escort_Already_Solo_Escort, new Desc("1인 호송에 이미 참여했습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.Escort_Already_Team_Escort, new Desc("다인 호송에 이미 참여했습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.Escort_UnKnow_Error, new Desc("호송 참가 실패","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.Escort_HaveMorePlayer_Team, new Desc("호송 정원이 가득 찼습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.Escort_Wait_alloc_escortmap, new Desc("잠시 후 맵에 진입합니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.Escort_activity_nostart, new Desc("호송 이벤트 미오픈","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.Escort_apply_Wait_alloc_escortmap, new Desc("신청 완료,잠시 후 맵에 진입합니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.Escort_request_rob_failed, new Desc("호송 퀘스트는 이미 종료되었습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.Escort_HaveMorePlayer_Rob, new Desc("약탈 정원이 가득 찼습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.Escort_NoEnoughRobItem, new Desc("약탈증 부족","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.Escort_TeamLeaderOpenTeamEscort, new Desc("파티장이 다인 호송을 오픈하기를 기다려 주세요.","", DescType.Tips));
            // Escort_EnterLevelLimit puts the minimum level in {0}. 40 gives "레벨이 40보다 낮아 입장에
            // 실패했습니다.".
            errorDescErrorCode_KOR.Add(ErrorCode.Escort_EnterLevelLimit, new Desc("레벨이 {0}보다 낮아 입장에 실패했습니다.","u", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.Escort_NoEnoughRobItemWaitLeaveMap, new Desc("약탈증이 부족하여 부활 후 자동으로 호송 맵에서 나가게 됩니다.","", DescType.Tips));

            // Expedition dungeon codes cover pets, diamonds, opening, deployment, stamina,
            // purchase counts, sweep requirements, stars and successful purchases.
            errorDescErrorCode_KOR.Add(ErrorCode.PvePet_Not_Exist, new Desc("원정 탈것이 없습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.PvePet_Not_Enough_Diamond, new Desc("다이아가 부족하여 원정쿠폰을 살 수 없습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.PvePet_Not_Open, new Desc("원정 던전 미오픈","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.PvePet_Not_Battle, new Desc("원정 던전 출전 탈것을 설정하지 않았습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.PvePet_Not_Phys, new Desc("원정 던전 체력 부족","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.PvePet_Not_Repeat, new Desc("원정 던전 출전 탈것 중복 설정","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.PvePet_Not_BattleMonster, new Desc("원정 던전 출전 몬스터 설정 안 함","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.PvePet_Not_Purc_Num, new Desc("원정 던전의 원정 스크롤 구매 횟수 부족","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.PvePet_Not_Purc_Diamond, new Desc("원정 던전의 원정 스크롤 구매 다이아 부족","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.PvePet_Not_Sweep_Pass, new Desc("원정 던전 소탕 스테이지를 완료 하지 못했습니다.","", DescType.Tips));
            // PvePet_Not_Sweep_Score has the three-star requirement written into its text, with no
            // argument.
            errorDescErrorCode_KOR.Add(ErrorCode.PvePet_Not_Sweep_Score, new Desc("원정 던전 소탕 스테이지 3성을 완료 하지 못했습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.PvePet_Not_Sweep_Num, new Desc("원정 던전 소탕 횟수 부족","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.PvePet_Not_Star, new Desc("원정 던전 보상 수령 별 갯수 부족","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.PvePet_Purc_Succ, new Desc("원정 포인트 구매 성공","", DescType.Tips));
            
            // Goblin_LeftNum reports the goblins remaining through {0}. 3 gives "현재 고블린이 3마리
            // 남았으니,어서 그들을 처치하세요!".
            errorDescErrorCode_KOR.Add(ErrorCode.Goblin_LeftNum, new Desc("현재 고블린이 {0}마리 남았으니,어서 그들을 처치하세요!","u", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.Goblin_AllDead, new Desc("고블린을 전부 처치했습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.Goblin_BossDead, new Desc("고블린 보스를 처치했습니다.","", DescType.Tips));

            // Lottery codes cover missing material, a draw with no item, the item gained and bound
            // currency gains.
            errorDescErrorCode_KOR.Add(ErrorCode.LotteryStarCardCondition, new Desc("핵심 카드를 점 칠 재료가 부족합니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.LotterySuccessButNoItem, new Desc("안타깝게도 아무것도 획득하지 못하였습니다!","", DescType.Tips));
            // LotterySuccessGetItem names the item gained through {0}, placed directly before 획득.
            errorDescErrorCode_KOR.Add(ErrorCode.LotterySuccessGetItem, new Desc("점성술 성공,{0}획득!","s", DescType.Tips));
            // LotteryGetGold and LotteryGetDiamond each take an amount. 200 in the first gives
            // "200귀속 골드 획득".
            errorDescErrorCode_KOR.Add(ErrorCode.LotteryGetGold, new Desc("{0}귀속 골드 획득","u", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.LotteryGetDiamond, new Desc("{0}귀속 다이아 획득","u", DescType.Tips));


            // Darkness codes cover the entry cooldown, the queue, floors, bosses, the event
            // schedule, level, currency caps, faction choice, elite kill counts and points.
            errorDescErrorCode_KOR.Add(ErrorCode.Darkness_EnterCDTime, new Desc("암흑의 땅 진입 쿨다운입니다. 잠시 후 다시 시도하세요","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.Darkness_WaitAllocInQuenen, new Desc("이미 대기 중입니다. 잠시만 기다려주세요!","", DescType.Tips));
            // Darkness_JoinSuccess names the floor being queued for through {0}. 2 gives "2층 진입 대기
            // 중. 잠시만 기다려주세요!".
            errorDescErrorCode_KOR.Add(ErrorCode.Darkness_JoinSuccess, new Desc("{0}층 진입 대기 중. 잠시만 기다려주세요!","u", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.Darkness_MaxFloor, new Desc("이미 암흑의 땅 마지막 층에 있습니다","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.Darkness_TargetMapError, new Desc("현재 {0}층만 진입할 수 있습니다","u", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.Darkness_BOSSNotDead, new Desc("이 층의 보스 처치 후 다음 층으로 이동해주세요!","", DescType.Tips));
            // System_Error_Unknow is the generic system-error text even though it sits among the
            // Darkness entries. Its position affects only the order of the Add calls.
            errorDescErrorCode_KOR.Add(ErrorCode.System_Error_Unknow, new Desc("시스템 오류","", DescType.Tips));
            // Darkness_ActivityNoStart lists the opening weekdays as literal text, so the schedule
            // shown does not come from any argument.
            errorDescErrorCode_KOR.Add(ErrorCode.Darkness_ActivityNoStart, new Desc("세력 이벤트는 화,목,토에 오픈됩니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.Darkness_PlayerLevel_Low, new Desc("{0}레벨이 되지않아 암흑의 땅에 진입할 수 없습니다","u", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.Darkness_AddPebble_AddMax, new Desc("오늘 어둠 코인을 모두 획득해 더이상 획득할 수 없습니다","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.Darkness_NextPlayerMore_Wait, new Desc("다 지역의 인원수가 가득 찾습니다. 잠시만 기다려주세요!","", DescType.Tips));
            // Darkness_Quenen_Sort_MC takes the floor and then the queue position, with spec
            // "u,u". 3 and 12 give "3층 맵에 진입하는 12번째 입니다.".
            errorDescErrorCode_KOR.Add(ErrorCode.Darkness_Quenen_Sort_MC, new Desc("{0}층 맵에 진입하는 {1}번째 입니다.","u,u", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.Darkness_Not_UseItem, new Desc("해당 아이템은 암흑의 땅에서만 사용 가능합니다","", DescType.Tips));
            // Darkness_Already_In_Floor and Darkness_Transform_Failed_BOSS each take a floor
            // number. The second reports a warp that the boss on that floor blocked.
            errorDescErrorCode_KOR.Add(ErrorCode.Darkness_Already_In_Floor, new Desc("{0}층에 위치하고 있습니다","u", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.Darkness_Transform_Failed_BOSS, new Desc("{0}층의 보스가 이동을 방해해 워프에 실패했습니다","u", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.Darkness_Need_Kill_BOSS, new Desc("해당 층의 보스를 처치한 뒤 이동할 수 있습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.Darkness_SelectCamp, new Desc("세력을 먼저 선택해 주세요.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.Darkness_SelectCampED, new Desc("이미 세력을 선택했습니다.","", DescType.Tips));
            // Darkness_JoinCamp names the faction joined through {0}, before 가입 성공.
            errorDescErrorCode_KOR.Add(ErrorCode.Darkness_JoinCamp, new Desc("{0} 가입 성공","s", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.Darkness_KillMonsterMax, new Desc("오늘 정예 몬스터 처치 수가 최대에 도달하여 어둠 코인을 획득할 수 없습니다.","", DescType.Tips));
            // Darkness_KillMonsterNow takes today's kills and then the maximum. 4 and 10 give "오늘
            // 4마리의 정예 몬스터를 처치하였습니다. 최대 10마리를 처치할 수 있습니다.".
            errorDescErrorCode_KOR.Add(ErrorCode.Darkness_KillMonsterNow, new Desc("오늘 {0}마리의 정예 몬스터를 처치하였습니다. 최대 {1}마리를 처치할 수 있습니다.","u,u", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.Darkness_CurMapMonsterNumber, new Desc("현재 맵에 {0}마리의 정예 몬스터가 남아있습니다.","u", DescType.Tips));
            // Darkness_PointReward takes a base reward and then an extra. 100 and 20 give "포인트 기초
            // 보상 100(추가20)", with the extra inside the literal parentheses.
            errorDescErrorCode_KOR.Add(ErrorCode.Darkness_PointReward, new Desc("포인트 기초 보상 {0}(추가{1})","u,u", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.Darkness_Not_UseItem_SameFloor, new Desc("같은 층에 진입하는 전송 스크롤을 중복 사용할 수 없습니다.","", DescType.Tips));

            errorDescErrorCode_KOR.Add(ErrorCode.LotteryGoldLimitCount, new Desc("NoData", "", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.LotteryGoldFreeRstTime, new Desc("NoData", "", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.LotteryGoldFreeLimitCount, new Desc("NoData", "", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.LotteryDiamondLimitCount, new Desc("NoData", "", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.LotteryDiamondFreeRstTime, new Desc("NoData", "", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.LotteryDiamondFreeLimitCount, new Desc("NoData", "", DescType.Tips));

            // Territory raid codes cover ticket limits, diamonds and gold, deployment, ownership
            // changes, duplicate or missing pets, occupation, protection time, opening hours and
            // already owning the territory.
            errorDescErrorCode_KOR.Add(ErrorCode.PvpPet_Reel_Max, new Desc("약탈증이 최대치가 되어 더이상 구매할 수 없습니다","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.PvpPet_Not_Enough_Diamond, new Desc("다이아 부족,약탈증을 구매할 수 없습니다","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.PvpPet_Not_Enough_Coin, new Desc("골드 부족,약탈증을 구매할 수 없습니다","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.PvpPet_Purc_Reel_Succ, new Desc("약탈 구매 성공","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.PvpPet_No_Battle_Pet, new Desc("출전시킬 탈것을 선택하세요","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.PvpPet_No_Reel, new Desc("약탈증 부족","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.PvpPet_Have_City_Occupy, new Desc("영지 주인이 변경되었습니다. 오른쪽 상단의 초기화를 사용해주세요." ,"", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.PvpPet_Have_Repeat, new Desc("탈것 중복 출전","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.PvpPet_Have_Exist, new Desc("탈것이 없습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.PvpPet_Have_Occupy, new Desc("탈것이 다른 주둔지를 점령했습니다","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.PvpPet_Have_Not_City, new Desc("주둔지 존재하지 않습니다","", DescType.Tips));
            // PvpPet_Have_Proc_Time gives the protection wait in seconds through {0}. 90 gives
            // "주둔지 보호 상태에 있어 90초 후 다시 약탈할 수 있습니다".
            errorDescErrorCode_KOR.Add(ErrorCode.PvpPet_Have_Proc_Time, new Desc("주둔지 보호 상태에 있어 {0}초 후 다시 약탈할 수 있습니다","u", DescType.Tips));
            // PvpPet_Have_No_Open has the daily opening window fixed in its text, and no argument
            // feeds those times.
            errorDescErrorCode_KOR.Add(ErrorCode.PvpPet_Have_No_Open, new Desc("매일 10:00-22:00 오픈","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.PvpPet_Have_MySelf, new Desc("이미 해당 영토를 점령했습니다.","", DescType.Tips));


            // Guild war codes cover auction permissions and bids, battle eligibility, cannons,
            // skill research and study, and guild buffs.
            errorDescErrorCode_KOR.Add(ErrorCode.GuildWar_OnlyVicLeader, new Desc("부길드장 이상만 경매에 참여할 수 있습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.GuildWar_YourGuildNotIn, new Desc("경매 리스트에 소속 길드가 없습니다.","", DescType.Tips));
            // GuildWar_CHUJIASuccess shows the submitted price through {0}. 3000 gives "가격 제출 성공,
            // 현재 제출 가격은 3000입니다.".
            errorDescErrorCode_KOR.Add(ErrorCode.GuildWar_CHUJIASuccess, new Desc("가격 제출 성공, 현재 제출 가격은 {0}입니다.","u", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.GuildWar_CHUJIAFailed, new Desc("자금 부족,가격 제출에 실패했습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.GuildWar_GuildOneZG, new Desc("1개의 길드 쟁탈 자격에만 가격을 제출할 수 있습니다.","", DescType.Tips));
            // GuildWar_JingJiaFailed also takes a price. It reports the guild funds that the
            // current bid requires.
            errorDescErrorCode_KOR.Add(ErrorCode.GuildWar_JingJiaFailed, new Desc("현재 제출 가격은 {0} 길드 자금을 필요로 합니다.","u", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.GuildWar_JingJiaSuccess,new Desc("경매 성공","", DescType.Tips));
            // GuildWar_JingJiaSuccessQD names the guild that was outbid through {0}.
            errorDescErrorCode_KOR.Add(ErrorCode.GuildWar_JingJiaSuccessQD, new Desc("경매 성공, {0} 길드를 넘었습니다.","s", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.GuildWar_JingJiaKengMore, new Desc("경매 리스트가 이미 가득 찼습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.GuildWar_OnlyGuildJoin, new Desc("길드만 쟁탈에 참여할 수 있습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.GuildWar_NotInTime, new Desc("경매 시간이 아닙니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.GuildWar_OnlyGuildAdminJoin, new Desc("길드 정예 이상의 길드원만 쟁탈전에 참여할 수 있습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.GuildWar_NotStartBattle, new Desc("길드가 대전 리스트에 없습니다.","", DescType.Tips));
            // GuildWar_CannonInCD and GuildWar_UseCannonSuccess each take one string, which the
            // text places before the cooldown wording or the success wording.
            errorDescErrorCode_KOR.Add(ErrorCode.GuildWar_CannonInCD, new Desc("{0}가 쿨타임 중입니다.","s", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.GuildWar_UseCannonSuccess, new Desc("{0} 사용 성공!","s", DescType.Tips));
            // The research and study entries separate permission, failure, guild level, guild
            // funds, success, prestige, personal contribution and unlearned skills.
            errorDescErrorCode_KOR.Add(ErrorCode.GuildWar_GuildLeaderResearchSkill, new Desc("부길드장 이상만 스킬을 연구할 수 있습니다.", "", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.GuildWar_GuildSearchFailed, new Desc("길드 스킬 연구 실패","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.GuildWar_GuildLevelNot, new Desc("현재 길드 레벨 부족","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.GuildWar_GuildResNot, new Desc("현재 길드 자금 부족","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.GuildWar_GuildSearchSuccess, new Desc("길드 스킬 연구 성공","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.GuildWar_GuildSkillStudySuccess, new Desc("길드 스킬 학습 성공,저레벨의 길드 스킬과 교체합니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.GuildWar_GuildSkillStudyFailed, new Desc("길드 스킬 학습 실패","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.GuildWar_PrestigeNotEnough, new Desc("명성치 부족","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.GuildWar_SelfGuildResEnough, new Desc("길드 공헌 부족","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.GuildWar_GuildSkillNotYanJiu, new Desc("해당 등급의 스킬을 아직 배우지 않았습니다.", "", DescType.Tips));
            // The guild buff codes separate buying from claiming, with a success and failure for
            // each, and then three state refusals: already bought, nobody bought it today, and
            // already claimed today.
            errorDescErrorCode_KOR.Add(ErrorCode.GuildWar_BuyGuildBuffFailed, new Desc("길드 혜택 구매 실패", "", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.GuildWar_BuyGuildBuffSuccess, new Desc("길드 혜택 구매 성공","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.GuildWar_GetGuildBuffFailed, new Desc("길드 혜택 수락 실패","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.GuildWar_GetGuildBuffSuccess, new Desc("길드 혜택 수락 성공","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.GuildWar_GuildBuffAlreadyBuy, new Desc("해당 혜택을 이미 다른 유저가 구매했습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.GuildWar_GuildBuffNotBuy, new Desc("해당 혜택을 오늘 아무도 구매하지 않았습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.GuildWar_AlreadyGetGuildBuff, new Desc("오늘 이미 해당 혜택을 수락했습니다.","", DescType.Tips));

            errorDescErrorCode_KOR.Add(ErrorCode.GuildHome_PlayerMoreEnterFailed, new Desc("NoData","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.GuildHome_PlayerEnter, new Desc("NoData","", DescType.Tips));


            // Cross-server battle codes cover full lines, the event not being open, entry failure,
            // busy allocation, treasure already collected, contribution gained and the event being
            // closed.
            errorDescErrorCode_KOR.Add(ErrorCode.CrosBattle_CurMaxMapLine, new Desc("현재 통합 전장의 노선이 가득 찼습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.CrosBattle_AcHasNotOpen, new Desc("이벤트 미 오픈","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.CrosBattle_EnterFailed, new Desc("서버 대전 진입 실패","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.CrosBattle_AllocLineBusy, new Desc("요청이 많습니다. 잠시 후 다시 시도해 주세요.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.CrosBattle_AlreadyCollect, new Desc("현재 단계에서 이미 보물을 주웠습니다. 다른 동료에게 보물을 양보하세요!","", DescType.Tips));
            // CrosBattle_AddRecord shows the contribution gained through {0}. 15 gives "획득 전투 공헌:
            // 15".
            errorDescErrorCode_KOR.Add(ErrorCode.CrosBattle_AddRecord, new Desc("획득 전투 공헌: {0}","u", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.CrosBattle_AlreadyClose, new Desc("서버 대전이 닫혔습니다.","", DescType.Tips));

            errorDescErrorCode_KOR.Add(ErrorCode.CrosArenaTeamNull, new Desc("NoData","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.CrosArenaNotHeader, new Desc("NoData","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.CrosArenaNotReady, new Desc("NoData","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.CrosArenaHourseNull, new Desc("NoData","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.CrosArenaPlayerNotOnline, new Desc("NoData","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.CrosArenaPlayerActiveing, new Desc("NoData","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.CrosArenaAlreadyStart, new Desc("NoData","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.CrosArenaAlreadyFull, new Desc("NoData","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.CrosArenaRefuse, new Desc("NoData","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.CrosArenaReadyFail, new Desc("NoData","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.CrosArenaKickFail, new Desc("NoData","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.CrosArenaMatchMateTimeOut, new Desc("NoData","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.CrosArenaMatchTeamTimeOut, new Desc("NoData","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.CrosArenaEnterFailed, new Desc("NoData","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.CrosArenaAlreadyExist, new Desc("NoData","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.CrosArenaJoinSucc, new Desc("NoData","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.CrosArenaAlreadyMatch, new Desc("NoData","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.CrosArenaAlreadyGame, new Desc("NoData","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.CrosArenaMatchIng, new Desc("NoData","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.CrosArenaHasNoMatch, new Desc("NoData","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.CrosArenaHasCd, new Desc("NoData","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.CrosArenaHasFull, new Desc("NoData","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.CrosArenaHasClose, new Desc("NoData","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.CrosArenaLevelNotEnougth, new Desc("NoData","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.CrosArenaGatherBuff, new Desc("NoData","", DescType.Tips));

            errorDescErrorCode_KOR.Add(ErrorCode.MiscSysHasNotSign, new Desc("NoData","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.MiscSysHasNotCoin, new Desc("NoData","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.MiscSysHasNotExist, new Desc("NoData","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.MiscSysHasNotEougth, new Desc("NoData","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.MiscSysHasGetReward, new Desc("NoData","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.MiscSysOnlineHasGetReward, new Desc("NoData","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.MiscSysOnlineNotEnough, new Desc("NoData","", DescType.Tips));

            errorDescErrorCode_KOR.Add(ErrorCode.PlayerLevelRewardNotEnoughLevel, new Desc("NoData","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.PlayerLevelRewardHadReward, new Desc("NoData","", DescType.Tips));


            errorDescErrorCode_KOR.Add(ErrorCode.AngelInvestmentBuy_OutOfTime, new Desc("NoData","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.AngelInvestmentBuy_Exist, new Desc("NoData","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.AngelInvestmentGet_NotExist, new Desc("NoData","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.AngelInvestmentGet_NextDay, new Desc("NoData","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.AngelInvestmentGet_OutOfNumber, new Desc("NoData","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.SevenDayMission_NotCompletion, new Desc("NoData","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.SevenDayMission_IsFinish, new Desc("NoData","", DescType.Tips));

            // Most of the boss-invasion broadcasts use Chat alone. CnText4BossLuckerNotice and
            // CnText4BossTopOneNotice contain \" escapes so that the quoted reward name keeps its
            // quotation marks in the stored text, and each takes one player name.
            errorDescErrorCode_KOR.Add(ErrorCode.CnText4BossWaring, new Desc("이계의 보스가 침략을 했습니다! 수호자들이여! 명예를 위해 싸우세요!","", DescType.Chat));
            errorDescErrorCode_KOR.Add(ErrorCode.CnText4BossLuckerNotice, new Desc("행운의 유저: <{0}>님이 이계 보스와의 전투에서 \"허공의 보물\"을 획득했습니다!","s", DescType.Chat));
            errorDescErrorCode_KOR.Add(ErrorCode.CnText4BossDoingNotice, new Desc("이계 보스와의 전투가 진행 중입니다. 수호자들이여! 영광을 위해 싸우세요!","", DescType.Chat));
            errorDescErrorCode_KOR.Add(ErrorCode.CnText4BossTopOneNotice, new Desc("1위: <{0}>님이 이계 보스와의 전투에서 눈부신 활약을 하여 \"허공 용사 보물상자\"를 선물합니다!","s", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.CnText4BossSuccEndNotice, new Desc("수호자들이여! 이계 보스를 처치해 세계의 평화를 지켜냈습니다! 축하합니다!","", DescType.Chat));
            errorDescErrorCode_KOR.Add(ErrorCode.CnText4BossFailEndNotice, new Desc("뒤틀린 허공에 이상이 생기며 이계 보스가 후퇴했습니다. 세계는 잠시 평화를 되찾게 되었습니다!","", DescType.Chat));
            // CnText4BossScheduleEndNotice states the 30-second gap to the next boss as literal
            // text. The same is true of the five-minute and one-minute warnings that follow and of
            // the one-minute close in CnText4BossEndNotice.
            errorDescErrorCode_KOR.Add(ErrorCode.CnText4BossScheduleEndNotice, new Desc("용사들이여! 이계 보스 1마리를 성공적으로 처지했습니다. 하지만 30초 후 더 강력한 이계 보스가 나타나니 전투를 준비하세요!","", DescType.Chat));
            errorDescErrorCode_KOR.Add(ErrorCode.CnText4BossFiveMinuteNotice, new Desc("이계 보스가 5분 후 침략을 시작합니다! 전투를 준비하세요!","", DescType.Chat));
            errorDescErrorCode_KOR.Add(ErrorCode.CnText4BossOneMinuteNotice, new Desc("이계 보스가 1분 후 침략을 시작합니다! 전투를 준비하세요!","", DescType.Chat));
            errorDescErrorCode_KOR.Add(ErrorCode.CnText4BossEndNotice, new Desc("이계 보스 습격 이벤트가 종료되었습니다. 맵은 1분 후 닫힙니다","", DescType.Chat));

            // CnTextGoblinWarningNotice announces the goblin event with a fixed three-minute delay
            // in its wording. It takes no argument and is broadcast with Chat.
            errorDescErrorCode_KOR.Add(ErrorCode.CnTextGoblinWarningNotice, new Desc("세계 여러 지역에서 고블린을 발견했다는 정보가 들어왔습니다! 3분 후 정확한 위치가 전송될 예정이니 절대 그들을 놓치지 마세요!","", DescType.Chat));
            // CnTextGoblinBeginNotice1 to 4 differ only in how many locations they list, from one
            // to four. Each location is in angle brackets with a matching number of "s" letters.
            // With "A", "B" and "C", Notice3 reads "<A>,<B>,<C>에서 고블린을 발견했다는 ...". The caller
            // chooses the variant by location count, and there is no entry here for more than four
            // locations.
            errorDescErrorCode_KOR.Add(ErrorCode.CnTextGoblinBeginNotice1, new Desc("<{0}>에서 고블린을 발견했다는 정보가 들어왔습니다! 그들을 처치하고 보물을 차지하세요!","s", DescType.Chat));
            errorDescErrorCode_KOR.Add(ErrorCode.CnTextGoblinBeginNotice2, new Desc("<{0}>,<{1}>에서 고블린을 발견했다는 정보가 들어왔습니다! 그들을 처치하고 보물을 차지하세요!","s,s", DescType.Chat));
            errorDescErrorCode_KOR.Add(ErrorCode.CnTextGoblinBeginNotice3, new Desc("<{0}>,<{1}>,<{2}>에서 고블린을 발견했다는 정보가 들어왔습니다!  그들을 처치하고 보물을 차지하세요!","s,s,s", DescType.Chat));
            errorDescErrorCode_KOR.Add(ErrorCode.CnTextGoblinBeginNotice4, new Desc("<{0}>,<{1}>,<{2}>,<{3}>에서 고블린을 발견했다는 정보가 들어왔습니다! 그들을 처치하고 보물을 차지하세요!","s,s,s,s", DescType.Chat));

            // The CnTextGoblinInProcessNotice variants follow the same one-to-four pattern for an
            // event already in progress. The location count again picks the code.
            errorDescErrorCode_KOR.Add(ErrorCode.CnTextGoblinInProcessNotice1, new Desc("고블린 잡기 이벤트가 진행 중입니다. 고블린이 이미 <{0}>에 나타났습니다!","s", DescType.Chat));
            errorDescErrorCode_KOR.Add(ErrorCode.CnTextGoblinInProcessNotice2, new Desc("고블린 잡기 이벤트가 진행 중입니다. 고블린이 이미 <{0}>,<{1}>에 나타났습니다!","s,s", DescType.Chat));
            errorDescErrorCode_KOR.Add(ErrorCode.CnTextGoblinInProcessNotice3, new Desc("고블린 잡기 이벤트가 진행 중입니다. 고블린이 이미 <{0}>,<{1}>,<{2}>에 나타났습니다!","s,s,s", DescType.Chat));
            errorDescErrorCode_KOR.Add(ErrorCode.CnTextGoblinInProcessNotice4, new Desc("고블린 잡기 이벤트가 진행 중입니다. 고블린이 이미 <{0}>,<{1}>,<{2}>,<{3}>에 나타났습니다!","s,s,s,s", DescType.Chat));

            // CnTextGoblinEndNotice and CnTextGoblinBossNotice close the goblin group with fixed
            // Chat announcements for the end of the event and the boss appearing.
            errorDescErrorCode_KOR.Add(ErrorCode.CnTextGoblinEndNotice, new Desc("고블린이 사라졌습니다! 이벤트가 종료 되었습니다!","", DescType.Chat));
            errorDescErrorCode_KOR.Add(ErrorCode.CnTextGoblinBossNotice, new Desc("고블린 두목이 나타났습니다!!! 그들을 처치하면 \"황금 보물 상자\"를 획득할 수 있습니다!!","", DescType.Chat));

            // The CnTextCompanion lines give each soul mate level's buff, with bracketed tags
            // around the bonus that are stored exactly as written. The 3% figures are literal and
            // no argument is passed, so the spec is empty.
            errorDescErrorCode_KOR.Add(ErrorCode.CnTextCompanion1, new Desc("소울 메이트 1레벨 버프: [00ff00]체력+3%[-]","", DescType.Chat));
            errorDescErrorCode_KOR.Add(ErrorCode.CnTextCompanion2, new Desc("소울 메이트 2레벨 버프: [00ff00]체력,물리방어,마법방어+3%[-]","", DescType.Chat));
            errorDescErrorCode_KOR.Add(ErrorCode.CnTextCompanion3, new Desc("소울 메이트 3레벨 버프: [00ff00]체력,물리방어,마법방어,신성피해,물리피해,암흑피해,원소피해+3%[-]","", DescType.Chat));

            // CnTextAnswerPlayResult uses the letters "d,s" for a question number and a chosen
            // answer, and begins with "@," as literal text. With 3 and "B" it reads "@,3번 문제,B
            // 선택".
            errorDescErrorCode_KOR.Add(ErrorCode.CnTextAnswerPlayResult, new Desc("@,{0}번 문제,{1} 선택","d,s", DescType.Chat));
            // CnTextAnswerRewardFirst and CnTextAnswerRewardLucky both take gold and then
            // experience, with spec "d,d". 1000 and 2500 end the first as "골드: 1000,경험치: 2500".
            // Only the lucky text starts with @.
            errorDescErrorCode_KOR.Add(ErrorCode.CnTextAnswerRewardFirst, new Desc("이번 \"행운의 퀴즈\"에서 퀴즈왕이 되신 것을 축하합니다! 3배의 보상과  추가 경험치를 받으실 수 있습니다! 골드: {0},경험치: {1}","d,d", DescType.Chat));
            errorDescErrorCode_KOR.Add(ErrorCode.CnTextAnswerRewardLucky, new Desc("@이번 \"행운의 퀴즈\"에서 행운의 유저로 당첨 되셨습니다! 축하합니다! 2배의 보상과  추가 경험치를 받으실 수 있습니다!  골드: {0},경험치: {1}","d,d", DescType.Chat));
            errorDescErrorCode_KOR.Add(ErrorCode.CnTextAnswerPlayNoStart, new Desc("행운의 퀴즈 이벤트가 종료되었습니다!!","", DescType.Chat));
            // CnTextWildBossDead takes the player's name and then the boss's. "Hero" and "Golem"
            // give "<Hero>님이 필드보스 <Golem>을(를) 처치해 대량의 보물을 획득했습니다!".
            errorDescErrorCode_KOR.Add(ErrorCode.CnTextWildBossDead, new Desc("<{0}>님이 필드보스 <{1}>을(를) 처치해 대량의 보물을 획득했습니다!","s,s", DescType.Chat));


            // The last entries cover the rename card and wings. Like most of the table they are
            // Tips with empty specs. CnWingLevelLimit and CnWingRiseNeedGold report separate
            // blockers for the same wing upgrade.
            errorDescErrorCode_KOR.Add(ErrorCode.CnReuseReNameItem, new Desc("캐릭터 이름 변경 카드를 사용했습니다. 로그인 시 캐릭터 명을 변경해 주세요!","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.CnWingLevelLimit, new Desc("날개가 최고 레벨이 되어,더 승급할 수 없습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.CnWingRiseNeedGold, new Desc("날개 승급에 필요한 골드가 부족하여 승급할 수 없습니다!","", DescType.Tips));
            // CnWingNotOk reports that wings are not yet unlocked. It is the last of the wing
            // refusals before the table ends.
            errorDescErrorCode_KOR.Add(ErrorCode.CnWingNotOk,new Desc("날개가 아직 오픈되지 않았습니다.","", DescType.Tips));
            errorDescErrorCode_KOR.Add(ErrorCode.CnHolidayActiveNotBeenTime,new Desc("NoData","", DescType.Tips));
        }
    }
}
