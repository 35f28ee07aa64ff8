/*
 * Defines the guild, guild-shop and guild-battle messages exchanged with the game server, plus
 * four record types nested inside them. Every U2GS_ message overrides only Serialize and writes
 * its fields through MessageSerializer in declaration order. Every GS2U_ message has a static
 * Create that builds an empty instance and fills it through Deserialize. The records GuildInfo,
 * GuildMemberInfo, GuildBattlePoint and GuildPlayerBattle implement both directions and are read
 * inside messages, either singly or as lists. Each Serialize and Deserialize returns how far it
 * moved the shared stream, and the sequence of calls is the wire layout, so reads and writes must
 * stay in step with the peer.
 */
using System.Collections.Generic;

namespace Network.Messages
{
    #region Define Msg

    #region 行会系统
    /// <summary>
    /// Guild summary record. GS2U_GuildList reads it through ReadList_GuildInfo and GS2U_Recruit
    /// reads it through Read_GuildInfo. Serialize and Deserialize walk the same ten fields in the
    /// same order, so a new field must go into both methods at the same position or every later
    /// value is taken from the wrong bytes.
    /// </summary>
    public class GuildInfo : SerializeAble
    {
        public ulong m_guildID;
        /// <summary>
        /// Starts as an empty string, so Serialize on a freshly built instance hands Write_String a
        /// string rather than null. Deserialize replaces it with whatever was read.
        /// </summary>
        public string m_guildName = string.Empty;
        /// <summary>
        /// new byte() evaluates to 0, the same as the field default. The new uint() and new ulong()
        /// initialisers on the following fields likewise start at zero.
        /// </summary>
        public byte m_guildLevel = new byte();           //行会等级
        public uint m_nowExp = new uint();               //现在经验
        public uint m_memberNumber = new uint();         //当前人数
        public uint m_maxMemberNumber = new uint();      //最大人数
        /// <summary>
        /// The leader name follows the member counts on the wire and comes before the leader role
        /// ID, not beside m_guildName.
        /// </summary>
        public string m_leaderName = string.Empty;       //帮主名字
        public ulong m_leaderRoleID = new ulong();     //帮主ID
        public uint m_homeLevel = new uint();
        /// <summary>
        /// The last field of the record, carried as a single byte. The code puts no limit on it
        /// beyond the byte range 0 to 255.
        /// </summary>
        public byte m_isRequest = new byte();
        /// <summary>
        /// Notes the stream position before writing and subtracts it from the position afterwards,
        /// so the result is the size of this record alone even when it is embedded mid-stream. For
        /// example, starting at position 40 and ending at 95 returns 55.
        /// </summary>
        public override int Serialize(System.IO.BinaryWriter writer)
        {
            long begin_pos = writer.BaseStream.Position;
            MessageSerializer.Write_UInt64(writer, m_guildID);
            MessageSerializer.Write_String(writer, m_guildName);
            MessageSerializer.Write_Byte(writer, m_guildLevel);
            MessageSerializer.Write_UInt32(writer, m_nowExp);
            MessageSerializer.Write_UInt32(writer, m_memberNumber);
            MessageSerializer.Write_UInt32(writer, m_maxMemberNumber);
             MessageSerializer.Write_String(writer, m_leaderName);
            MessageSerializer.Write_UInt64(writer, m_leaderRoleID);
            MessageSerializer.Write_UInt32(writer, m_homeLevel);
            MessageSerializer.Write_Byte(writer, m_isRequest);
            // The long difference between the two positions is narrowed to int for the return
            // value.
            return (int)(writer.BaseStream.Position - begin_pos);

        }
        /// <summary>
        /// Reads the fields back in exactly the order Serialize wrote them. Swapping any two lines
        /// would make every later value come from the wrong bytes, even though each read still
        /// succeeds.
        /// </summary>
        public override int Deserialize(System.IO.BinaryReader reader)
        {
            long begin_pos = reader.BaseStream.Position;
            m_guildID = MessageSerializer.Read_UInt64(reader);
            m_guildName = MessageSerializer.Read_String(reader);
            m_guildLevel = MessageSerializer.Read_Byte(reader);
            m_nowExp = MessageSerializer.Read_UInt32(reader);
            m_memberNumber = MessageSerializer.Read_UInt32(reader);
            m_maxMemberNumber = MessageSerializer.Read_UInt32(reader);
            m_leaderName = MessageSerializer.Read_String(reader);
            m_leaderRoleID = MessageSerializer.Read_UInt64(reader);
            m_homeLevel = MessageSerializer.Read_UInt32(reader);
            m_isRequest = MessageSerializer.Read_Byte(reader);
            return (int)(reader.BaseStream.Position - begin_pos);
        }
    }

    /// <summary>
    /// Server reply carrying one page of the guild list: the current page, the maximum page, then
    /// that page's GuildInfo entries.
    /// </summary>
    public class GS2U_GuildList : BaseMessage
    {
        /// <summary>
        /// Static constant cast from a number and usable without an instance. GetId below returns a
        /// named MessageType member and does not read this constant.
        /// </summary>
        public const MessageType ID = (MessageType)58381;

        public uint m_nowPage;            //当前页数
        public uint m_maxPage;
        public List<GuildInfo> m_guildInfoList;

        #region implementation methods

