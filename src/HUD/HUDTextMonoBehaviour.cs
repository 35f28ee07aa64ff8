/*
 * Builds the HUD view once under the UI root and routes every per-entity head call to that
 * entity's entry in JS, so nothing shows until CreateHUD has run and each setter does nothing
 * after DestroyHUD. The static cameraInfo made with the view turns world positions into HUD
 * positions for both head entries and combat numbers. A per-target-type flag table says which
 * entry components are switched off; changing it marks every entry changed so the next update
 * reapplies it. UpdateHandlePos is the per-frame step that places an entry and eases its hp bar,
 * while the Set methods write labels, marks and show methods when something changes.
 */
using System.Collections.Generic;
using Common;
using PelnoTra;
using UnityEngine;

namespace HUD
{
    // The HUD's interface: makes the HUD (the view with its HUDPlayer, JS) under the UI root
    // when the world starts loading, and sets what the head entries of entities show. Entries are
    // looked up by entity code in JS and made when missing.
    public class HUDTextMonoBehaviour
    {
        /// <summary>
        /// ForceToHide hides the component whatever else says; ControlBySystemSetting shows it
        /// unless its flag is switched off for the entity's target type (EntryGens.ApplyShow checks
        /// that flag only for the name).
        /// </summary>
        public enum HUDSubComponentShowMethod
        {
            ForceToHide,
            ControlBySystemSetting,
        }

        public const string HUDViewPath = "UI/Panel/HUD/HUDPanel";
        // World units from a model's feet to where its entry sits, at body scale 1.
        const float HeadHeight = 2f;

        /// <summary>
        /// Static so combat numbers can be placed without an instance; null before CreateHUD and
        /// after DestroyHUD, and then AddHudArrayText makes no numbers.
        /// </summary>
        public static HUDCameraInfo cameraInfo;

        /// <summary>
        /// Null means there is no HUD; GetGens, MarkAllUIChanged and ShowHead all test it first.
        /// </summary>
        public HUDPlayer JS;

        // Components switched off per kind of head bar.
        Dictionary<HUDTargetType, EntryGens.SetHUDActiveType> m_deActiveFlags = new Dictionary<HUDTargetType, EntryGens.SetHUDActiveType>();

        #region making the HUD
        // Safe to call again while the HUD is there.
        public void CreateHUD()
        {
            // A second call returns here and keeps the current switched-off flags.
            if (JS != null)
            {
                return;
            }
            // A new HUD starts with every component shown.
            m_deActiveFlags.Clear();
            // The UI manager is initialised before its root and Camera3D are read below.
            UIManager.sharedInstance.Initialize();
            GameObject prefab = ResourcesManager.sharedInstance.SyncLoadUIAsset<GameObject>(HUDViewPath);
            GameObject go = NGUITools.AddChild(UIManager.sharedInstance.root, prefab);
            go.name = prefab.name;
            JS = go.GetComponent<HUDPlayer>();
            // The UI units per pixel come from the new view's UI root; with an adjustment of 2, a
            // point 100 pixels right of the screen centre lands 200 units right.
            cameraInfo = new HUDCameraInfo(UIManager.sharedInstance.Camera3D, UIRoot.GetPixelSizeAdjustment(go));
        }

        public void DestroyHUD()
        {
            if (JS != null)
            {
                Object.Destroy(JS.gameObject);
            }
            // Clearing the fields turns every later setter into a no-op until CreateHUD runs
            // again.
            JS = null;
            cameraInfo = null;
            m_deActiveFlags.Clear();
        }
        #endregion

        // The entry of the entity, made when missing; null without the HUD.
        EntryGens GetGens(UniScene.Entity entity)
        {
            if (JS == null || entity == null)
            {
                return null;
            }
            return JS.TryGetValueSpecial(entity.code);
        }

