// The signal hub: for each signal the tree uses, its slot (an event that starts out holding
// SigDef's default handler, so raising it never meets null) and its emitter, a delegate field that
// raises the slot. Listeners subscribe with slot_X += handler; senders call emit_X(...).
namespace Game
{
    /// <summary>
    /// Each emit_X lambda reads its slot only when called, so handlers added or removed after
    /// startup are reached, and the order in which the static fields are set does not matter.
    /// Raising calls the handlers in the order they subscribed, the default handler first; a
    /// handler that throws stops the rest, and the exception reaches the caller of emit_X.
    /// </summary>
    public static class Sig
    {
        public static class GameData
        {
            /// <summary>
            /// Removing the default handler with -= leaves the slot null once no other handler
            /// remains, and the emitter then throws.
            /// </summary>
            public static event SigDef.LPersistentData_Cleared slot_LPersistentData_Cleared = SigDef.dummy_handle_LPersistentData_Cleared;
            /// <summary>
            /// A zero-argument emitter; calling it runs every subscribed handler on the calling
            /// thread before it returns.
            /// </summary>
            public static SigDef.LPersistentData_Cleared emit_LPersistentData_Cleared = () => slot_LPersistentData_Cleared();
        }

        public static class MountAndPet
        {
            /// <summary>
            /// Outside Sig, slot_X allows only += and -=; raising it must go through emit_X, since
            /// an event can be invoked only inside its declaring class.
            /// </summary>
            public static event SigDef.OnUpdateOne slot_OnUpdateOne = SigDef.dummy_handle_OnUpdateOne;
            /// <summary>
            /// emit_X is a plain static field, not readonly: assigning a new delegate to it changes
            /// what every sender runs, while listeners on the slot stay subscribed. Arguments are
            /// passed on unchanged, so a null info reaches each handler as null.
            /// </summary>
            public static SigDef.OnUpdateOne emit_OnUpdateOne = (info) => slot_OnUpdateOne(info);

            /// <summary>
            /// Adding the same handler twice makes it run twice per emit; each -= removes one
            /// instance.
            /// </summary>
            public static event SigDef.PetReborn slot_PetReborn = SigDef.dummy_handle_PetReborn;
            public static SigDef.PetReborn emit_PetReborn = (info) => slot_PetReborn(info);

            public static event SigDef.NoticeUpProps slot_NoticeUpProps = SigDef.dummy_handle_NoticeUpProps;
            public static SigDef.NoticeUpProps emit_NoticeUpProps = (info) => slot_NoticeUpProps(info);

            public static event SigDef.NoticeSaveUpProps slot_NoticeSaveUpProps = SigDef.dummy_handle_NoticeSaveUpProps;
            public static SigDef.NoticeSaveUpProps emit_NoticeSaveUpProps = (info) => slot_NoticeSaveUpProps(info);

            public static event SigDef.RecvPetSkillCast slot_RecvPetSkillCast = SigDef.dummy_handle_RecvPetSkillCast;
            public static SigDef.RecvPetSkillCast emit_RecvPetSkillCast = (data) => slot_RecvPetSkillCast(data);

            public static event SigDef.RecvPetSkillReplace slot_RecvPetSkillReplace = SigDef.dummy_handle_RecvPetSkillReplace;
            public static SigDef.RecvPetSkillReplace emit_RecvPetSkillReplace = (data) => slot_RecvPetSkillReplace(data);
        }

        public static class OperatorActivity
        {
            public static event SigDef.OnActStateChanged slot_OnActStateChanged = SigDef.dummy_handle_OnActStateChanged;
            /// <summary>
            /// An emit already running uses the handler list as it was when it started; handlers
            /// added or removed during it take effect on the next emit.
            /// </summary>
            public static SigDef.OnActStateChanged emit_OnActStateChanged = (type, isOpen) => slot_OnActStateChanged(type, isOpen);

            public static event SigDef.OnRecvActivity slot_OnRecvActivity = SigDef.dummy_handle_OnRecvActivity;
            public static SigDef.OnRecvActivity emit_OnRecvActivity = (type) => slot_OnRecvActivity(type);

            public static event SigDef.OnRecvGetRewardAck slot_OnRecvGetRewardAck = SigDef.dummy_handle_OnRecvGetRewardAck;
            public static SigDef.OnRecvGetRewardAck emit_OnRecvGetRewardAck = (type, id) => slot_OnRecvGetRewardAck(type, id);
        }