        /// <summary>
        /// Factory that builds an empty message and fills it from the reader's current position, so
        /// the reader must already sit at the start of this payload. The byte count returned by
        /// Deserialize is dropped here, so a caller that needs the payload length must compare
        /// stream positions itself.
        /// </summary>
        public static BaseMessage Create(System.IO.BinaryReader s)
        {
            GS2U_GuildList r = new GS2U_GuildList();
            r.Deserialize(s);
            return r;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_GuildList;
        }
        /// <summary>
        /// Reads both page counters and then the list. Because ReadList_GuildInfo advances the same
        /// stream, the returned count covers the counters plus every list entry. For example, 0 to
        /// 250 returns 250.
        /// </summary>
        public override int Deserialize(System.IO.BinaryReader reader)
        {
            long begin_pos = reader.BaseStream.Position;
            m_nowPage = MessageSerializer.Read_UInt32(reader);
            m_maxPage = MessageSerializer.Read_UInt32(reader);
            // The field has no initialiser, so it stays null until this line assigns whatever
            // ReadList_GuildInfo returns.
            m_guildInfoList = MessageSerializer.ReadList_GuildInfo(reader);

            return (int)(reader.BaseStream.Position - begin_pos);
        }
        #endregion
    }

    /// <summary>
    /// Client request whose whole payload is one string, the desired guild name.
    /// </summary>
    public class U2GS_CreateGuild : BaseMessage
    {
        public const MessageType ID = (MessageType)8957;