        // Shows the name and hp of a character that entered the world scene.
        public void ShowHead(Character character)
        {
            // A character whose code finds another entity, or none, in the active scene is
            // skipped.
            if (JS == null || HUDHelper.GetEntityFromCode(character.code) != character)
            {
                return;
            }
            SetHeadText(character, HUDSubComponentShowMethod.ControlBySystemSetting);
            // The bar jumps straight to the ratio here instead of easing to it.
            SetHeadHp(character, HpRatio(character), HUDSubComponentShowMethod.ControlBySystemSetting, false);
        }

        static float HpRatio(Character character)
        {
            // Without props the bar shows full.
            if (character.props == null)
            {
                return 1f;
            }
            int curHp = character.props.GetBaseProp<int>(RolebaseAttribute.Hp);
            // The max is raised to the current hp, so if current hp is 150 and Maxhp is 100, both
            // counts are 150 and the bar is full; a max of 0 or less gives 1.
            int maxHp = System.Math.Max((int)character.props.GetBattleProp(AllBattleProp.Maxhp), curHp);
            return maxHp > 0 ? Common.Utils.MathLib.CalculateRatio(curHp, maxHp) : 1f;
        }

        public static HUDTargetType GetTargetType(UniScene.Entity entity)
        {
            // LocalPlayer and RemotePlayer are tested before Player, so they get their own bars
            // rather than PlayerBar.
            if (entity is LocalPlayer)
            {
                return HUDTargetType.LocalPlayerBar;
            }
            if (entity is RemotePlayer)
            {
                return HUDTargetType.RemotePlayerBar;
            }
            if (entity is Player)
            {
                return HUDTargetType.PlayerBar;
            }
            // Pets split first by system or summoned, then by whether they are the local player's.
            Pet pet = entity as Pet;
            if (pet != null)
            {
                if (pet.petType == PetType.SystemPet)
                {
                    return pet.IsLocal() ? HUDTargetType.SystemPetBar_Local : HUDTargetType.SystemPetBar_Remote;
                }
                return pet.IsLocal() ? HUDTargetType.SummPetBar_Local : HUDTargetType.SummPetBar_Remote;
            }
            // Monsters, NPCs and anything else get None, which can still carry flags of its own.
            return HUDTargetType.None;
        }

        #region components switched off by map
        public bool IsDeActive(HUDTargetType type, EntryGens.SetHUDActiveType flag)
        {
            EntryGens.SetHUDActiveType flags;
            // A type with no row has nothing switched off.
            return m_deActiveFlags.TryGetValue(type, out flags) && (flags & flag) != 0;
        }

        public void AddOrDelDeActiveFlagToComponent(HUDTargetType type, bool add, EntryGens.SetHUDActiveType flag)
        {
            EntryGens.SetHUDActiveType flags;
            // On a miss flags stays 0, so the first add stores just flag and removing from nothing
            // stores 0.
            m_deActiveFlags.TryGetValue(type, out flags);
            m_deActiveFlags[type] = add ? flags | flag : flags & ~flag;
            // Every entry is marked changed so its next SetPosition reapplies its place and
            // visibility.
            MarkAllUIChanged();
        }

        // Every component shows again.
        public void ReInitHUDTargetTypeDict()
        {
            m_deActiveFlags.Clear();
            MarkAllUIChanged();
        }

        void MarkAllUIChanged()
        {
            if (JS == null)
            {
                return;
            }
            // The entry dictionary may hold null values; they are skipped.
            foreach (EntryGens gen in JS.m_entryGenDict.values.Values)
            {
                if (gen != null)
                {
                    gen.MarkUIChanged();
                }
            }
        }
        #endregion