        public static class PetRoundBattle
        {
            public static event SigDef.BeAttackPets slot_BeAttackPets = SigDef.dummy_handle_BeAttackPets;
            /// <summary>
            /// A handler that calls the same emitter runs the slot again from inside itself, so
            /// such a chain must end on its own.
            /// </summary>
            public static SigDef.BeAttackPets emit_BeAttackPets = (beAttackCodeList) => slot_BeAttackPets(beAttackCodeList);

            public static event SigDef.PetBattleTurn slot_PetBattleTurn = SigDef.dummy_handle_PetBattleTurn;
            public static SigDef.PetBattleTurn emit_PetBattleTurn = (nowTurn) => slot_PetBattleTurn(nowTurn);

            public static event SigDef.PetBattleOver slot_PetBattleOver = SigDef.dummy_handle_PetBattleOver;
            public static SigDef.PetBattleOver emit_PetBattleOver = () => slot_PetBattleOver();
        }

        public static class Player
        {
            public static event SigDef.DeadResponse slot_DeadResponse = SigDef.dummy_handle_DeadResponse;
            public static SigDef.DeadResponse emit_DeadResponse = (pl) => slot_DeadResponse(pl);
        }

        /// <summary>
        /// Player and player are separate classes, told apart only by case: Sig.Player holds
        /// DeadResponse, Sig.player the entity, target and revive signals.
        /// </summary>
        public static class player
        {
            public static event SigDef.PlayerEntityInited slot_PlayerEntityInited = SigDef.dummy_handle_PlayerEntityInited;
            public static SigDef.PlayerEntityInited emit_PlayerEntityInited = (player) => slot_PlayerEntityInited(player);

            public static event SigDef.PlayerTargetChanged slot_PlayerTargetChanged = SigDef.dummy_handle_PlayerTargetChanged;
            public static SigDef.PlayerTargetChanged emit_PlayerTargetChanged = (targetCode) => slot_PlayerTargetChanged(targetCode);

            public static event SigDef.PlayerRevived slot_PlayerRevived = SigDef.dummy_handle_PlayerRevived;
            public static SigDef.PlayerRevived emit_PlayerRevived = (player) => slot_PlayerRevived(player);
        }

        public static class Team
        {
            public static event SigDef.TeamMemberChanged slot_TeamMemberChanged = SigDef.dummy_handle_TeamMemberChanged;
            public static SigDef.TeamMemberChanged emit_TeamMemberChanged = (data, id) => slot_TeamMemberChanged(data, id);
        }

        public static class buff
        {
            /// <summary>
            /// GetPKProtectBuff and EndPKProtectBuff are separate slots, so a listener that follows
            /// both must subscribe to each.
            /// </summary>
            public static event SigDef.GetPKProtectBuff slot_GetPKProtectBuff = SigDef.dummy_handle_GetPKProtectBuff;
            public static SigDef.GetPKProtectBuff emit_GetPKProtectBuff = (owner) => slot_GetPKProtectBuff(owner);

            public static event SigDef.EndPKProtectBuff slot_EndPKProtectBuff = SigDef.dummy_handle_EndPKProtectBuff;
            public static SigDef.EndPKProtectBuff emit_EndPKProtectBuff = (owner) => slot_EndPKProtectBuff(owner);
        }

        public static class fashion
        {
            public static event SigDef.UpdateFashion slot_UpdateFashion = SigDef.dummy_handle_UpdateFashion;
            /// <summary>
            /// FashionManager raises this with null after a GS2U_FashionList has reset every
            /// fashion's time, and with the one FashionData whose time changed after a time result,
            /// so a null argument means the whole list.
            /// </summary>
            public static SigDef.UpdateFashion emit_UpdateFashion = (data) => slot_UpdateFashion(data);

            public static event SigDef.ChangeFashion slot_ChangeFashion = SigDef.dummy_handle_ChangeFashion;
            /// <summary>
            /// FashionManager raises this from its AttributeChange_int handler, only for the
            /// attributes from _FashionBegin through the clothes slot, passing the character,
            /// attribute and value on unchanged; its own put-on and take-off results set such a
            /// slot to the fashion id or 0.
            /// </summary>
            public static SigDef.ChangeFashion emit_ChangeFashion = (owner, type, value) => slot_ChangeFashion(owner, type, value);
        }

        public static class mission
        {
            public static event SigDef.AddNewAcceptTask slot_AddNewAcceptTask = SigDef.dummy_handle_AddNewAcceptTask;
            public static SigDef.AddNewAcceptTask emit_AddNewAcceptTask = (missId) => slot_AddNewAcceptTask(missId);

