/*
 * Defines the game's signal contract as delegate types, together with an empty handler for most of
 * those signals whose parameter list matches the delegate of the same name suffix. The delegates
 * only fix each signal's argument list; nothing here stores or invokes them, and the class has no
 * state apart from one logging flag. Most `dummy_handle_` methods have empty bodies. A few forward
 * their arguments to `SigLog`, which is compiled only into editor builds and also stays silent
 * unless `logEnable` is true. No call order is needed, because every method is static and
 * independent of the others.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using PelnoTra;
using Database;
using Goods;
using MountAndPet;
using Skill;
using UniScene;
using Network;
using Network.Messages;
using JsonFx.Json;
using Fashion;

namespace Game
{
    //--- 这里列出所有signals
    public static class SigDef
    {
		/// <summary>
		/// Gate read only by `SigLog`. Because it starts false and is private, editor builds write
		/// nothing through `SigLog` until code inside this class sets it to true.
		/// </summary>
		static bool logEnable = false;
		
		#region declare the delegates type

		//--- public logic-view-datamodel signals
		public delegate void RequestEnterWorld();                //请求进入游戏世界
        /// <summary>
        /// `EnterScene` and `ExitScene` have identical signatures but are distinct delegate types,
        /// so an instance of one cannot be assigned to the other. A method group such as
        /// `dummy_handle_EnterScene` can still convert to either.
        /// </summary>
        public delegate void EnterScene(int mapid);        //加载并进入场景
		public delegate void ExitScene(int mapid);         //退出当前场景
		public delegate void ExitGame();                   //退出游戏
		/// <summary>
		/// Unlike the scene signals, which carry a numeric map id, this one carries the map as a
		/// string name.
		/// </summary>
		public delegate void RequestChangeMap(string name); //切换地图
		/// <summary>
		/// `UpdateItem` and `AddItem` address one slot by container type plus index.
		/// `UpdateAllItems` drops the index and covers the whole container, and `RemoveItem`
		/// carries no arguments at all.
		/// </summary>
		public delegate void UpdateItem(Goods.ContainerType type, int index);
		public delegate void UpdateAllItems(Goods.ContainerType type);
		public delegate void AddItem(Goods.ContainerType type, int index);
		public delegate void RemoveItem();
		/// <summary>
		/// Passes the character together with its nested `Character.DeadInfo`, so handlers get the
		/// death details without a second lookup.
		/// </summary>
		public delegate void RoleDead(PelnoTra.Character owner, PelnoTra.Character.DeadInfo deadMsg);
		/// <summary>
		/// Identifies the character only by its `uint` code rather than by a `Character` reference,
		/// as the skill-slot init signals below also do.
		/// </summary>
		public delegate void Disapear(uint code);
        public delegate void QuitToLogin();
        public delegate void LeaveWorldState(PelnoTra.Scene scene);

        public delegate void HangUpModelChange(PelnoTra.Character owner);

		/// <summary>
		/// `ChangeMap` and `CopyMapResult` both pass a `Mapsetting`. They are separate types, so a
		/// handler must be bound to the one intended.
		/// </summary>
		public delegate void ChangeMap(Mapsetting map);
		public delegate void CopyMapResult(Mapsetting map);
		
		public delegate void OpenLoadingPanel();     //开启进度条面板
		/// <summary>
		/// Panels are addressed by string name, so a misspelled name compiles and is passed through
		/// unchanged.
		/// </summary>
		public delegate void ClosePanel(string panelName);           //关闭面板

		public delegate void SkillCDUpdate(PelnoTra.Character owner, int index);
        /// <summary>
        /// The passive, initiative and transform slot-init signals share the single `uint code`
        /// signature and differ only by type.
        /// </summary>
        public delegate void  InitPassiveSkillSlotInfo(uint code);
		public delegate void  InitInitiativeSkillSlotInfo(uint code);
		public delegate void  InitTransformSkillSlotInfo(uint code);
		/// <summary>
		/// All six parameters are `uint`, and the same list is shared by the SIn, SPa and Transform
		/// variants. Swapped arguments therefore compile silently, so callers and handlers must
		/// keep the order code, index, mark, oldIndex, oldID, skillID.
		/// </summary>
		public delegate void  ChangeSInkillSlotInfo(uint code, uint index, uint mark, uint oldIndex, uint oldID, uint skillID);
		public delegate void ChangeSPakillSlotInfo(uint code, uint index, uint mark, uint oldIndex, uint oldID, uint skillID);
		public delegate void ChangeTransformSkillSlotInfo(uint code, uint index, uint mark, uint oldIndex, uint oldID, uint skillID);
		public delegate void SkillInfoList(PelnoTra.Character owner);
        /// <summary>
        /// `SkillInfo` takes `skillID` as `uint` while `SetCD` takes it as `int`. Forwarding a
        /// skill id from one to the other needs an explicit cast; for example, `uint` 5 becomes
        /// `int` 5, but values above `int.MaxValue` turn negative under an unchecked cast.
        /// </summary>
        public delegate void SkillInfo(uint code, uint skillID);
        public delegate void SetCD(uint code, int skillID);
		public delegate void InitiativeHangUpSkillSlot(PelnoTra.Character owner);
		/// <summary>
		/// The slot index is a `byte`, so valid indices run from 0 to 255, and the owner comes
		/// last. `DelHangUpSkillSlot` keeps the same order.
		/// </summary>
		public delegate void AddHangUpSkillSlot(byte skillSlotIndex, PelnoTra.Character owner);
        public delegate void DelHangUpSkillSlot(byte skillSlotIndex, PelnoTra.Character owner);
		/// <summary>
		/// These three skill signals put the skill id first and the owner last, which is the
		/// reverse of the owner-first order used by the buff and attribute signals.
		/// </summary>
		public delegate void SetSkillWaitCD(uint skillId, PelnoTra.Character owner);
		public delegate void CancelSkillWaitCD(uint skillId, PelnoTra.Character owner);
		public delegate void SkillSaveNumberChange(uint skillId, PelnoTra.Character owner);

        /// <summary>
        /// `AddBuff` and `UpdateBuff` share one signature; the 64-bit `uid` is the key a handler
        /// can match between them and `DeleteBuff`. `DeleteBuff` needs only owner and uid.
        /// </summary>
        public delegate void AddBuff(PelnoTra.Character owner, UInt64 uid, int icon, float period, bool isRotate);
        public delegate void DeleteBuff(PelnoTra.Character owner, UInt64 uid);
        public delegate void UpdateBuff(PelnoTra.Character owner, UInt64 uid, int icon, float period, bool isRotate);

        /// <summary>
        /// Each ban signal carries a single flag, so switching a ban off takes a second raise with
        /// false.
        /// </summary>
        public delegate void BanSkillAll(bool isBan);
        public delegate void BanSkillMp(bool isBan);
        public delegate void BanSkillWeapon(bool isBan);
        public delegate void BanUseGoods(bool isBan);
        /// <summary>
        /// The parameter is named `isSelect` even though the signal is `NoSelect`. Handlers should
        /// go by the value sent, not by the name.
        /// </summary>
        public delegate void NoSelect(bool isSelect);
        public delegate void ExchangeSkill(bool toSubtitude);
        public delegate void PreLoadSkill(uint skillID);

        public delegate void OpenSkillSlot(SkillTypeMark type, byte slotIndex, PelnoTra.Character owner);

		public delegate void GetPKProtectBuff(PelnoTra.Character owner);
		public delegate void EndPKProtectBuff(PelnoTra.Character owner);

		//enity Prop sigs:
		public delegate void AllBattlePropInit(PelnoTra.Character owner);
		/// <summary>
		/// The typed variants let each attribute value reach handlers without boxing; only
		/// `AttributeChange_obj` takes `object`, so value types passed through it are boxed. The
		/// `int` variant alone also carries the `relativeValue` flag.
		/// </summary>
		public delegate void AttributeChange_int(PelnoTra.Character owner, RolebaseAttribute type, int value, bool relativeValue);
		public delegate void AttributeChange_str(PelnoTra.Character owner, RolebaseAttribute type, string value);
		public delegate void AttributeChange_dou(PelnoTra.Character owner, RolebaseAttribute type, double value);
		public delegate void AttributeChange_float(PelnoTra.Character owner, RolebaseAttribute type, float value);
		public delegate void AttributeChange_obj(PelnoTra.Character owner, RolebaseAttribute type, object value);
		public delegate void AttributeChange_UInt64(PelnoTra.Character owner, RolebaseAttribute type, UInt64 value);
		
		/// <summary>
		/// Battle properties use a separate enum, `AllBattleProp`, and always carry a `float`,
		/// unlike the per-type attribute signals above.
		/// </summary>
		public delegate void BattleProp(PelnoTra.Character owner, AllBattleProp type, float value);
		/// <summary>
		/// The `sbyte` parameter is passed through as is; its meaning is set by whoever raises and
		/// handles the signal.
		/// </summary>
		public delegate void UpdateHateInfo(PelnoTra.Character owner ,uint targetCode, sbyte opreate);
		public delegate void ClearHateInfo();
		public delegate void LevelUpTo(int level);
		
		public delegate void EntityModelChanged(UniScene.Entity entity);

		/// <summary>
		/// `UInt32` is the same type as the `uint` used by other code-keyed signals, so codes pass
		/// between them without conversion.
		/// </summary>
		public delegate void NPCTalk(UInt32 code, int id);
		
		/// <summary>
		/// The pet-state signals below each carry only the `Pet`. Handlers that need the owner must
		/// get it from that object.
		/// </summary>
		public delegate void MonsterEntityInited(PelnoTra.Monster monster);
		public delegate void EnterMountState(PelnoTra.Pet pet);
		public delegate void ExitMountState(PelnoTra.Pet pet);
		public delegate void EnterSleepState(PelnoTra.Pet pet);
		public delegate void ExitSleepState(PelnoTra.Pet pet);
		public delegate void InitSystemPet(PelnoTra.Pet pet);
        public delegate void PetCallBack(PelnoTra.Pet pet);
		public delegate void PetEntityInited(PelnoTra.Pet pet);
		public delegate void PlayerEntityInited(PelnoTra.Player player);
		public delegate void PlayerTargetChanged(uint targetCode);
		public delegate void PlayerRevived(PelnoTra.Player player);
		public delegate void PlayerDead(PelnoTra.Player player);
		/// <summary>
		/// The `_NoEntity` variants hand over the raw network message instead of a `Player`, for
		/// cases where there is only a message to pass.
		/// </summary>
		public delegate void PlayerRevived_NoEntity(GS2U_BroadcastTeamRevive msg);
		public delegate void PlayerDead_NoEntity(GS2U_DeadToTeam msg);

        #region UI Panels

        public delegate void PlayerPrompt(TMenuType type, bool value);

        //transform Changed
        public delegate void TransformInfoChanged();
        /// <summary>
        /// Carries both the old and new level plus `isInit`, so handlers can tell a first-time
        /// setup from a real level change.
        /// </summary>
        public delegate void TransformLevelChanged(int from, int to, bool isInit);

        /// <summary>
        /// The payload travels as a JSON string together with a type tag; `Currency_Statistics`
        /// uses the same `(type, jsonData)` shape.
        /// </summary>
        public delegate void PlayerDead_TalkingData(string type, string jsonData);

        //业务流水文件Statistics
        public delegate void Currency_Statistics(string type, string jsonData);
        #endregion

        #region 任务相关
        /// <summary>
        /// Tasks are identified by an `int` mission id, while `UpdateAcceptTask` passes the whole
        /// `acceptedBaseTask` object.
        /// </summary>
        public delegate void AddNewAcceptTask(int missId);
        public delegate void AddNewCompleteTask(int missId);
        public delegate void UpdateAcceptTask(acceptedBaseTask acceptTaskInfo);
        public delegate void EnterPlanesInstance();
        public delegate void SyncTaskWithServer();
        public delegate void MissionCompleted();
        public delegate void NewTaskAccepted();
        public delegate void ClearCornerMark(int id);
        #endregion

        #region 商城相关
        /// <summary>
        /// Bags are addressed by a raw `byte` here, whereas `UpdateItem` uses the
        /// `Goods.ContainerType` enum. Moving between the two needs a cast.
        /// </summary>
        public delegate void GoodsUpdateOne(byte bagType, byte index);
        public delegate void GoodsUpdateAll(byte bagType);
        public delegate void GoodsDelete(ulong uid);
        public delegate void AddBagSlot(byte bagType, byte openNum);
        public delegate void BagPrompt(byte bagType, bool needPrompt);
        /// <summary>
        /// Item cooldowns are keyed by bag type plus a 16-bit item type, not by slot index.
        /// </summary>
        public delegate void ItemCD(byte bagType, UInt16 itemType);
        
        /// <summary>
        /// The trade signals forward the server messages unchanged, so handlers read the message
        /// fields directly.
        /// </summary>
        public delegate void QueryTradeList(GS2U_QueryTrade msg);
        public delegate void QueryTradeInfo(GS2U_QueryTradeInfo msg);
        public delegate void OpTradeResult(GS2U_OpTradeResult msg);

        #endregion

        #region 合成
        public delegate void UpdateSlotOne(int index);
        /// <summary>
        /// A successful merge reports the resulting item's `ulong` uid, while a failure carries no
        /// data.
        /// </summary>
        public delegate void MergeResult(ulong uid);
        public delegate void MergeFail();

        #endregion

        #region 导入导出
        /// <summary>
        /// The single string parameter holds the whole command text; any parsing is left to
        /// handlers.
        /// </summary>
        public delegate void Command(string param);
        #endregion

        #region 成就相关
        /// <summary>
        /// `ProcessChanged` and `ProgressChanged` both take a `float` percent but are distinct
        /// delegate types.
        /// </summary>
        public delegate void ProcessChanged(float percent);
        public delegate void HightestScoreChanged(int id, int score);


        #endregion

        #region 公会相关
        public delegate void UpdateApplyCount();
        public delegate void OnQuitGuild();
        #endregion

        public delegate void UpdateAttribute();

        /// <summary>
        /// The basic slash signal carries only a direction vector; the Expert variant carries start
        /// and end positions, so handlers can work out both direction and length.
        /// </summary>
        public delegate void OnSlashSucc(Vector2 fingerDir);
        public delegate void OnSlashSuccExpert(Vector2 startPos, Vector2 endPos);
        //好友
        public delegate void OnFriendOnline(UInt64 friendID);
        /// <summary>
        /// Friends are keyed by a 64-bit id. `AddFriend` and `DelFriend` also pass a `TFriendType`,
        /// so one id can be handled per friend type.
        /// </summary>
        public delegate void OnFriendOffline(UInt64 friendID);
        public delegate void OnFriendInfoChanged(UInt64 friendID);
        public delegate void AddFriend(UInt64 friendID, TFriendType type);
        public delegate void DelFriend(UInt64 friendID, TFriendType type);

        //GMCommand Check
        public delegate void InfoChanged();
        public delegate void ModelChanged(Int32 modelID);
        public delegate void GetNewModel(Int32 modelID);

        /// <summary>
        /// Passes the socket client's status value so handlers can react to each connection state
        /// change.
        /// </summary>
        public delegate void NetConditionChanged(SocketClient.Status condition);
        public delegate void CancelDisconnectedState();

        public delegate void MemoryWarning();
        public delegate void AppBecomeActiveFromBackground();


        //暴击音效
        public delegate void PlaySound(string sound);

        /// <summary>
        /// The waypoint list is passed by reference, so handlers see the caller's
        /// `List&lt;Vector2&gt;` and any change made to it.
        /// </summary>
        public delegate void PlayerMoveToWayPointInfo(uint code, List<Vector2> ptlist);
        public delegate void WindowChanged(int type);
        public delegate void DeadResponse(Player pl);

        public delegate void RecvSettingInfo();
        /// <summary>
        /// The EX variant adds the setting type, so handlers can refresh one setting group instead
        /// of everything.
        /// </summary>
        public delegate void RecvSettingInfoEX(GameSettingData.GameSettingType type);

        public delegate void ProgressChanged(float percent);

        //公会相关
        public delegate void OnGuildDetailInfo(GS2U_OpenGuildForm info);
        public  delegate void OnGuildMemberInfo(GS2U_RequestLookMemberList info);       
        public delegate void OnModifyNotice(string content);

        //商店
        public delegate void OnShopList();
        /// <summary>
        /// Pairs a list index with the item info, so a handler can update one shop row in place.
        /// </summary>
        public delegate void OnShopListOne(int index, LookInfoItem info);
        public delegate void OnDonateCount(GS2U_ReturnDonateTimes info);

        //宠物
        public delegate void OnUpdateOne(MAPNode info);
        /// <summary>
        /// Most pet signals pass a `MAPNode`; `OnUpdateSkill` instead identifies the pet and skill
        /// by 16-bit ids plus an add/remove flag.
        /// </summary>
        public delegate void ChangePet(MAPNode to);
        public delegate void OnUpdateSkill(UInt16 petID, UInt16 skillID, bool isAdd);
        public delegate  void RecvPetSkillCast(GS2U_PetSkillCastResult data);
        public delegate void RecvPetSkillReplace(PetSkillReplace data);
        public delegate void UpdateBattlePetProp(MAPNode info);
        public delegate void OnForceChanged(int petid , int force);

        public delegate void PetStrAck(int index);
        public delegate void PetStateChanged(int id);
        public delegate void PetReborn(MAPNode info);
        /// <summary>
        /// These sync signals hand over whole lists, so handlers receive a full snapshot rather
        /// than a delta.
        /// </summary>
        public delegate void SynCatalog(List<CatalogInfo> ary);
        public delegate void SynRewardLevel(byte level);
        public delegate void SynStandSort(List<UInt16> ary);
        public delegate void SynPower(int power);
        public delegate void NoticeBuyPower(GS2U_BuyPowerInfo info);
        public delegate void NoticeUpProps(MAPNode info);
        public delegate void NoticeSaveUpProps(MAPNode info);
        public delegate void NoticeSackNum(int num);
        public delegate void NoticeBattleReport(List<PvpBattleReportInfo> ary);

        public delegate void NoticeCityList(List<CityInfo> ary);
        public delegate void NoticeCityOne(CityInfo info);
        public delegate void NoticePosition();


        public delegate void OnRecvRankInfo(byte type);
        public delegate void OnRecvRankProp(UInt64 playerID);

        /// <summary>
        /// Carries a counter's hash code with a 64-bit time value, letting one handler tell apart
        /// several counters that share this signal.
        /// </summary>
        public delegate void TimeInterval(int counterHashCode, UInt64 time);

        //Fashion
        public delegate void UpdateFashion(FashionData data);
        public delegate void ChangeFashion(PelnoTra.Character owner, RolebaseAttribute type, int value);
        /// <summary>
        /// Same shape as `ChangeFashion` plus a 16-bit reason, so diamond handlers can tell the
        /// cause of each change.
        /// </summary>
        public delegate void DiamondChanged(PelnoTra.Character owner, RolebaseAttribute type, int value, UInt16 reason);

        //持久化数据上下文被清
        public delegate void LPersistentData_Cleared(); 

        //组队
        public delegate void TeamMemberChanged(TeamManager.TeamInfo data, UInt64 id);
        /// <summary>
        /// `TeamMemberChanged` adds the member id; this variant passes only the team info.
        /// </summary>
        public delegate void TeamMemberPosChanged(TeamManager.TeamInfo data);
        public delegate void PrepareEnterCopy(int time);
        public delegate void SampleTeamApplySuccess();

        //答题经验条
        public delegate void OnRecvQuestion();
        public delegate void OnRecvLastResult();
        /// <summary>
        /// The answer signals forward the server messages as received.
        /// </summary>
        public delegate void OnRecvAnswerResult(GS2U_PlayerAnswerResult msg);
        public delegate void OnRecvAnswerInfo(GS2U_PlayerAnswerInfo msg);

        //宠物操作界面signal  有对战界面的signal
        //设置宠物对战界面信息， 创建宠物角色
        public delegate void PetBattleSequence(List<RoundBattleSequence> petDataList);
        //宠物对战界面获取被攻击的宠物
        public delegate void BeAttackPets(List<uint> beAttackCodeList);

        //宠物让本体播放动作signal
        //通知宠物本体自己播放受击动作
        public delegate void PetMove(uint ownerCode);
        //通知宠物本体自己播放使用技能动作
        public delegate void PetUseSkill(uint ownerCode, int skillId);

        //宠物设置下一轮轮到谁打  挑战界面有的signal
        public delegate void PetBattleTurn(int nowTurn);

        //宠物设置每一轮结果  挑战界面有的signal
        public delegate void PetBeAttack(List<RoundBattleResultHp> petResultList);

        //宠物战斗结束（手动点击结束战斗）
        public delegate void PetBattleOver();
        
        //宠物对战时离开对战界面
        public delegate void PetBattleSceneQuit();

        //Activity相关
        public delegate void OnRecvActivity(int type);
        /// <summary>
        /// Reward acknowledgements carry both the activity type and an id within it.
        /// </summary>
        public delegate void OnRecvGetRewardAck(int type, int id);
        public delegate void OnActStateChanged(int type, bool isOpen);

        //游戏操作优先级
        public delegate void InputPriorityChange(int preType, int nowType);

        //心跳
        public delegate void HeartBeatSent();
        /// <summary>
        /// Sent and received heartbeat signals carry no data; any timing between them has to be
        /// kept by the handlers.
        /// </summary>
        public delegate void HeartBeatReceived();

        #endregion


		#region declare the empty delegate handler , for the sig that has no delegator
		/// <summary>
		/// 空入口函数，表示了该sig没有委托函数
		/// </summary>
		
		
		//public logic-view-datamodel signals
		internal static void dummy_handle_RequestEnterWorld()
		{
		}
			
		/// <summary>
		/// Empty body; the parameter list mirrors `EnterScene`, so this method can be bound to that
		/// delegate type.
		/// </summary>
		internal static void dummy_handle_EnterScene(int mapid)
		{
		}
		
		internal static void dummy_handle_ExitScene(int mapid)
		{
		}
		
		internal static void dummy_handle_ExitGame()
        {
		}
		
		internal static void dummy_handle_RequestChangeMap(string name)
        {
		}

		internal static void dummy_handle_UpdateItem(Goods.ContainerType type, int index)
		{
		}

		internal static void dummy_handle_UpdateAllItems(Goods.ContainerType type)
		{
			// Because `SigLog` carries `Conditional("UNITY_EDITOR")`, this whole call, including
			// the `string.Format`, is removed from non-editor builds. In the editor, a container
			// type of `Bag`, for example, builds "SigDef: UpdateAllItems, type: Bag", and that
			// text is logged only when `logEnable` is true.
			SigLog(string.Format("SigDef: UpdateAllItems, type: {0}", type));
		}

		internal static void dummy_handle_AddItem(Goods.ContainerType type, int index)
		{
		}

		internal static void dummy_handle_RemoveItem()
		{
		}

		internal static void dummy_handle_RoleDead(PelnoTra.Character owner, PelnoTra.Character.DeadInfo deadMsg)
		{
			// The owner and death info are boxed into `SigLog`'s `params` array, but `SigLog`
			// never reads them, so only the label text can reach the log.
			SigLog("SigDef: RoleDead:", owner, deadMsg);
		}

		internal static void dummy_handle_Disapear(uint code)
		{
		}
		
		internal static void dummy_handle_QuitToLogin()
		{
			// Editor-only call; in builds without `UNITY_EDITOR` this handler compiles to an empty
			// method.
			SigLog("SigDef: QuitToLogin");
		}

        internal static void dummy_handle_LeaveWorldState(PelnoTra.Scene scene)
        { 
        }

        internal static void dummy_handle_HangUpModelChange(PelnoTra.Character owner)
        { 
        }

		internal static void dummy_handle_ChangeMap(Mapsetting map)
		{
			// The map argument is not passed on, so the log shows only the fixed label.
			SigLog("SigDef: ChangeMap");
		}

		internal static void dummy_handle_CopyMapResult(Mapsetting map)
		{
			SigLog("SigDef: CopyMapResult");
		}
		
		internal static void dummy_handle_OpenLoadingPanel()
		{
			SigLog("SigDef: OpenLoadingPanel");
		}

		internal static void dummy_handle_ClosePanel(string panelName)
		{
			// `panelName` goes into the `params` array, but the logged text is built from the
			// label alone, so the panel name never appears in the log.
			SigLog("SigDef: ClosePanel", panelName);
		}

		internal static void dummy_handle_SkillCDUpdate(PelnoTra.Character owner, int index)
		{
			// As with the other logging handlers, owner and index are passed along but not written
			// out.
			SigLog("SigDef: SkillCDUpdate", owner, index);
		}

		internal static void dummy_handle_InitPassiveSkillSlotInfo (uint code)
		{
		}
		
		internal static void dummy_handle_InitInitiativeSkillSlotInfo(uint code)
		{
		}
		
		internal static void dummy_handle_InitTransformSkillSlotInfo(uint code)
		{
		}
		
		/// <summary>
		/// Same six-`uint` order as the delegate, which keeps this method convertible to
		/// `ChangeSInkillSlotInfo`.
		/// </summary>
		internal static void dummy_handle_ChangeSInkillSlotInfo(uint code, uint index, uint mark,uint oldIndex , uint oldID,uint skillID)
		{
		}

		internal static void dummy_handle_ChangeSPakillSlotInfo(uint code, uint index, uint mark,uint oldIndex , uint oldID,uint skillID)
		{
		}
		
		internal static void dummy_handle_ChangeTransformSkillSlotInfo(uint code, uint index, uint mark,uint oldIndex , uint oldID,uint skillID)
		{
		}
		
		internal static void dummy_handle_SkillInfoList(PelnoTra.Character owner)
		{
		}
		
		internal static void dummy_handle_SkillInfo(uint code, uint skillID)
		{
		}
		
		internal static void dummy_handle_SetCD(uint code, int skillID)
		{
		}
		
		internal static void dummy_handle_InitiativeHangUpSkillSlot(PelnoTra.Character owner)
		{
		}
		
		internal static void dummy_handle_AddHangUpSkillSlot(byte skillSlotIndex, PelnoTra.Character owner)
		{	
		}

        internal static void dummy_handle_DelHangUpSkillSlot(byte skillSlotIndex, PelnoTra.Character owner)
        {
        }
		
		internal static void dummy_handle_SetSkillWaitCD(uint skillId, PelnoTra.Character owner)
		{	
		}
		
		internal static void dummy_handle_CancelSkillWaitCD(uint skillId, PelnoTra.Character owner)
		{	
		}

		internal static void dummy_handle_SkillSaveNumberChange(uint skillId, PelnoTra.Character owner)
		{
		}

        /// <summary>
        /// Empty body with the same signature as `dummy_handle_UpdateBuff`, so either method
        /// converts to both buff delegates.
        /// </summary>
        internal static void dummy_handle_AddBuff(PelnoTra.Character owner, UInt64 uid, int icon, float period, bool isRotate)
        {
        }

        internal static void dummy_handle_DeleteBuff(PelnoTra.Character owner, UInt64 uid)
        {
        }

        internal static void dummy_handle_UpdateBuff(PelnoTra.Character owner, UInt64 uid, int icon, float period, bool isRotate)
        {
        }

		internal static void dummy_handle_BanSkillAll(bool isBan)
		{	
		}

		internal static void dummy_handle_BanSkillMp(bool isBan)
		{	
		}

		internal static void dummy_handle_BanSkillWeapon(bool isBan)
		{	
		}

        internal static void dummy_handle_BanUseGoods(bool isBan)
        {
        }
		
		internal static void dummy_handle_NoSelect(bool isSelect)
		{
		}

		internal static void dummy_handle_ExchangeSkill(bool toSubtitude)
		{
		}
		
		internal static void dummy_handle_PreLoadSkill(uint skillID)
		{
		}

        internal static void dummy_handle_OpenSkillSlot(SkillTypeMark type, byte slotIndex, PelnoTra.Character owner)
        {
        }

		internal static void dummy_handle_GetPKProtectBuff(PelnoTra.Character owner)
		{
		}
		
		internal static void dummy_handle_EndPKProtectBuff(PelnoTra.Character owner)
		{
		}

		internal static void dummy_handle_AllBattlePropInit(PelnoTra.Character owner)
		{
		}

		/// <summary>
		/// Keeps the `relativeValue` parameter so it matches `AttributeChange_int`, even though the
		/// body ignores every argument.
		/// </summary>
		internal static void dummy_handle_AttributeChange_int(PelnoTra.Character owner, RolebaseAttribute type, int value, bool relativeValue)
		{
		}

		internal static void dummy_handle_AttributeChange_str(PelnoTra.Character owner, RolebaseAttribute type, string value)
		{
		}

		internal static void dummy_handle_AttributeChange_dou(PelnoTra.Character owner, RolebaseAttribute type, double value)
		{
		}

		internal static void dummy_handle_AttributeChange_float(PelnoTra.Character owner, RolebaseAttribute type, float value)
		{
		}

		internal static void dummy_handle_AttributeChange_obj(PelnoTra.Character owner, RolebaseAttribute type, object value)
		{
		}

		internal static void dummy_handle_AttributeChange_UInt64(PelnoTra.Character owner, RolebaseAttribute type, UInt64 value)
		{
		}

		internal static void dummy_handle_BattleProp(PelnoTra.Character owner, AllBattleProp type, float value)
		{
		}
		
		internal static void dummy_handle_UpdateHateInfo(PelnoTra.Character owner, uint targetCode, sbyte opreate)
		{
		}
		
		internal static void dummy_handle_ClearHateInfo()
		{
		}

		internal static void dummy_handle_LevelUpTo(int level)
		{
		}
		
		internal static void dummy_handle_EntityModelChanged(UniScene.Entity entity)
		{
		}
		
		#region npc sig
			/// <summary>
			/// Matches `NPCTalk`; `UInt32` here and `uint` in the delegate name the same type.
			/// </summary>
			internal static void dummy_handle_NPCTalk(UInt32 code, int id)
			{
			}
		
        #endregion

		#region pet sig
		internal static void dummy_handle_MonsterEntityInited(PelnoTra.Monster monster)
		{
		}
		
		internal static void dummy_handle_EnterMountState(PelnoTra.Pet pet)
		{
		}
		
		internal static void dummy_handle_ExitMountState(PelnoTra.Pet pet)
		{
		}
		
		internal static void dummy_handle_EnterSleepState(PelnoTra.Pet pet)
		{
		}
		
		internal static void dummy_handle_ExitSleepState(PelnoTra.Pet pet)
		{
		}
		
        internal static void dummy_handle_InitSystemPet(PelnoTra.Pet pet)
        { 
		}

        internal static void dummy_handle_PetCallBack(PelnoTra.Pet pet)
        {
        }

		internal static void dummy_handle_PetEntityInited(PelnoTra.Pet pet)
		{
		}
		
		internal static void dummy_handle_PlayerEntityInited(PelnoTra.Player player)
		{
		}
		
		internal static void dummy_handle_PlayerTargetChanged(uint targetCode)
		{
		}
		
		internal static void dummy_handle_PlayerRevived(PelnoTra.Player player)
		{
			// Editor-only log of a revive; the player reference is dropped by `SigLog`.
			SigLog("SigDef: PlayerRevived", player);
		}
		
		internal static void dummy_handle_PlayerDead(PelnoTra.Player player)
		{
			// Editor-only log of a death; the player argument is passed but not used in the
			// message.
			SigLog("SigDef: PlayerDead", player);
		}
		

		internal static void dummy_handle_PlayerRevived_NoEntity(GS2U_BroadcastTeamRevive msg)
		{
		}
		
		internal static void dummy_handle_PlayerDead_NoEntity(GS2U_DeadToTeam msg)
		{
		}

        #region UI Panels
        /// <summary>
        /// The one-line empty handlers below match their delegates in the same way and do no work.
        /// </summary>
        internal static void dummy_handle_PlayerPrompt(TMenuType type, bool value) { }

        internal static void dummy_handle_TransformInfoChanged() { }
        internal static void dummy_handle_TransformLevelChanged(int from, int to, bool isInit) { }
        #endregion

        #region 行为数据
        internal static void dummy_handle_PlayerDead_TalkingData(string type, string jsonData) {}
        #endregion
        //业务流水文件统计
        internal static void dummy_handle_Currency_Statistics(string type, string jsonData) { }
        #region 任务
        internal static void dummy_handle_AddNewAcceptTask(int missId) { }
        internal static void dummy_handle_AddNewCompleteTask(int missId) { }
        internal static void dummy_handle_UpdateAcceptTask(acceptedBaseTask acceptTaskInfo) { }
        internal static void dummy_handle_EnterPlanesInstance() { }
        internal static void dummy_handle_SyncTaskWithServer() { }
        internal static void dummy_handle_MissionCompleted() { }
        internal static void dummy_handle_NewTaskAccepted() { }
        internal static void dummy_handle_ClearCornerMark(int id) { }
        #endregion

        #region 商城相关

        internal static void dummy_handle_GoodsUpdateOne(byte bagType, byte index) { }
        internal static void dummy_handle_GoodsUpdateAll(byte bagType) { }
        internal static void dummy_handle_GoodsDelete(ulong uid) { }
        internal static void dummy_handle_AddBagSlot(byte bagType, byte openNum) { }
        internal static void dummy_handle_BagPrompt(byte bagType, bool needPrompt) { }
        internal static void dummy_handle_ItemCD(byte bagType, UInt16 itemType) {}

        internal static void dummy_handle_QueryTradeList(GS2U_QueryTrade msg) { }
        internal static void dummy_handle_QueryTradeInfo(GS2U_QueryTradeInfo msg) { }
        internal static void dummy_handle_OpTradeResult(GS2U_OpTradeResult msg) { }
        #endregion
        #region 合成
        internal static void dummy_handle_UpdateSlotOne(int index) { }
        internal static void dummy_handle_MergeResult(ulong uid) { }
        internal static void dummy_handle_MergeFail() { }
        #endregion

        #region 导入导出
        internal static void dummy_handle_Command(string param) { }
        #endregion

        #region 成就
        internal static void dummy_handle_ProcessChanged(float percent) { }
        internal static void dummy_handle_HightestScoreChanged(int id,int score) { }

        #endregion

        internal static void dummy_handle_OnFriendOnline(UInt64 friendID) { }
        internal static void dummy_handle_OnFriendOffline(UInt64 friendID) { }
        internal static void dummy_handle_OnFriendInfoChanged(UInt64 friendID) { }

        internal static void dummy_handle_AddFriend(UInt64 friendID, TFriendType type) { }
        internal static void dummy_handle_DelFriend(UInt64 friendID, TFriendType type) { }


        internal static void dummy_handle_OnSlashSucc(Vector2 fingerDir) { }
        internal static void dummy_handle_OnSlashSuccExpert(Vector2 startPos, Vector2 endPos) { }

        //游戏设置界面更新信号
        internal static void dummy_handle_RecvSettingInfo() {}
        
        //异常连接
        internal static void dummy_handle_NetConditionChanged(Network.SocketClient.Status condition) { }
        /// <summary>
        /// The `NetConditionChanged` handler above spells out `Network.SocketClient.Status`, which
        /// is the same type the delegate reaches through `using Network`.
        /// </summary>
        internal static void dummy_handle_CancelDisconnectedState() { }
        
        internal static void dummy_handle_MemoryWarning() { }
        internal static void dummy_handle_AppBecomeActiveFromBackground() { }

        internal static void dummy_handle_UpdateAttribute() { }

        //GM指令检查
        internal static void dummy_handle_InfoChanged() { }
        internal static void dummy_handle_ModelChanged(Int32 modelID) { }
        internal static void dummy_handle_GetNewModel(Int32 modelID) { }


        internal static void dummy_handle_PlaySound(string sound) { }

        internal static void dummy_handle_PlayerMoveToWayPointInfo(uint code, List<Vector2> ptlist) { }

        internal static void dummy_handle_WindowChanged(int type) { }
        /// <summary>
        /// Takes `Player` unqualified, matching the `DeadResponse` delegate; both resolve through
        /// the same `using` directives.
        /// </summary>
        internal static void dummy_handle_DeadResponse(Player pl) { }
        internal static void dummy_handle_RecvSettingInfoEX(GameSettingData.GameSettingType type) { }
        internal static void dummy_handle_ProgressChanged(float percent) { }

        //公会相关
        internal static void dummy_handle_OnGuildDetailInfo(GS2U_OpenGuildForm info) { }
        internal static void dummy_handle_OnGuildMemberInfo(GS2U_RequestLookMemberList info) { }
        internal static void dummy_handle_OnModifyNotice(string content) { }
        internal static void dummy_handle_UpdateApplyCount() { }
        internal static void dummy_handle_OnQuitGuild() { }
        
        //商店
        internal static void dummy_handle_OnShopList() { }
        internal static void dummy_handle_OnShopListOne(int index, LookInfoItem info) { }
        internal static void dummy_handle_OnDonateCount(GS2U_ReturnDonateTimes info) { }

        //宠物
        internal static void dummy_handle_OnUpdateOne(MAPNode info) { }
        internal static void dummy_handle_ChangePet(MAPNode to) { }
        internal static void dummy_handle_OnUpdateSkill(UInt16 petID, UInt16 skillID, bool isAdd) { }
        internal static void dummy_handle_RecvPetSkillCast(GS2U_PetSkillCastResult data) { }
        internal static void dummy_handle_RecvPetSkillReplace(PetSkillReplace data) { }
        internal static void dummy_handle_UpdateBattlePetProp(MAPNode info) { }
        internal static void dummy_handle_OnForceChanged(int petid, int force) { }

        internal static void dummy_handle_PetStrAck(int index) { }
        internal static void dummy_handle_PetStateChanged(int id) { }
        internal static void dummy_handle_PetReborn(MAPNode info) { }
        internal static void dummy_handle_SynCatalog(List<CatalogInfo> ary) { }
        internal static void dummy_handle_SynRewardLevel(byte level) { }
        internal static void dummy_handle_SynStandSort(List<UInt16> ary) { }
        internal static void dummy_handle_SynPower(int power) { }
        internal static void dummy_handle_NoticeBuyPower(GS2U_BuyPowerInfo info) { }
        internal static void dummy_handle_NoticeUpProps(MAPNode info) { }
        internal static void dummy_handle_NoticeSaveUpProps(MAPNode info) { }
        internal static void dummy_handle_NoticeSackNum(int num) { }
        internal static void dummy_handle_NoticeBattleReport(List<PvpBattleReportInfo> ary) { }
        internal static void dummy_handle_NoticeCityList(List<CityInfo> ary) { }
        internal static void dummy_handle_NoticeCityOne(CityInfo info) { }
        internal static void dummy_handle_NoticePosition() { }

        internal static void dummy_handle_OnRecvRankInfo(byte type) { }
        internal static void dummy_handle_OnRecvRankProp(UInt64 playerID) { }

        /// <summary>
        /// Ignores both the counter hash and the time value.
        /// </summary>
        internal static void dummy_handle_TimeInterval(int counterHashCode, UInt64 time) { }

        //Fashion sig
        internal static void dummy_handle_UpdateFashion(FashionData data) {}
        internal static void dummy_handle_ChangeFashion(PelnoTra.Character owner, RolebaseAttribute type, int value) { }
        internal static void dummy_handle_DiamondChanged(PelnoTra.Character owner, RolebaseAttribute type, int value, UInt16 reason) { }

        //持久化数据上下文被清
        internal static void dummy_handle_LPersistentData_Cleared(){ }

        //组队
        internal static void dummy_handle_TeamMemberChanged(TeamManager.TeamInfo data, UInt64 id) { }
        internal static void dummy_handle_TeamMemberPosChanged(TeamManager.TeamInfo data) { }

        internal static void dummy_handle_PrepareEnterCopy(int time) { }
        internal static void dummy_handle_SampleTeamApplySuccess() { }

        //答题经验条
        internal static void dummy_handle_OnRecvQuestion() { }
        internal static void dummy_handle_OnRecvLastResult() { }
        internal static void dummy_handle_OnRecvAnswerResult(GS2U_PlayerAnswerResult msg) { }
        internal static void dummy_handle_OnRecvAnswerInfo(GS2U_PlayerAnswerInfo msg) { }

        //宠物对战
        internal static void dummy_handle_PetBattleSequence(List<RoundBattleSequence> petDataList) { }
        internal static void dummy_handle_BeAttackPets(List<uint> beAttackCodeList) { }
        internal static void dummy_handle_PetMove(uint ownerCode) { }
        internal static void dummy_handle_PetUseSkill(uint ownerCode, int skillId) { }
        internal static void dummy_handle_PetBattleTurn(int nowTurn) { }
        /// <summary>
        /// Matches `PetBeAttack`; the list is received by reference and left untouched.
        /// </summary>
        internal static void dummy_handle_PetBeAttack(List<RoundBattleResultHp> petResultList) { }
        internal static void dummy_handle_PetBattleOver() { }
        internal static void dummy_handle_PetBattleSceneQuit() { }

        //Activity相关
        internal static void dummy_handle_OnRecvActivity(int type) { }
        internal static void dummy_handle_OnRecvGetRewardAck(int type, int id) { }
        internal static void dummy_handle_OnActStateChanged(int type, bool isOpen) { }

        //游戏操作优先级
        internal static void dummy_handle_InputPriorityChange(int preType, int nowType) { }

        //心跳
        internal static void dummy_handle_HeartBeatSent() { }
        /// <summary>
        /// Last empty handler; like the others, it exists only to satisfy a delegate signature.
        /// </summary>
        internal static void dummy_handle_HeartBeatReceived() { }
        #endregion

		#endregion
		
		#region generic logger
        /// <summary>
        /// 泛性sig日志记录器
        /// </summary>
        /// <param name="name">Name.</param>
        [System.Diagnostics.Conditional("UNITY_EDITOR")]
        internal static void SigLog(string name, params System.Object[] args)
		{
			// Editor builds reach this check only because of the `Conditional` attribute, and with
			// the flag false nothing is written.
			if (logEnable == true)
            {

                // Only `name` is used to build the warning; the `params` arguments are never read.
                // For example, `dummy_handle_ClosePanel("Bag")` writes "SigDef: ClosePanel has no
                // delegated funs!!!", and the panel name is lost.
                Common.ULogFile.sharedInstance.LogWarning(name.ToString() + " has no delegated funs!!!");
            }
		}
		#endregion
	}
}