        // Puts the entry over the entity's head and keeps its name, hp bar and look current;
        // true when it moved or changed.
        public bool UpdateHandlePos(ref HUDCameraInfo info, EntryGens gen, UniScene.Entity entity)
        {
            Vector3 head = Vector3.zero;
            // Without a model the entry is neither moved nor updated this frame.
            if (!HUDHelper.GetModelBodyPos(entity, ref head))
            {
                return false;
            }
            Character character = entity as Character;
            // The entry sits HeadHeight above the body, scaled by body size: a bodyScale of 1.5
            // puts it 3 units up, and non-characters always use 2.
            head += Vector3.up * (HeadHeight * (character != null ? character.bodyScale : 1f));
            Vector3 pos;
            // A head behind the camera gives visible false, and SetPosition then hides the entry.
            bool visible = info.WorldToHUD(head, out pos);
            if (character != null)
            {
                // The target is refreshed every frame; SetPosition eases the bar toward it, taking
                // 2 seconds from full to empty.
                gen.hpTarget = HpRatio(character);
            }
            // Show rules are reapplied each frame so flag and method changes take effect without a
            // separate call.
            gen.ApplyShow(GetTargetType(entity));
            return gen.SetPosition(pos, visible, Time.deltaTime);
        }

        // A combat number over the entity; null when it cannot be placed.
        public Entry_CombatMsg AddHudArrayText(UniScene.Entity entity, string picNames, HUDHelper.HUDColorType colorType, float delay, uint attResults, CombatMsgDir dir)
        {
            Vector3 head = Vector3.zero;
            Vector3 pos;
            // Numbers use the unscaled head height and the static cameraInfo; when placement fails
            // nothing is taken from the pool.
            if (cameraInfo == null || !HUDHelper.GetModelBodyPos(entity, ref head) || !cameraInfo.WorldToHUD(head + Vector3.up * HeadHeight, out pos))
            {
                return null;
            }
            // Null when the pool is empty and there is no sub-panel to build a new number on.
            Entry_CombatMsg msg = EntryGens.TakeCombatMsg();
            if (msg != null)
            {
                msg.Show(picNames, colorType, delay, attResults, dir, pos);
            }
            return msg;
        }

        #region name, hp and titles
        public void SetHeadText(UniScene.Entity entity, HUDSubComponentShowMethod method)
        {
            EntryGens gen = GetGens(entity);
            if (gen == null)
            {
                return;
            }
            // The name is re-read each call; entities that are neither Player nor Npc get an empty
            // name.
            gen.nameLabel.text = HUDHelper.GetNameFromEntity(entity);
            gen.nameShowMethod = method;
            gen.ApplyShow(GetTargetType(entity));
        }

        public void SetHeadHp(Character character, float ratio, HUDSubComponentShowMethod method, bool ease)
        {
            EntryGens gen = GetGens(character);
            if (gen == null)
            {
                return;
            }
            gen.hpTarget = ratio;
            // With ease the bar keeps its value and SetPosition moves it toward ratio over the
            // following frames.
            if (!ease)
            {
                gen.hpBar.value = ratio;
            }
            gen.hpShowMethod = method;
            gen.ApplyShow(GetTargetType(character));
        }

        // Enemies of the local player (another camp; in the dark land another dark-land camp)
        // have red names, the others white.
        public void SetHeadTextColor(uint code)
        {
            // A code that finds no Character gives a null entry, and the call returns.
            Character character = HUDHelper.GetEntityFromCode(code) as Character;
            EntryGens gen = GetGens(character);
            if (gen == null)
            {
                return;
            }
            LocalPlayer lp = HUDHelper.GetLP();
            // On dark-land maps camps are compared by dark-land camp, elsewhere by the normal
            // camp.
            RolebaseAttribute camp = HUDPlayer.ms_hudShowType == HUDShowType.DarkLand ? RolebaseAttribute.DarknessCamp : RolebaseAttribute.Camp;
            // The local player itself is never an enemy, and without a local player or props the
            // name stays white.
            bool enemy = lp != null && character != lp && character.props != null
                && character.props.GetBaseProp<int>(camp) != lp.props.GetBaseProp<int>(camp);
            gen.nameLabel.color = enemy ? Color.red : Color.white;
        }

        // The guild name over a player's head.
        public void SetHeadTitle(Character owner)
        {
            EntryGens gen = GetGens(owner);
            if (gen == null)
            {
                return;
            }
            // A null or empty guild name clears and hides the title.
            string guild = owner.props != null ? owner.props.GetBaseProp<string>(RolebaseAttribute.GuildName) : null;
            gen.titleLabel.text = guild ?? string.Empty;
            gen.titleLabel.gameObject.SetActive(!string.IsNullOrEmpty(guild));
        }

