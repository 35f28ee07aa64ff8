using System.Collections.Generic;
using Common;
using Database;
using Locale;
using Network;
using Network.Messages;
using PelnoTra;

namespace Fashion
{
    /// <summary>
    /// Every fashion of the fashion table with the player's time on it, from the game server's
    /// GS2U_FashionList; GS2U_FashionResult tells a new time or that the player put a fashion on or
    /// took it off, which moves it into or out of its slot property. A change of a slot property
    /// is told as ChangeFashion.
    /// </summary>
    public class FashionManager : Singleton<FashionManager>
    {
        public const int SecendsOneDay = 86400;
        public const long Forever = uint.MaxValue;

        // GS2U_FashionResult.m_type
        public const byte ResultTime = 1;
        public const byte ResultPutOn = 2;
        public const byte ResultTakeOff = 3;

        public List<FashionData> FashionList = new List<FashionData>();
        private NetMessageReg m_msgReg;

        public override void Initialize()
        {
            FashionList.Clear();
            foreach (int id in Database.Fashion.GetKeys())
            {
                Database.Fashion row = Database.Fashion.Get(id);
                FashionData fd = new FashionData();
                fd.ID = id;
                fd.FashionType = (FashionType)row.type;
                fd.Quality = row.quality;
                fd.OriginDes = row.origin;
                // Careers count from 1; career 0 sees the first career's.
                int careers = row.icon.GetArrayCount();
                fd.IconAry = new int[careers + 1];
                fd.Name = new string[careers + 1];
                for (int c = 0; c <= careers; c++)
                {
                    fd.IconAry[c] = row.icon.GetInteger(System.Math.Max(c - 1, 0));
                    fd.Name[c] = row.name.Get<string>(System.Math.Max(c - 1, 0));
                }
                SetTime(fd, -1);
                FashionList.Add(fd);
            }
            SortFashionList();
            m_msgReg = new NetMessageReg(
                NetMessageReg.Bind<GS2U_FashionList>(OnFashionList),
                NetMessageReg.Bind<GS2U_FashionResult>(OnFashionResult));
            Game.Sig.property.slot_AttributeChange_int += OnAttributeChange;
        }

        public override void Uninitialize()
        {
            m_msgReg.Dispose();
            m_msgReg = null;
            Game.Sig.property.slot_AttributeChange_int -= OnAttributeChange;
            FashionList.Clear();
        }

        public FashionData GetFashionByID(int id)
        {
            return FashionList.Find(f => f.ID == id);
        }

        // The ones the player has (time left) count.
        public int GetHaveFashionNum
        {
            get { return FashionList.FindAll(f => f.Time > 0).Count; }
        }

        // The ones with time left first, then higher quality, then by id.
        public void SortFashionList()
        {
            FashionList.Sort((a, b) =>
            {
                bool ha = a.Time > 0, hb = b.Time > 0;
                if (ha != hb)
                {
                    return ha ? -1 : 1;
                }
                if (a.Quality != b.Quality)
                {
                    return b.Quality - a.Quality;
                }
                return a.ID - b.ID;
            });
        }

        // The model part a fashion type dresses.
        public static RoleSkin.EquipType GetFashionType(int type)
        {
            switch ((FashionType)type)
            {
                case FashionType.Weapon:
                    return RoleSkin.EquipType.Weapon;
                case FashionType.MinorHand:
                    return RoleSkin.EquipType.Offhand;
                default:
                    return RoleSkin.EquipType.Body;
            }
        }

        // What the fashion gives a player of the career.
        public static TProperty[] GetPropertyByCareer(Database.Fashion row, int career)
        {
            return row == null ? null : ReadProps(row.props, career);
        }

        // What each fashion got gives a player of the career (globalsetup fashion_collect).
        public static TProperty[] GetColPropertyByCareer(int career)
        {
            GlobalSetup setup = GlobalSetup.Get("fashion_collect");
            return setup == null ? null : ReadProps(setup.setpara, career);
        }

        // props: per career (from 1) a list of {battle prop id, value, is rate}.
        private static TProperty[] ReadProps(Common.DataTable props, int career)
        {
            if (props == null || career < 1 || career > props.GetArrayCount())
            {
                return null;
            }
            Common.DataTable list = props.GetTable(career - 1);
            TProperty[] ret = new TProperty[list.GetArrayCount()];
            for (int i = 0; i < ret.Length; i++)
            {
                Common.DataTable p = list.GetTable(i);
                ret[i] = new TProperty();
                ret[i].id = p.GetInteger(0);
                ret[i].value = p.Get<float>(1);
                ret[i].calcType = p.GetInteger(2) != 0;
            }
            return ret;
        }

        // The slot property of a fashion type: the three run from _FashionBegin in type order.
        private static RolebaseAttribute SlotOf(FashionType type)
        {
            return (RolebaseAttribute)((int)RolebaseAttribute._FashionBegin + (type - FashionType.Weapon));
        }

        private static void SetTime(FashionData fd, long time)
        {
            fd.Time = time;
            if (time < 0)
            {
                fd.TimeDes = TextManager.GetText_S(TextDef.fashion_noGet);
            }
            else if (time == 0)
            {
                fd.TimeDes = TextManager.GetText_S(TextDef.fashion_over);
            }
            else if (time >= Forever)
            {
                fd.TimeDes = TextManager.GetText_S(TextDef.fashion_forever);
            }
            else
            {
                fd.TimeDes = GameTime.GetTimeDescrip((ulong)time);
            }
        }

        // The fashions the player has got, with their time left; the rest are not got.
        private void OnFashionList(GS2U_FashionList msg)
        {
            foreach (FashionData fd in FashionList)
            {
                SetTime(fd, -1);
            }
            for (int i = 0; msg.m_datas != null && i < msg.m_datas.Count; i++)
            {
                FashionData fd = GetFashionByID((int)msg.m_datas[i].m_fashionID);
                if (fd != null)
                {
                    SetTime(fd, msg.m_datas[i].m_time);
                }
            }
            SortFashionList();
            Game.Sig.fashion.emit_UpdateFashion(null);
        }

        private void OnFashionResult(GS2U_FashionResult msg)
        {
            FashionData fd = GetFashionByID((int)msg.m_fashionID);
            if (fd == null)
            {
                return;
            }
            if (msg.m_type == ResultTime)
            {
                SetTime(fd, msg.m_value);
                Game.Sig.fashion.emit_UpdateFashion(fd);
                return;
            }
            RolebaseAttribute slot = SlotOf(fd.FashionType);
            int value = msg.m_type == ResultPutOn ? fd.ID : 0;
            LPersistentData.props.SetBaseProp(slot, value);
        }

        // A slot property of anyone changed: that character's fashion changed.
        private void OnAttributeChange(Character owner, RolebaseAttribute type, int value, bool relativeValue)
        {
            if (type >= RolebaseAttribute._FashionBegin && type <= SlotOf(FashionType.Clothes))
            {
                Game.Sig.fashion.emit_ChangeFashion(owner, type, value);
            }
        }
    }
}