            public static event SigDef.AddNewCompleteTask slot_AddNewCompleteTask = SigDef.dummy_handle_AddNewCompleteTask;
            public static SigDef.AddNewCompleteTask emit_AddNewCompleteTask = (missId) => slot_AddNewCompleteTask(missId);

            public static event SigDef.SyncTaskWithServer slot_SyncTaskWithServer = SigDef.dummy_handle_SyncTaskWithServer;
            public static SigDef.SyncTaskWithServer emit_SyncTaskWithServer = () => slot_SyncTaskWithServer();

            public static event SigDef.MissionCompleted slot_MissionCompleted = SigDef.dummy_handle_MissionCompleted;
            public static SigDef.MissionCompleted emit_MissionCompleted = () => slot_MissionCompleted();

            public static event SigDef.NewTaskAccepted slot_NewTaskAccepted = SigDef.dummy_handle_NewTaskAccepted;
            public static SigDef.NewTaskAccepted emit_NewTaskAccepted = () => slot_NewTaskAccepted();
        }

        public static class monster
        {
            public static event SigDef.MonsterEntityInited slot_MonsterEntityInited = SigDef.dummy_handle_MonsterEntityInited;
            public static SigDef.MonsterEntityInited emit_MonsterEntityInited = (monster) => slot_MonsterEntityInited(monster);
        }

        public static class property
        {
            /// <summary>
            /// FashionManager subscribes to this in Initialize and unsubscribes in Uninitialize;
            /// since slots are static, a listener that skips the -= keeps being called, and its
            /// object stays referenced, after it shuts down.
            /// </summary>
            public static event SigDef.AttributeChange_int slot_AttributeChange_int = SigDef.dummy_handle_AttributeChange_int;
            public static SigDef.AttributeChange_int emit_AttributeChange_int = (owner, type, value, relativeValue) => slot_AttributeChange_int(owner, type, value, relativeValue);

            public static event SigDef.AttributeChange_UInt64 slot_AttributeChange_UInt64 = SigDef.dummy_handle_AttributeChange_UInt64;
            /// <summary>
            /// The int, UInt64 and string attribute signals are separate slots; FashionManager
            /// listens only on the int one, so a fashion slot change raised on another would not
            /// reach it.
            /// </summary>
            public static SigDef.AttributeChange_UInt64 emit_AttributeChange_UInt64 = (owner, type, value) => slot_AttributeChange_UInt64(owner, type, value);

            public static event SigDef.AttributeChange_str slot_AttributeChange_str = SigDef.dummy_handle_AttributeChange_str;
            public static SigDef.AttributeChange_str emit_AttributeChange_str = (owner, type, value) => slot_AttributeChange_str(owner, type, value);
        }

        public static class scene
        {
            public static event SigDef.OpenLoadingPanel slot_OpenLoadingPanel = SigDef.dummy_handle_OpenLoadingPanel;
            public static SigDef.OpenLoadingPanel emit_OpenLoadingPanel = () => slot_OpenLoadingPanel();

            public static event SigDef.ChangeMap slot_ChangeMap = SigDef.dummy_handle_ChangeMap;
            public static SigDef.ChangeMap emit_ChangeMap = (map) => slot_ChangeMap(map);

            public static event SigDef.EnterScene slot_EnterScene = SigDef.dummy_handle_EnterScene;
            public static SigDef.EnterScene emit_EnterScene = (mapid) => slot_EnterScene(mapid);

            public static event SigDef.RoleDead slot_RoleDead = SigDef.dummy_handle_RoleDead;
            public static SigDef.RoleDead emit_RoleDead = (owner, deadMsg) => slot_RoleDead(owner, deadMsg);

            public static event SigDef.QuitToLogin slot_QuitToLogin = SigDef.dummy_handle_QuitToLogin;
            public static SigDef.QuitToLogin emit_QuitToLogin = () => slot_QuitToLogin();
        }

        public static class skill
        {
            public static event SigDef.ExchangeSkill slot_ExchangeSkill = SigDef.dummy_handle_ExchangeSkill;
            /// <summary>
            /// Like every emitter here, it only forwards its argument; any checks on toSubtitude
            /// belong in the handlers.
            /// </summary>
            public static SigDef.ExchangeSkill emit_ExchangeSkill = (toSubtitude) => slot_ExchangeSkill(toSubtitude);
        }
    }
}