        /// <summary>
        /// Defaults to empty, so sending without setting a name still passes a string to
        /// Write_String.
        /// </summary>
        public string m_guildName = string.Empty;
        #region implementation methods

        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_CreateGuild;
        }
        /// <summary>
        /// Writes the single name string. The result is the size of whatever Write_String produced
        /// for it.
        /// </summary>
        public override int Serialize(System.IO.BinaryWriter writer)
        {
            long begin_pos = writer.BaseStream.Position;
            MessageSerializer.Write_String(writer, m_guildName);

            return (int)(writer.BaseStream.Position - begin_pos);
        }
        #endregion
    }

    /// <summary>
    /// Server result for a guild operation: a 64-bit role code, an operation-type byte and a
    /// success flag, read in that order.
    /// </summary>
    public class GS2U_GuildOpResult : BaseMessage
    {
        public const MessageType ID = (MessageType)45041;

        public ulong m_roleCode;
        /// <summary>
        /// A raw byte. This class defines no meaning for its values, so interpreting them is left
        /// to whoever handles the message.
        /// </summary>
        public byte m_opType;
        public bool m_opResult;
        #region implementation methods

        public static BaseMessage Create(System.IO.BinaryReader s)
        {
            GS2U_GuildOpResult r = new GS2U_GuildOpResult();
            r.Deserialize(s);
            return r;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_GuildOpResult;
        }
        /// <summary>
        /// Create calls this with the reader at the payload start. It consumes the role code, the
        /// type byte and the flag, in that order.
        /// </summary>
        public override int Deserialize(System.IO.BinaryReader reader)
        {
            long begin_pos = reader.BaseStream.Position;
            m_roleCode = MessageSerializer.Read_UInt64(reader);
            m_opType = MessageSerializer.Read_Byte(reader);
            // The only boolean read in this file. Other yes/no style fields here, such as
            // m_isRequest and m_agree, travel as bytes.
            m_opResult = MessageSerializer.Read_Boolean(reader);

            return (int)(reader.BaseStream.Position - begin_pos);
        }
        #endregion
    }

    /// <summary>
    /// Request with no fields. Its message type is the only information sent.
    /// </summary>
    public class U2GS_DeleteGuild : BaseMessage
    {
        public const MessageType ID = (MessageType)39422;


        #region implementation methods

        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_DeleteGuild;
        }
        /// <summary>
        /// Nothing is written between the two position reads, so this always returns 0 and adds no
        /// payload bytes.
        /// </summary>
        public override int Serialize(System.IO.BinaryWriter writer)
        {
            long begin_pos = writer.BaseStream.Position;

            return (int)(writer.BaseStream.Position - begin_pos);
        }
        #endregion
    }

    /// <summary>
    /// Another request with no fields. Its Serialize writes nothing and returns 0.
    /// </summary>
    public class U2GS_OpenGuildForm : BaseMessage
    {
        public const MessageType ID = (MessageType)6179;
        #region implementation methods

        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_OpenGuildForm;
        }
        public override int Serialize(System.IO.BinaryWriter writer)
        {
            long begin_pos = writer.BaseStream.Position;

            return (int)(writer.BaseStream.Position - begin_pos);
        }
        #endregion
    }

    /// <summary>
    /// Asks for one page of members. The page number is the only payload.
    /// </summary>
    public class U2GS_RequestLookMemberList : BaseMessage
    {
        public const MessageType ID = (MessageType)65180;

        /// <summary>
        /// Unsigned, so a negative page cannot be expressed. This code does not fix whether pages
        /// count from 0 or 1.
        /// </summary>
        public uint m_requestPageNumber;
        #region implementation methods

        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_RequestLookMemberList;
        }
        /// <summary>
        /// Writes the one 32-bit page number. With the stream at 12 before and 16 after, it returns
        /// 4.
        /// </summary>
        public override int Serialize(System.IO.BinaryWriter writer)
        {
            long begin_pos = writer.BaseStream.Position;
            MessageSerializer.Write_UInt32(writer, m_requestPageNumber);

            return (int)(writer.BaseStream.Position - begin_pos);
        }
        #endregion
    }

    /// <summary>
    /// Member record read by the member-page reply, by the join-request list and singly inside
    /// GS2U_Recruit. Serialize and Deserialize use one identical eight-field sequence.
    /// </summary>
    public class GuildMemberInfo : SerializeAble
    {
        public ulong m_guildID; //执行者都是用的这个协议，不一定包含这个信息
        //下面4个是邀请操作时用到的信息
        public ulong m_roleID;
        /// <summary>
        /// Serialized right after m_roleID, as a separate 64-bit value. Elsewhere in this file,
        /// U2GS_Recruit sends a field named m_targetCode, while the kick, appoint and leader-change
        /// requests send m_targetRoleID.
        /// </summary>
        public ulong m_roleCode;
        public string m_roleName = string.Empty;
        /// <summary>
        /// An unsigned 16-bit value, so levels from 0 to 65535 fit. It is the only 16-bit field in
        /// this record.
        /// </summary>
        public ushort m_level;
        /// <summary>
        /// Single byte, so up to 256 distinct values. This record does not list them.
        /// </summary>
        public byte m_career;
        /// <summary>
        /// Single byte written after m_career. U2GS_GivePower sends a byte of the same width for a
        /// target role.
        /// </summary>
        public byte m_roleGuildLevel;
        public uint m_contribute;

        /// <summary>
        /// Writes the three 64-bit IDs first, then the name, then the smaller numeric fields. The
        /// result is end position minus start position; for example, 10 to 52 gives 42.
        /// </summary>
        public override int Serialize(System.IO.BinaryWriter writer)
        {
            long begin_pos = writer.BaseStream.Position;
            MessageSerializer.Write_UInt64(writer, m_guildID);
            MessageSerializer.Write_UInt64(writer, m_roleID);
            MessageSerializer.Write_UInt64(writer, m_roleCode);
            MessageSerializer.Write_String(writer, m_roleName);
            MessageSerializer.Write_UInt16(writer, m_level);
            MessageSerializer.Write_Byte(writer, m_career);
            MessageSerializer.Write_Byte(writer, m_roleGuildLevel);
            MessageSerializer.Write_UInt32(writer, m_contribute);

            return (int)(writer.BaseStream.Position - begin_pos); ;
        }

        /// <summary>
        /// Reads back field for field in Serialize's order. When records sit back to back in a
        /// stream, an extra or missing read here would also misplace every record that follows.
        /// </summary>
        public override int Deserialize(System.IO.BinaryReader reader)
        {
            long begin_pos = reader.BaseStream.Position;
            m_guildID = MessageSerializer.Read_UInt64(reader);
            m_roleID = MessageSerializer.Read_UInt64(reader);
            m_roleCode = MessageSerializer.Read_UInt64(reader);
            m_roleName = MessageSerializer.Read_String(reader);
            m_level = MessageSerializer.Read_UInt16(reader);
            m_career = MessageSerializer.Read_Byte(reader);
            m_roleGuildLevel = MessageSerializer.Read_Byte(reader);
            m_contribute = MessageSerializer.Read_UInt32(reader);
            return (int)(reader.BaseStream.Position - begin_pos);
        }
    }

    /// <summary>
    /// Reply to the member-page request. Its layout matches GS2U_GuildList: two page counters, then
    /// a list, here of GuildMemberInfo.
    /// </summary>
    public class GS2U_RequestLookMemberList : BaseMessage
    {
        public const MessageType ID = (MessageType)32102;
        public uint m_nowPage;
        public uint m_maxPage;
        /// <summary>
        /// Has no initialiser, so it is null until Deserialize assigns it.
        /// </summary>
        public List<GuildMemberInfo> m_memberList;

        #region implementation methods

        public static BaseMessage Create(System.IO.BinaryReader s)
        {
            GS2U_RequestLookMemberList r = new GS2U_RequestLookMemberList();
            r.Deserialize(s);
            return r;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_RequestLookMemberList;
        }
        /// <summary>
        /// The counters come before the list, and the returned length spans both because it is
        /// measured on the shared stream.
        /// </summary>
        public override int Deserialize(System.IO.BinaryReader reader)
        {
            long begin_pos = reader.BaseStream.Position;
            m_nowPage = MessageSerializer.Read_UInt32(reader);
            m_maxPage = MessageSerializer.Read_UInt32(reader);
            m_memberList = MessageSerializer.ReadList_GuildMemberInfo(reader);

            return (int)(reader.BaseStream.Position - begin_pos);
        }
        #endregion
    }

    /// <summary>
    /// Full guild panel snapshot. Guild-wide figures come first, and the two per-player values,
    /// m_selfContribute and m_selfGuildLevel, come last.
    /// </summary>
    public class GS2U_OpenGuildForm : BaseMessage
    {
        public const MessageType ID = (MessageType)57773;
        /// <summary>
        /// 64-bit guild ID, unlike m_homeid further down, which is 32-bit.
        /// </summary>
        public ulong m_guildID;
        public string m_guildName = string.Empty;
        public byte m_guildLevel;
        public uint m_memberNumber;
        public uint m_maxMemberNumber;
        public uint m_resource;
        /// <summary>
        /// The notice is read between the resource value and the experience values. Moving it would
        /// shift where every later field is read from.
        /// </summary>
        public string m_notice = string.Empty;
        public uint m_nowExp;
        /// <summary>
        /// Read immediately after m_nowExp. Nothing in this class checks that the current value
        /// stays at or below this maximum.
        /// </summary>
        public uint m_maxExp;
        public uint m_requestJoinNum;
        public uint m_onlineMemberNum;
        public uint m_homeid;
        public uint m_homeLevel;
        public uint m_selfContribute;
        public byte m_selfGuildLevel;

        #region implementation methods

        public static BaseMessage Create(System.IO.BinaryReader s)
        {
            GS2U_OpenGuildForm r = new GS2U_OpenGuildForm();
            r.Deserialize(s);
            return r;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_OpenGuildForm;
        }
        /// <summary>
        /// Fifteen reads in declaration order, ending with a single byte. The resulting length
        /// depends on the two strings, so it is not a fixed number.
        /// </summary>
        public override int Deserialize(System.IO.BinaryReader reader)
        {
            long begin_pos = reader.BaseStream.Position;
            m_guildID = MessageSerializer.Read_UInt64(reader);
            m_guildName = MessageSerializer.Read_String(reader);
            m_guildLevel = MessageSerializer.Read_Byte(reader);
            m_memberNumber = MessageSerializer.Read_UInt32(reader);
            m_maxMemberNumber = MessageSerializer.Read_UInt32(reader);
            m_resource = MessageSerializer.Read_UInt32(reader);
            m_notice = MessageSerializer.Read_String(reader);
            m_nowExp = MessageSerializer.Read_UInt32(reader);
            m_maxExp = MessageSerializer.Read_UInt32(reader);
            m_requestJoinNum = MessageSerializer.Read_UInt32(reader);
            m_onlineMemberNum = MessageSerializer.Read_UInt32(reader);
            m_homeid = MessageSerializer.Read_UInt32(reader);
            m_homeLevel = MessageSerializer.Read_UInt32(reader);
            m_selfContribute = MessageSerializer.Read_UInt32(reader);
            m_selfGuildLevel = MessageSerializer.Read_Byte(reader);

            return (int)(reader.BaseStream.Position - begin_pos);
        }
        #endregion
    }

    /// <summary>
    /// Carries a subset of GS2U_OpenGuildForm's fields: the guild ID, the resource and the player's
    /// own contribution, in that order.
    /// </summary>
    public class GS2U_RefreshGuildProp : BaseMessage            //在线通知,更新整个界面
    {
        public const MessageType ID                       = (MessageType)40691;

        public ulong m_guildID;
        public uint m_resource;
        public uint m_selfContribute;

        #region implementation methods

        public static BaseMessage Create(System.IO.BinaryReader s)
        {
            GS2U_RefreshGuildProp r = new GS2U_RefreshGuildProp();
            r.Deserialize(s);
            return r;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_RefreshGuildProp;
        }
        /// <summary>
        /// Three reads: one 64-bit ID then two 32-bit values. If each is read at its natural width,
        /// the result is 16.
        /// </summary>
        public override int Deserialize(System.IO.BinaryReader reader)
        {
            long begin_pos = reader.BaseStream.Position;
            m_guildID = MessageSerializer.Read_UInt64(reader);
            m_resource = MessageSerializer.Read_UInt32(reader);
            m_selfContribute = MessageSerializer.Read_UInt32(reader);

            return (int)(reader.BaseStream.Position - begin_pos);
        }
        #endregion
    }

    /// <summary>
    /// Request with no payload; Serialize returns 0.
    /// </summary>
    public class U2GS_RequestJoinGuildList : BaseMessage        //查看申请列表
    {
        public const MessageType ID = (MessageType)486;

        #region implementation methods

        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_RequestJoinGuildList;
        }
        public override int Serialize(System.IO.BinaryWriter writer)
        {
            long begin_pos = writer.BaseStream.Position;

            return (int)(writer.BaseStream.Position - begin_pos);
        }
        #endregion
    }

    /// <summary>
    /// Reply whose whole payload is one GuildMemberInfo list. Unlike the member-page reply, it has
    /// no page counters before the list.
    /// </summary>
    public class GS2U_RequestJoinGuildList : BaseMessage        //回复申请列表
    {
        public const MessageType ID = (MessageType)33524;

        /// <summary>
        /// Null until Deserialize runs, since the field has no initialiser.
        /// </summary>
        public List<GuildMemberInfo> m_requestList;

        #region implementation methods

        public static BaseMessage Create(System.IO.BinaryReader s)
        {
            GS2U_RequestJoinGuildList r = new GS2U_RequestJoinGuildList();
            r.Deserialize(s);
            return r;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_RequestJoinGuildList;
        }
        public override int Deserialize(System.IO.BinaryReader reader)
        {
            long begin_pos = reader.BaseStream.Position;
            m_requestList = MessageSerializer.ReadList_GuildMemberInfo(reader);

            return (int)(reader.BaseStream.Position - begin_pos);
        }
        #endregion
    }

    /// <summary>
    /// Sends a single 64-bit target code and nothing else.
    /// </summary>
    public class U2GS_Recruit : BaseMessage                     //点击招募
    {
        public const MessageType ID = (MessageType)19036;
        public ulong m_targetCode;
        #region implementation methods

        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_Recruit;
        }
        public override int Serialize(System.IO.BinaryWriter writer)
        {
            long begin_pos = writer.BaseStream.Position;
            MessageSerializer.Write_UInt64(writer, m_targetCode);
            return (int)(writer.BaseStream.Position - begin_pos);
        }
        #endregion
    }

    /// <summary>
    /// Notice that holds two nested records back to back: a GuildMemberInfo and then a GuildInfo.
    /// </summary>
    public class GS2U_Recruit : BaseMessage                     //下发给被邀请者的通知
    {
        public const MessageType ID = (MessageType)14390;

        public GuildMemberInfo       m_player;         //邀请者信息
        public GuildInfo            m_guildInfo;         //行会信息
        #region implementation methods

        public static BaseMessage Create(System.IO.BinaryReader s)
        {
            GS2U_Recruit r = new GS2U_Recruit();
            r.Deserialize(s);
            return r;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_Recruit;
        }
        /// <summary>
        /// Reads the member record first and then the guild record, because that is their order on
        /// the wire. The returned count spans both, since it comes from the shared stream position
        /// rather than from the helpers' own results.
        /// </summary>
        public override int Deserialize(System.IO.BinaryReader reader)
        {
            long begin_pos = reader.BaseStream.Position;
            m_player = MessageSerializer.Read_GuildMemberInfo(reader);
            m_guildInfo = MessageSerializer.Read_GuildInfo(reader);

            return (int)(reader.BaseStream.Position - begin_pos);
        }
        #endregion
    }

    /// <summary>
    /// Reply to a recruit notice. It writes a guild ID, a role ID and one agree byte, in that
    /// order.
    /// </summary>
    public class U2GS_AgreeRecruit : BaseMessage                 //回复是否同意邀请
    {
        public const MessageType ID = (MessageType)27924;

        public ulong m_guildID;
        public ulong m_roleID;  //这两个用于防止异常顶号的
        /// <summary>
        /// A byte rather than a bool. This code sets no rule for which values mean yes or no.
        /// </summary>
        public byte m_agree;
        #region implementation methods

        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_AgreeRecruit;
        }
        /// <summary>
        /// With both IDs written at eight bytes and the flag at one, a stream moving from 0 to 17
        /// returns 17.
        /// </summary>
        public override int Serialize(System.IO.BinaryWriter writer)
        {
            long begin_pos = writer.BaseStream.Position;
            MessageSerializer.Write_UInt64(writer, m_guildID);
            MessageSerializer.Write_UInt64(writer, m_roleID);
            MessageSerializer.Write_Byte(writer, m_agree);
            return (int)(writer.BaseStream.Position - begin_pos);
        }
        #endregion
    }

    /// <summary>
    /// Join request carrying only the target guild's 64-bit ID, the same type as
    /// GuildInfo.m_guildID.
    /// </summary>
    public class U2GS_RequestJoinGuild : BaseMessage            //玩家申请加入行会
    {
        public const MessageType ID = (MessageType)51228;

        public ulong m_guildID;
        #region implementation methods

        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_RequestJoinGuild;
        }
        public override int Serialize(System.IO.BinaryWriter writer)
        {
            long begin_pos = writer.BaseStream.Position;
            MessageSerializer.Write_UInt64(writer, m_guildID);

            return (int)(writer.BaseStream.Position - begin_pos);
        }
        #endregion
    }

    /// <summary>
    /// Batch decision on join requests. A single m_agree byte applies to every role in m_roleIDs,
    /// so accepting some applicants and rejecting others takes two messages.
    /// </summary>
    public class U2GS_DealRequestJoin : BaseMessage             //处理加入请求（批量）
    {
        public const MessageType ID = (MessageType)55171;
        public ulong m_guildID;
        /// <summary>
        /// Has no initialiser and is passed as is to WriteList_UInt64, which decides how the list
        /// is encoded.
        /// </summary>
        public List<ulong> m_roleIDs;
        public byte m_agree;
        #region implementation methods

        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_DealRequestJoin;
        }
        /// <summary>
        /// The guild ID comes first, then the list entries, then the agree byte. A reader therefore
        /// reaches the agree byte only after consuming the whole list.
        /// </summary>
        public override int Serialize(System.IO.BinaryWriter writer)
        {
            long begin_pos = writer.BaseStream.Position;
            MessageSerializer.Write_UInt64(writer, m_guildID);
            MessageSerializer.WriteList_UInt64(writer, m_roleIDs);
            MessageSerializer.Write_Byte(writer, m_agree);
            return (int)(writer.BaseStream.Position - begin_pos);
        }
        #endregion
    }

    /// <summary>
    /// Request with no payload; Serialize returns 0.
    /// </summary>
    public class U2GS_ExitGuild : BaseMessage                       //退出行会（在服务器端会判断是否能退出）
    {
        public const MessageType ID = (MessageType)61035;

        #region implementation methods

        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_ExitGuild;
        }
        public override int Serialize(System.IO.BinaryWriter writer)
        {
            long begin_pos = writer.BaseStream.Position;

            return (int)(writer.BaseStream.Position - begin_pos);
        }
        #endregion
    }

    /// <summary>
    /// Sends one 64-bit target role ID.
    /// </summary>
    public class U2GS_KickGuild : BaseMessage                       //踢出行会
    {
        public const MessageType ID = (MessageType)23307;
        public ulong m_targetRoleID;
        #region implementation methods

        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_KickGuild;
        }
        public override int Serialize(System.IO.BinaryWriter writer)
        {
            long begin_pos = writer.BaseStream.Position;
            MessageSerializer.Write_UInt64(writer, m_targetRoleID);
            return (int)(writer.BaseStream.Position - begin_pos);
        }
        #endregion
    }

    /// <summary>
    /// Sends a target role ID followed by one rank byte.
    /// </summary>
    public class U2GS_GivePower : BaseMessage                       //任命
    {
        public const MessageType ID = (MessageType)12786;
        public ulong m_targetRoleID;
        /// <summary>
        /// Written after the role ID. GS2U_GivePower uses the same name and reads the same order
        /// back.
        /// </summary>
        public byte m_guileLevel;          
        #region implementation methods

        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_GivePower;
        }
        public override int Serialize(System.IO.BinaryWriter writer)
        {
            long begin_pos = writer.BaseStream.Position;
            MessageSerializer.Write_UInt64(writer, m_targetRoleID);
            MessageSerializer.Write_Byte(writer, m_guileLevel);
            return (int)(writer.BaseStream.Position - begin_pos);
        }
        #endregion
    }

    /// <summary>
    /// Its layout is identical to U2GS_GivePower: a 64-bit role ID, then one byte.
    /// </summary>
    public class GS2U_GivePower : BaseMessage
    {
        public const MessageType ID = (MessageType)32732;
        public ulong m_targetRoleID;
        public byte m_guileLevel;

        #region implementation methods

        public static BaseMessage Create(System.IO.BinaryReader s)
        {
            GS2U_GivePower r = new GS2U_GivePower();
            r.Deserialize(s);
            return r;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_GivePower;
        }
        /// <summary>
        /// Reads the role ID first and then the byte, matching the order U2GS_GivePower writes.
        /// </summary>
        public override int Deserialize(System.IO.BinaryReader reader)
        {
            long begin_pos = reader.BaseStream.Position;
            m_targetRoleID = MessageSerializer.Read_UInt64(reader);
            m_guileLevel = MessageSerializer.Read_Byte(reader);

            return (int)(reader.BaseStream.Position - begin_pos);
        }
        #endregion
    }

    /// <summary>
    /// Sends the new notice as its only field.
    /// </summary>
    public class U2GS_ChangeNotice : BaseMessage                        //请求修改行会通知
    {
        public const MessageType ID = (MessageType)2658;
        /// <summary>
        /// Empty by default, so an unset notice is still written as a string.
        /// </summary>
        public string m_guildNotice = string.Empty;
        #region implementation methods

        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_ChangeNotice;
        }
        public override int Serialize(System.IO.BinaryWriter writer)
        {
            long begin_pos = writer.BaseStream.Position;
            MessageSerializer.Write_String(writer, m_guildNotice);
            return (int)(writer.BaseStream.Position - begin_pos);
        }
        #endregion
    }

    /// <summary>
    /// Carries back a single notice string. Deserialize overwrites the empty default.
    /// </summary>
    public class GS2U_ChangeNotice : BaseMessage                        //点击修改行会通知成功通知
    {
        public const MessageType ID = (MessageType)46512;
        public string m_guildNotice = string.Empty;

        #region implementation methods

        public static BaseMessage Create(System.IO.BinaryReader s)
        {
            GS2U_ChangeNotice r = new GS2U_ChangeNotice();
            r.Deserialize(s);
            return r;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_ChangeNotice;
        }
        public override int Deserialize(System.IO.BinaryReader reader)
        {
            long begin_pos = reader.BaseStream.Position;
            m_guildNotice = MessageSerializer.Read_String(reader);

            return (int)(reader.BaseStream.Position - begin_pos);
        }
        #endregion
    }

    /// <summary>
    /// Sends only the 64-bit ID of the role to receive leadership.
    /// </summary>
    public class U2GS_ChangeLeader : BaseMessage                        //修改行会帮主
    {
        public const MessageType ID = (MessageType)5315;
        public ulong m_targetRoleID;

        #region implementation methods

        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_ChangeLeader;
        }
        public override int Serialize(System.IO.BinaryWriter writer)
        {
            long begin_pos = writer.BaseStream.Position;
            MessageSerializer.Write_UInt64(writer, m_targetRoleID);
            return (int)(writer.BaseStream.Position - begin_pos);
        }
        #endregion
    }

    /// <summary>
    /// Money-type byte followed by a 32-bit amount. Amounts above uint.MaxValue cannot be
    /// expressed, and this class does not define the type byte's values.
    /// </summary>
    public class U2GS_DonateMoney : BaseMessage
    {
        public const MessageType ID = (MessageType)52751;

        public byte m_moneyType;
        public uint m_moneyNumber;
        #region implementation methods

        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_DonateMoney;
        }
        public override int Serialize(System.IO.BinaryWriter writer)
        {
            long begin_pos = writer.BaseStream.Position;
            MessageSerializer.Write_Byte(writer, m_moneyType);
            MessageSerializer.Write_UInt32(writer, m_moneyNumber);
            return (int)(writer.BaseStream.Position - begin_pos);
        }
        #endregion
    }

    /// <summary>
    /// Asks for the remaining count for one money-type byte. GS2U_ReturnDonateTimes also carries a
    /// money-type byte next to its count.
    /// </summary>
    public class U2GS_RequestDonateTimes : BaseMessage                 //请求捐献剩余次数
    {
        public const MessageType ID = (MessageType)5654;
        public byte m_moneyType;                                      //请求类型，捐献成功也传回来更新

        #region implementation methods

        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_RequestDonateTimes;
        }
        public override int Serialize(System.IO.BinaryWriter writer)
        {
            long begin_pos = writer.BaseStream.Position;
            MessageSerializer.Write_Byte(writer, m_moneyType);
            return (int)(writer.BaseStream.Position - begin_pos);
        }
        #endregion
    }

    /// <summary>
    /// Reply of one type byte plus a 16-bit count. If each is read at its natural width,
    /// Deserialize returns 3.
    /// </summary>
    public class GS2U_ReturnDonateTimes : BaseMessage                  //回复刷新
    {
        public const MessageType ID = (MessageType)42575;

        public byte m_moneyType;                                            //游戏币
        /// <summary>
        /// Unsigned 16-bit, so counts from 0 to 65535.
        /// </summary>
        public ushort m_times;

        #region implementation methods

        public static BaseMessage Create(System.IO.BinaryReader s)
        {
            GS2U_ReturnDonateTimes r = new GS2U_ReturnDonateTimes();
            r.Deserialize(s);
            return r;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_ReturnDonateTimes;
        }
        public override int Deserialize(System.IO.BinaryReader reader)
        {
            long begin_pos = reader.BaseStream.Position;
            m_moneyType = MessageSerializer.Read_Byte(reader);
            m_times = MessageSerializer.Read_UInt16(reader);

            return (int)(reader.BaseStream.Position - begin_pos);
        }
        #endregion
    }

    /// <summary>
    /// Carries guild progress and the donor's contribution together, in this order: guild ID, level
    /// byte, current experience, donor role ID and contribution.
    /// </summary>
    public class GS2U_DonateSuccess :BaseMessage                          // 旧版钻石捐献回复
    {
        public const MessageType ID = (MessageType)18308;

        public ulong m_guildID;                                         //行会ID
        public byte m_guildLevel;                                       //行会等级
        public uint m_nowExp;                                          //现有经验
        public ulong m_roleID;                                            //捐献者ID
        public uint m_contribute;                                      //捐献者贡献度

        #region implementation methods

        public static BaseMessage Create(System.IO.BinaryReader s)
        {
            GS2U_DonateSuccess r = new GS2U_DonateSuccess();
            r.Deserialize(s);
            return r;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_DonateSuccess;
        }
        /// <summary>
        /// Five reads in declaration order. The two 64-bit IDs are not adjacent, because the level
        /// and experience sit between them.
        /// </summary>
        public override int Deserialize(System.IO.BinaryReader reader)
        {
            long begin_pos = reader.BaseStream.Position;
            m_guildID = MessageSerializer.Read_UInt64(reader);
            m_guildLevel = MessageSerializer.Read_Byte(reader);
            m_nowExp = MessageSerializer.Read_UInt32(reader);
            m_roleID = MessageSerializer.Read_UInt64(reader);
            m_contribute = MessageSerializer.Read_UInt32(reader);

            return (int)(reader.BaseStream.Position - begin_pos);
        }
        #endregion
    }
    #endregion 行会系统

    #region 行会商店
    /// <summary>
    /// Request with no payload; Serialize writes nothing and returns 0.
    /// </summary>
    public class U2GS_OpenGuildShop : BaseMessage                    //请求行会商店界面数据，服务器会发送数据
    {
        public const MessageType ID = (MessageType)54933;

        #region implementation methods

        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_OpenGuildShop;
        }
        public override int Serialize(System.IO.BinaryWriter writer)
        {
            long begin_pos = writer.BaseStream.Position;

            return (int)(writer.BaseStream.Position - begin_pos);
        }
        #endregion
    }
    #endregion 行会商店

    /// <summary>
    /// Request with no payload; its type alone is sent.
    /// </summary>
    public class U2GS_ApplyGuildBattle : BaseMessage                   //行会战竞选
    {
        public const MessageType ID = (MessageType)49823;

        #region implementation methods
        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_ApplyGuildBattle;
        }
        public override int Serialize(System.IO.BinaryWriter writer)
        {
            long begin_pos = writer.BaseStream.Position;

            return (int)(writer.BaseStream.Position - begin_pos);
        }
        #endregion
    }

    #region 行会战
    /// <summary>
    /// Request with no payload; Serialize returns 0.
    /// </summary>
    public class U2GS_RequestEnterGuildBattle : BaseMessage           //请求该行会是否能进行行会战
    {
        public const MessageType ID = (MessageType)42404;

        #region implementation methods
        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_RequestEnterGuildBattle;
        }
        public override int Serialize(System.IO.BinaryWriter writer)
        {
            long begin_pos = writer.BaseStream.Position;

            return (int)(writer.BaseStream.Position - begin_pos);
        }
        #endregion
    }

    /// <summary>
    /// Single 16-bit wait value, so at most 65535. For example, a ten-minute wait travels as 600.
    /// </summary>
    public class GS2U_BattleStartBySecond : BaseMessage    //活动推送服务器到下一玩家状态剩余的时间
    {
        public const MessageType ID = (MessageType)18801;
        public ushort m_waitTime;   //秒
        #region implementation methods
        public static BaseMessage Create(System.IO.BinaryReader s)
        {
            GS2U_BattleStartBySecond r = new GS2U_BattleStartBySecond();
            r.Deserialize(s);
            return r;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_BattleStartBySecond;
        }
        public override int Deserialize(System.IO.BinaryReader reader)
        {
            long begin_pos = reader.BaseStream.Position;
            m_waitTime = MessageSerializer.Read_UInt16(reader);
            return (int)(reader.BaseStream.Position - begin_pos);
        }
        #endregion
    }

    /// <summary>
    /// Same layout as GS2U_BattleStartBySecond, one 16-bit wait value, but sent under a different
    /// message type.
    /// </summary>
    public class GS2U_WaitReviveTime : BaseMessage         //推送到玩家下一阶段需要等待的复活时间
    {
        public const MessageType ID = (MessageType)56631;
        public ushort m_waitTime;               //秒
        #region implementation methods
        public static BaseMessage Create(System.IO.BinaryReader s)
        {
            GS2U_WaitReviveTime r = new GS2U_WaitReviveTime();
            r.Deserialize(s);
            return r;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_WaitReviveTime;
        }
        public override int Deserialize(System.IO.BinaryReader reader)
        {
            long begin_pos = reader.BaseStream.Position;
            m_waitTime = MessageSerializer.Read_UInt16(reader);
            return (int)(reader.BaseStream.Position - begin_pos);
        }
        #endregion
    }

    /// <summary>
    /// Per-guild battle score record. GS2U_GuildBattlePoint and GS2U_GuildBattleRank each read two
    /// of them back to back, one per side.
    /// </summary>
    public class GuildBattlePoint : SerializeAble
    {
        public ulong m_guildID;
        public string m_guildName = string.Empty;
        public uint m_point;                //当前战力点数
        /// <summary>
        /// Unsigned 16-bit count, 0 to 65535, written last in the record.
        /// </summary>
        public ushort m_bitplanepoint;      //已占领据点数

        /// <summary>
        /// Serialize writes the ID, then the name, then the two counters. Deserialize must read
        /// them in the same order.
        /// </summary>
        public override int Serialize(System.IO.BinaryWriter writer)
        {
            long begin_pos = writer.BaseStream.Position;
            MessageSerializer.Write_UInt64(writer, m_guildID);              //ID
            MessageSerializer.Write_String(writer, m_guildName);            //名字
            MessageSerializer.Write_UInt32(writer, m_point);                //分数
            MessageSerializer.Write_UInt16(writer, m_bitplanepoint);        //据点数
            return (int)(writer.BaseStream.Position - begin_pos);
        }

        public override int Deserialize(System.IO.BinaryReader reader)
        {
            long begin_pos = reader.BaseStream.Position;
            m_guildID = MessageSerializer.Read_UInt64(reader);
            m_guildName = MessageSerializer.Read_String(reader);
            m_point = MessageSerializer.Read_UInt32(reader);
            m_bitplanepoint = MessageSerializer.Read_UInt16(reader);
            return (int)(reader.BaseStream.Position - begin_pos);
        }
    }

    /// <summary>
    /// Periodic battle update. The remaining seconds come first, then side A and then side B. No
    /// field marks which side is the receiver's own guild; the guild IDs are the only link.
    /// </summary>
    public class GS2U_GuildBattlePoint : BaseMessage   //推送更新战力分数与占领点信息
    {
        public const MessageType ID = (MessageType)34933;
        public uint m_surplusSec;   //离结束剩余时间
        public GuildBattlePoint m_guildA;
        public GuildBattlePoint m_guildB;

        #region implementation methods

        public static BaseMessage Create(System.IO.BinaryReader s)
        {
            GS2U_GuildBattlePoint r = new GS2U_GuildBattlePoint();
            r.Deserialize(s);
            return r;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_GuildBattlePoint;
        }
        /// <summary>
        /// One 32-bit value followed by two nested records. The returned length includes both
        /// records' names, so it varies with the name lengths.
        /// </summary>
        public override int Deserialize(System.IO.BinaryReader reader)
        {
            long begin_pos = reader.BaseStream.Position;
            m_surplusSec = MessageSerializer.Read_UInt32(reader);
            m_guildA = MessageSerializer.Read_GuildBattlePoint(reader);
            m_guildB = MessageSerializer.Read_GuildBattlePoint(reader);
            return (int)(reader.BaseStream.Position - begin_pos);
        }
        #endregion
    }

    /// <summary>
    /// Per-player battle statistics. Each entry carries its own m_guildID, so players from both
    /// sides can share one list.
    /// </summary>
    public class GuildPlayerBattle : SerializeAble
    {
        public ulong m_roleID;
        public string m_playerName = string.Empty;
        public ulong m_guildID;
        /// <summary>
        /// Unsigned 32-bit, so the count cannot go negative and wraps only past uint.MaxValue.
        /// </summary>
        public uint m_killplayer;    //击杀玩家数
        public uint m_alldamage;     //造成总伤害数

        /// <summary>
        /// The field order is role ID, name, guild ID, kills, damage. The guild ID is written after
        /// the name, not next to the role ID.
        /// </summary>
        public override int Serialize(System.IO.BinaryWriter writer)
        {
            long begin_pos = writer.BaseStream.Position;
            MessageSerializer.Write_UInt64(writer, m_roleID);
            MessageSerializer.Write_String(writer, m_playerName);
            MessageSerializer.Write_UInt64(writer, m_guildID);
            MessageSerializer.Write_UInt32(writer, m_killplayer);
            MessageSerializer.Write_UInt32(writer, m_alldamage);
            return (int)(writer.BaseStream.Position - begin_pos);
        }

        public override int Deserialize(System.IO.BinaryReader reader)
        {
            long begin_pos = reader.BaseStream.Position;
            m_roleID = MessageSerializer.Read_UInt64(reader);
            m_playerName = MessageSerializer.Read_String(reader);
            m_guildID = MessageSerializer.Read_UInt64(reader);
            m_killplayer = MessageSerializer.Read_UInt32(reader);
            m_alldamage = MessageSerializer.Read_UInt32(reader);
            return (int)(reader.BaseStream.Position - begin_pos);
        }
    }

    /// <summary>
    /// Final battle result: both sides' score records, the winning guild's ID, then one list of
    /// per-player statistics for everyone who took part.
    /// </summary>
    public class GS2U_GuildBattleRank : BaseMessage   //推送活动结束时,两个行会的战力分数与占领点信息，还有参与本次行会战的人员列表及其击杀数与总伤害
    {
        public const MessageType ID = (MessageType)23599;

        public GuildBattlePoint m_guildA;
        public GuildBattlePoint m_guildB;
        /// <summary>
        /// A bare 64-bit ID. Nothing here checks that it equals m_guildA.m_guildID or
        /// m_guildB.m_guildID.
        /// </summary>
        public ulong m_win_guildID;
        public List<GuildPlayerBattle> m_lists;

        #region implementation methods
        public static BaseMessage Create(System.IO.BinaryReader s)
        {
            GS2U_GuildBattleRank r = new GS2U_GuildBattleRank();
            r.Deserialize(s);
            return r;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_GuildBattleRank;
        }
        /// <summary>
        /// Reads side A, then side B, then the winner, then the list. The list comes last, so its
        /// length does not affect where the fixed fields are found.
        /// </summary>
        public override int Deserialize(System.IO.BinaryReader reader)
        {
            long begin_pos = reader.BaseStream.Position;
            m_guildA = MessageSerializer.Read_GuildBattlePoint(reader);
            m_guildB = MessageSerializer.Read_GuildBattlePoint(reader);
            m_win_guildID = MessageSerializer.Read_UInt64(reader);
            // Null until this assignment, since the field has no initialiser.
            m_lists = MessageSerializer.ReadList_GuildPlayerBattle(reader);
            return (int)(reader.BaseStream.Position - begin_pos);
        }
        #endregion
    }

    /// <summary>
    /// Request with no payload; Serialize returns 0.
    /// </summary>
    public class U2GS_RequestBattleList : BaseMessage   //查看行会战排名信息
    {
        public const MessageType ID = (MessageType)52055;

        #region implementation methods
        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_RequestBattleList;
        }
        public override int Serialize(System.IO.BinaryWriter writer)
        {
            long begin_pos = writer.BaseStream.Position;

            return (int)(writer.BaseStream.Position - begin_pos);
        }
        #endregion
    }
    #endregion 行会战

    #endregion

}