        public void SetSpecialHeadTitle(Player player, string title)
        {
            EntryGens gen = GetGens(player);
            if (gen == null)
            {
                return;
            }
            gen.titleLabel.text = title;
            // A null or empty title hides the label.
            gen.titleLabel.gameObject.SetActive(!string.IsNullOrEmpty(title));
        }

        // The title worn for a limited time, drawn by its id.
        public void SetLimiteTitle(Character owner, int titleId, bool show, HUDSubComponentShowMethod method)
        {
            EntryGens gen = GetGens(owner);
            if (gen == null)
            {
                return;
            }
            // The sprite is named by the decimal id, so id 12 uses sprite "12".
            gen.limiteTitle.spriteName = titleId.ToString();
            // ForceToHide hides the title even when show is true.
            gen.limiteTitle.gameObject.SetActive(show && method == HUDSubComponentShowMethod.ControlBySystemSetting);
        }

        public void InitLimiteTitle(Player player)
        {
            int titleId = player.props.GetBaseProp<int>(RolebaseAttribute.LimiteTitle);
            // Id 0 means no title: the sprite name becomes "0" but stays hidden.
            SetLimiteTitle(player, titleId, titleId != 0, HUDSubComponentShowMethod.ControlBySystemSetting);
        }

        // In the dark land a player shows the magic crystals it carries.
        public void RefreshDarkLandInfo(Character owner)
        {
            EntryGens gen = GetGens(owner);
            if (gen == null)
            {
                return;
            }
            // Off dark-land maps, or for non-players, the label is emptied and hidden.
            bool show = HUDPlayer.ms_hudShowType == HUDShowType.DarkLand && owner is Player;
            gen.darkLandLabel.text = show ? owner.props.GetBaseProp<int>(RolebaseAttribute.MagicCrystal).ToString() : string.Empty;
            gen.darkLandLabel.gameObject.SetActive(show);
        }

        // A player of a dark-land camp on a dark-land map wears the camp as its title.
        public static bool IsDarkLandAndDarkLandTitle(Player player, ref string specialTitle)
        {
            // On false specialTitle is left as the caller passed it.
            if (player == null || player.props == null || HUDPlayer.ms_hudShowType != HUDShowType.DarkLand)
            {
                return false;
            }
            int camp = player.props.GetBaseProp<int>(RolebaseAttribute.DarknessCamp);
            // A camp of 0 or less means the player belongs to no dark-land camp.
            if (camp <= 0)
            {
                return false;
            }
            // The camp number itself is the title text, so camp 2 gives "2".
            specialTitle = camp.ToString();
            return true;
        }
        #endregion

        #region marks
        public void SetPKMode(Character character, PKFlag flag)
        {
            EntryGens gen = GetGens(character);
            if (gen != null)
            {
                gen.SetPKMode(flag);
            }
        }

        public void SetPKProtected(Character character, bool show)
        {
            EntryGens gen = GetGens(character);
            if (gen != null)
            {
                gen.SetPKProtected(show);
            }
        }

        public void SetMonsterMark(Monster monster, ModMarkType type, bool show = true)
        {
            EntryGens gen = GetGens(monster);
            if (gen != null)
            {
                gen.SetMonsterMark(type, show);
            }
        }

        public void SetPlayerMark(Character character, ModMarkType type, bool show = true)
        {
            EntryGens gen = GetGens(character);
            if (gen == null)
            {
                return;
            }
            // The PK-protected type drives its own sprite; every other type goes to the shared
            // mark, where MARK_DEFAULT hides it.
            if (type == ModMarkType.MARK_PLAYER_PKPROTECTED)
            {
                gen.SetPKProtected(show);
            }
            else
            {
                gen.SetMonsterMark(type, show);
            }
        }
        #endregion
    }
}
