/*
 * Maps game-protocol messages to and from binary streams, one class per message, each derived from
 * BaseMessage, plus AttackResultList, a SerializeAble record read as list elements inside the
 * attack-result message. Outgoing messages override Serialize to write their public fields.
 * Classes that override Deserialize, other than AttackResultList, also offer a static Create that
 * builds an instance and fills it from the shared reader. Every Serialize and Deserialize reads or
 * writes fields one after another through MessageSerializer helpers and returns how far the stream
 * position moved, so the order of calls in each method is the wire layout. Each class reports its
 * type through GetId and carries a numeric ID constant.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Network.Messages
{
    // 获取精魄数
    public class GS2U_GetEssenceNum : BaseMessage
    {
        /// <summary>
        /// Builds the message straight from the reader. The position of s moves past whatever
        /// Deserialize consumes, and the byte count Deserialize returns is discarded here, so a
        /// caller that needs the size must measure the stream position itself.
        /// </summary>
        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_GetEssenceNum instance = new GS2U_GetEssenceNum();
            instance.Deserialize(s);
            return instance;
        }

        /// <summary>
        /// Answers with a named MessageType member. The ID constant below is a separate value
        /// written as a cast from an integer.
        /// </summary>
        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_GetEssenceNum;
        }

        /// <summary>
        /// Reads the two counters in a fixed order, purple before golden. Reading them the other
        /// way round would silently swap the two values, because nothing on the wire labels them.
        /// </summary>
        public override int Deserialize(BinaryReader reader)
        {
            // The start position is captured before any read, so the difference computed at the
            // end counts only this message's fields, whatever came earlier in the stream.
            long srcPosition = reader.BaseStream.Position;
            {
                m_purpleEssence = MessageSerializer.Read_UInt32(reader);					//紫色精魄数
                m_goldenEssence = MessageSerializer.Read_UInt32(reader);					//金色精魄数
            }
            // Bytes consumed are end minus start. For example, a start at 16 and an end at 24
            // returns 8.
            return (int)(reader.BaseStream.Position - srcPosition);
        }
        /// <summary>
        /// Declared const, so it is fixed at compile time and can be used where a constant is
        /// required, such as a switch case label.
        /// </summary>
        public const MessageType ID = (MessageType)34792;
        /// <summary>
        /// Filled only by Deserialize. On a fresh instance it is 0 until a message has been read.
        /// </summary>
        public UInt32 m_purpleEssence;    //紫色精魄数
        public UInt32 m_goldenEssence;    //金色精魄数	
    };
    
    // 出售全部装备
    public class U2GS_SellAllEquip : BaseMessage
    {

        /// <summary>
        /// The request carries no fields, so the message type alone tells the receiver what is
        /// asked.
        /// </summary>
        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_SellAllEquip;
        }

        /// <summary>
        /// The block is empty, so the position never moves and this always returns 0. The message
        /// body is empty.
        /// </summary>
        public override int Serialize(BinaryWriter writer)
        {
            long srcPosition = writer.BaseStream.Position;
            {
            }
            return (int)(writer.BaseStream.Position - srcPosition);
        }
        public const MessageType ID = (MessageType)727;
    };
    
    // 锁定/解锁物品
    public class U2GS_LockGoods : BaseMessage
    {
        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_LockGoods;
        }

        /// <summary>
        /// Writes the item uid first and then the bag type. GS2U_LockGoods reads the same two
        /// fields in the same order and then adds a boolean after them.
        /// </summary>
        public override int Serialize(BinaryWriter writer)
        {
            long srcPosition = writer.BaseStream.Position;
            {
                MessageSerializer.Write_UInt64(writer, m_goodsUID);			//物品uid
                MessageSerializer.Write_Byte(writer, m_bagType);			//包裹类型
            }
            return (int)(writer.BaseStream.Position - srcPosition);
        }
        public const MessageType ID = (MessageType)19361;

        /// <summary>
        /// The uid of the item to lock or unlock. This request carries no lock flag of its own, so
        /// the wanted state is not part of what is sent.
        /// </summary>
        public UInt64 m_goodsUID;//物品uid
        /// <summary>
        /// A single byte, so any bag type value must fit in 0 to 255 on the wire.
        /// </summary>
        public Byte m_bagType;//包裹类型 enum EQUIP_BAG
    };
    
    // 锁定/解锁 结果返回
    public class GS2U_LockGoods : BaseMessage
    {
        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_LockGoods instance = new GS2U_LockGoods();
            instance.Deserialize(s);
            return instance;
        }
        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_LockGoods;
        }

        /// <summary>
        /// The first two reads match the layout of U2GS_LockGoods, which lets the reply be tied to
        /// a specific item in a specific bag. m_isLocked is read last.
        /// </summary>
        public override int Deserialize(BinaryReader reader)
        {
            long srcPosition = reader.BaseStream.Position;
            {
                m_goodsUID = MessageSerializer.Read_UInt64(reader);					//物品uid
                m_bagType = MessageSerializer.Read_Byte(reader);					//包裹类型
                // The boolean comes after the uid and bag byte. Moving it earlier would shift the
                // other two fields and misread them.
                m_isLocked = MessageSerializer.Read_Boolean(reader);					//是否锁定 
            }
            return (int)(reader.BaseStream.Position - srcPosition);
        }
        public const MessageType ID = (MessageType)39307;
        public UInt64 m_goodsUID;//物品uid
        public Byte m_bagType;//包裹类型 enum EQUIP_BAG
        public bool m_isLocked;   //是否锁定  
    };
    
    // 上传照片
    public class UpLoadingPhoto : BaseMessage
    {
        /// <summary>
        /// This class overrides both Serialize and Deserialize, so one field layout serves both for
        /// building a photo piece and for parsing one.
        /// </summary>
        public static BaseMessage Create(BinaryReader s)
        {
            UpLoadingPhoto instance = new UpLoadingPhoto();
            instance.Deserialize(s);
            return instance;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_UpLoadingPhoto;
        }

        /// <summary>
        /// Sends one piece of a photo split into m_sectionNum pieces, with m_sectionIndex naming
        /// which piece this is. Both are bytes, so each fits in 0 to 255.
        /// </summary>
        public override int Serialize(BinaryWriter writer)
        {
            long srcPosition = writer.BaseStream.Position;
            {
                MessageSerializer.Write_Byte(writer, m_type);			//上传的图片类型  0. PlayerInfo 1.Album
                MessageSerializer.Write_UInt64(writer, m_roleID);			//玩家id
                MessageSerializer.Write_Byte(writer, m_sectionNum);			//总共分为几片
                MessageSerializer.Write_Byte(writer, m_sectionIndex);			//当前为第几片
                // The piece's data goes last, after every fixed-size field, so those fields sit at
                // the same offsets in every piece.
                MessageSerializer.WriteList_Byte(writer, m_data);			//图片数据
            }
            return (int)(writer.BaseStream.Position - srcPosition);
        }

        /// <summary>
        /// Mirrors the write order field for field. Changing the order in one method without the
        /// other would misalign every field after the change.
        /// </summary>
        public override int Deserialize(BinaryReader reader)
        {
            long srcPosition = reader.BaseStream.Position;
            {
                m_type = MessageSerializer.Read_Byte(reader);					//上传的图片类型  0. PlayerInfo 1.Album
                m_roleID = MessageSerializer.Read_UInt64(reader);					//玩家id
                m_sectionNum = MessageSerializer.Read_Byte(reader);					//总共分为几片
                m_sectionIndex = MessageSerializer.Read_Byte(reader);					//当前为第几片
                // m_data is replaced by the list ReadList_Byte returns, not appended to, so any
                // earlier contents of the field are dropped.
                m_data = MessageSerializer.ReadList_Byte(reader);					//图片数据 
            }
            return (int)(reader.BaseStream.Position - srcPosition);
        }
        public const MessageType ID = (MessageType)34013;
        /// <summary>
        /// 0 and 1 are the two values named in the note. The field is a plain byte, and nothing in
        /// this class rejects other values.
        /// </summary>
        public byte m_type;//上传的图片类型  0. PlayerInfo 1.Album
        public ulong m_roleID;//玩家id
        public byte m_sectionNum;//总共分为几片
        public byte m_sectionIndex;//当前为第几片
        /// <summary>
        /// Null until the caller assigns it or Deserialize reads it. Serialize passes it to
        /// WriteList_Byte as it stands.
        /// </summary>
        public List<byte> m_data = null;//图片数据 
    };
    
    // 上传图片结果返回
    public class GS2U_UpLoadingPhotoResult : BaseMessage
    {
        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_UpLoadingPhotoResult instance = new GS2U_UpLoadingPhotoResult();
            instance.Deserialize(s);
            return instance;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_UpLoadingPhotoResult;
        }

        /// <summary>
        /// Reads a single boolean. The reply names no piece index, so nothing in it says which
        /// upload or piece it answers.
        /// </summary>
        public override int Deserialize(BinaryReader reader)
        {
            long srcPosition = reader.BaseStream.Position;
            {
                m_result = MessageSerializer.Read_Boolean(reader);					//上传结果
            }
            return (int)(reader.BaseStream.Position - srcPosition);
        }
        public const MessageType ID = (MessageType)3498;
        public bool m_result;//上传结果
    };
    
    // 添加个性标签
    public class U2GS_AddTag : BaseMessage
    {
        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_AddTag;
        }

        /// <summary>
        /// Writes the tag as one string. m_tag starts as string.Empty, so sending without setting
        /// it writes an empty tag rather than a null.
        /// </summary>
        public override int Serialize(BinaryWriter writer)
        {
            long srcPosition = writer.BaseStream.Position;
            {
                MessageSerializer.Write_String(writer, m_tag);			//个性标签 
            }
            return (int)(writer.BaseStream.Position - srcPosition);
        }
        public const MessageType ID = (MessageType)48135;
        public string m_tag = string.Empty;//个性标签 	
    };
    
    // 结果返回
    public class GS2U_AddTagResult : BaseMessage
    {
        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_AddTagResult instance = new GS2U_AddTagResult();
            instance.Deserialize(s);
            return instance;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_AddTagResult;
        }

        /// <summary>
        /// One boolean and nothing else. The reply does not echo the tag text it answers.
        /// </summary>
        public override int Deserialize(BinaryReader reader)
        {
            long srcPosition = reader.BaseStream.Position;
            {
                m_result = MessageSerializer.Read_Boolean(reader);					//结果
            }
            return (int)(reader.BaseStream.Position - srcPosition);
        }
        public const MessageType ID = (MessageType)1210;
        public bool m_result;//结果	
    };

    // 删除个性标签
    public class DelTag : BaseMessage
    {
        public static BaseMessage Create(BinaryReader s)
        {
            DelTag instance = new DelTag();
            instance.Deserialize(s);
            return instance;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_DelTag;
        }

        /// <summary>
        /// Removes a tag by its byte position, not by its text, so the index has to refer to a tag
        /// order both sides agree on.
        /// </summary>
        public override int Serialize(BinaryWriter writer)
        {
            long srcPosition = writer.BaseStream.Position;
            {
                MessageSerializer.Write_Byte(writer, m_index);			//删除标签的索引 
            }
            return (int)(writer.BaseStream.Position - srcPosition);
        }

        /// <summary>
        /// The exact mirror of Serialize, reading back the single index byte.
        /// </summary>
        public override int Deserialize(BinaryReader reader)
        {
            long srcPosition = reader.BaseStream.Position;
            {
                m_index = MessageSerializer.Read_Byte(reader);					//删除标签的索引 
            }
            return (int)(reader.BaseStream.Position - srcPosition);
        }
        public const MessageType ID = (MessageType)42903;
        /// <summary>
        /// A byte, so only indexes 0 to 255 can be expressed.
        /// </summary>
        public byte m_index;//删除标签的索引 
    };
    
    // 收到查看角色的个性化信息
    public class GS2U_SendPlayerPersonalityInfo : BaseMessage
    {
        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_SendPlayerPersonalityInfo instance = new GS2U_SendPlayerPersonalityInfo();
            instance.Deserialize(s);
            return instance;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_SendPlayerPersonalityInfo;
        }

        /// <summary>
        /// Reads a fixed header of a type byte and a praise count, then four strings, two lists,
        /// and finally the cooldown. Strings and lists vary in length, so each later field depends
        /// on every earlier one being read in full.
        /// </summary>
        public override int Deserialize(BinaryReader reader)
        {
            long srcPosition = reader.BaseStream.Position;
            {
                m_type = MessageSerializer.Read_Byte(reader);					//上传的图片类型  0. PlayerInfo 1.Album
                m_praiseNum = MessageSerializer.Read_UInt32(reader);					//点赞数
                m_birthday = MessageSerializer.Read_String(reader);					//生日
                m_location = MessageSerializer.Read_String(reader);					//住址
                m_starSign = MessageSerializer.Read_String(reader);					//星座
                m_sign = MessageSerializer.Read_String(reader);					//个性签名
                m_tags = MessageSerializer.ReadList_String(reader);					//主动标签
                // Each element is an ImpressionInfo built by MessageSerializer. This is the same
                // record type GS2U_GainImpression reads on its own.
                m_impressions = MessageSerializer.ReadList_ImpressionInfo(reader);					//被动印象
                // The upload cooldown comes last, after all the variable-length data.
                // GS2U_Forbidden_Load_Photo carries a ulong under the same name on its own.
                m_forbiddenTime = MessageSerializer.Read_UInt64(reader);					//上传图片cd时间 
            }
            return (int)(reader.BaseStream.Position - srcPosition);
        }
        public const MessageType ID = (MessageType)7267;
        public byte m_type;        //上传的图片类型  0. PlayerInfo 1.Album
        public uint m_praiseNum;		  // 点赞数
        /// <summary>
        /// The strings start as string.Empty, so before Deserialize they read as empty rather than
        /// null.
        /// </summary>
        public string m_birthday = string.Empty;		  // 生日
        public string m_location = string.Empty;		  // 住址
        public string m_starSign = string.Empty;		  // 星座
        public string m_sign = string.Empty;		  // 个性签名
        /// <summary>
        /// Unlike the strings, both lists stay null until Deserialize assigns them, so code that
        /// reads them first must allow for null.
        /// </summary>
        public List<string> m_tags = null;		  // 主动标签
        public List<ImpressionInfo> m_impressions = null;//被动印象  
        public ulong m_forbiddenTime;	  //上传图片cd时间
    };
    
    // 添加印象
    public class U2GS_AddImpression : BaseMessage
    {
        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_AddImpression;
        }

        /// <summary>
        /// Writes the 64-bit role id, then the impression text. m_impression defaults to
        /// string.Empty, so an unset field sends an empty string.
        /// </summary>
        public override int Serialize(BinaryWriter writer)
        {
            long srcPosition = writer.BaseStream.Position;
            {
                MessageSerializer.Write_UInt64(writer, m_roleID);			//角色id
                MessageSerializer.Write_String(writer, m_impression);			//被动印象 
            }
            return (int)(writer.BaseStream.Position - srcPosition);
        }
        public const MessageType ID = (MessageType)34496;

        public ulong m_roleID;          //角色id
        public string m_impression = string.Empty;      //被动印象 	
    };
    
    // 结果返回
    public class GS2U_AddImpressionResult : BaseMessage
    {
        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_AddImpressionResult instance = new GS2U_AddImpressionResult();
            instance.Deserialize(s);
            return instance;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_AddImpressionResult;
        }

        /// <summary>
        /// Reads one boolean, the same single-field layout as the other result replies in this
        /// namespace.
        /// </summary>
        public override int Deserialize(BinaryReader reader)
        {
            long srcPosition = reader.BaseStream.Position;
            {
                m_result = MessageSerializer.Read_Boolean(reader);					//结果
            }
            return (int)(reader.BaseStream.Position - srcPosition);
        }
        public const MessageType ID = (MessageType)21079;
        public bool m_result;//结果	
    };
    
    // 删除印象
    public class DelImpression : BaseMessage
    {
        public static BaseMessage Create(BinaryReader s)
        {
            DelImpression instance = new DelImpression();
            instance.Deserialize(s);
            return instance;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_DelImpression;
        }

        /// <summary>
        /// Names the impression by a ushort uid rather than a byte index as DelTag does, so values
        /// from 0 to 65535 can be sent.
        /// </summary>
        public override int Serialize(BinaryWriter writer)
        {
            long srcPosition = writer.BaseStream.Position;
            {
                MessageSerializer.Write_UInt16(writer, m_uid);			//印象uid 
            }
            return (int)(writer.BaseStream.Position - srcPosition);
        }

        /// <summary>
        /// Reads back the same ushort. Both methods touch exactly one field, so they stay in step
        /// as long as its type matches in both.
        /// </summary>
        public override int Deserialize(BinaryReader reader)
        {
            long srcPosition = reader.BaseStream.Position;
            {
                m_uid = MessageSerializer.Read_UInt16(reader);					//印象uid 
            }
            return (int)(reader.BaseStream.Position - srcPosition);
        }
        public const MessageType ID = (MessageType)51952;

        public ushort m_uid;//印象uid 
    };
    
    // 获取新印象
    public class GS2U_GainImpression : BaseMessage
    {
        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_GainImpression instance = new GS2U_GainImpression();
            instance.Deserialize(s);
            return instance;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_GainImpression;
        }

        /// <summary>
        /// Reads one ImpressionInfo through Read_ImpressionInfo. The byte count returned is
        /// whatever that helper consumed.
        /// </summary>
        public override int Deserialize(BinaryReader reader)
        {
            long srcPosition = reader.BaseStream.Position;
            {
                m_impression = MessageSerializer.Read_ImpressionInfo(reader);					//印象
            }
            return (int)(reader.BaseStream.Position - srcPosition);
        }
        public const MessageType ID = (MessageType)43944;
        /// <summary>
        /// Holds the record Read_ImpressionInfo returned. Before Deserialize it is the type's
        /// default value.
        /// </summary>
        public ImpressionInfo m_impression;//印象	
    };
    
    // 添加赞
    public class U2GS_AddPraise : BaseMessage
    {
        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_AddPraise;
        }

        /// <summary>
        /// Carries only a 64-bit role id. Nothing else about the praise is sent.
        /// </summary>
        public override int Serialize(BinaryWriter writer)
        {
            long srcPosition = writer.BaseStream.Position;
            {
                MessageSerializer.Write_UInt64(writer, m_roleID);			//玩家id 
            }
            return (int)(writer.BaseStream.Position - srcPosition);
        }
        public const MessageType ID = (MessageType)48887;
        public ulong m_roleID;// 玩家id	
    };
    
    // 添加赞返回结果
    public class GS2U_AddPraise : BaseMessage
    {
        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_AddPraise instance = new GS2U_AddPraise();
            instance.Deserialize(s);
            return instance;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_AddPraise;
        }

        /// <summary>
        /// Nothing is read, so the reader stays where it was and this returns 0. The arrival of the
        /// message type is the whole notice.
        /// </summary>
        public override int Deserialize(BinaryReader reader)
        {
            long srcPosition = reader.BaseStream.Position;
            {
            }
            return (int)(reader.BaseStream.Position - srcPosition);
        }
        public const MessageType ID = (MessageType)3297;
    };
    
    // 获得赞
    public class GS2U_GainPraise : BaseMessage
    {
        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_GainPraise instance = new GS2U_GainPraise();
            instance.Deserialize(s);
            return instance;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_GainPraise;
        }

        /// <summary>
        /// Also an empty body that returns 0, so this notice carries no count or source.
        /// </summary>
        public override int Deserialize(BinaryReader reader)
        {
            long srcPosition = reader.BaseStream.Position;
            {
            }
            return (int)(reader.BaseStream.Position - srcPosition);
        }
        public const MessageType ID = (MessageType)26975;
    };
    
    // 举报
    public class U2GS_Report : BaseMessage
    {
        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_Report;
        }

        /// <summary>
        /// Like U2GS_AddPraise, the body is a single ulong role id.
        /// </summary>
        public override int Serialize(BinaryWriter writer)
        {
            long srcPosition = writer.BaseStream.Position;
            {
                MessageSerializer.Write_UInt64(writer, m_roleID);			//玩家角色ID 
            }
            return (int)(writer.BaseStream.Position - srcPosition);
        }
        public const MessageType ID = (MessageType)20182;
        public ulong m_roleID; //玩家的角色ID
    };
    
    // 服务器返回举报结果
    public class GS2U_Report : BaseMessage
    {
        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_Report instance = new GS2U_Report();
            instance.Deserialize(s);
            return instance;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_Report;
        }

        /// <summary>
        /// Empty body. Deserialize consumes no bytes and returns 0.
        /// </summary>
        public override int Deserialize(BinaryReader reader)
        {
            long srcPosition = reader.BaseStream.Position;
            {
            }
            return (int)(reader.BaseStream.Position - srcPosition);
        }
        public const MessageType ID = (MessageType)7316;
    };
    
    // 举报已被达到上限
    public class GS2U_Report_Max : BaseMessage
    {
        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_Report_Max instance = new GS2U_Report_Max();
            instance.Deserialize(s);
            return instance;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_Report_Max;
        }

        /// <summary>
        /// Empty body as well. Only the message type distinguishes this reply from GS2U_Report.
        /// </summary>
        public override int Deserialize(BinaryReader reader)
        {
            long srcPosition = reader.BaseStream.Position;
            {
            }
            return (int)(reader.BaseStream.Position - srcPosition);
        }
        public const MessageType ID = (MessageType)41093;
    };
    
    // 拓展信息
    public class U2GS_PlayerExtenInfo : BaseMessage
    {

        public override MessageType GetId()
        {
            return MessageType.MSG_U2GS_PlayerExtenInfo;
        }

        /// <summary>
        /// Writes a type byte followed by free text. Nothing in this class interprets m_type or
        /// checks which texts fit which type.
        /// </summary>
        public override int Serialize(BinaryWriter writer)
        {
            long srcPosition = writer.BaseStream.Position;
            {
                MessageSerializer.Write_Byte(writer, m_type);			//信息类型
                MessageSerializer.Write_String(writer, m_info); //信息内容
            }
            return (int)(writer.BaseStream.Position - srcPosition);
        }
        public const MessageType ID = (MessageType)46605;

        public Byte m_type;      //信息类型
        /// <summary>
        /// Defaults to string.Empty, so an unset field goes out as an empty string.
        /// </summary>
        public string m_info = string.Empty;      //信息内容
    };
    
    // 拓展信息
    public class GS2U_PlayerExtenInfo : BaseMessage
    {
        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_PlayerExtenInfo instance = new GS2U_PlayerExtenInfo();
            instance.Deserialize(s);
            return instance;
        }
        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_PlayerExtenInfo;
        }

        /// <summary>
        /// Reads only the type byte and no text, so this message has one field against the
        /// request's two.
        /// </summary>
        public override int Deserialize(BinaryReader reader)
        {
            long srcPosition = reader.BaseStream.Position;
            {
                m_type = MessageSerializer.Read_Byte(reader);					//信息类型
            }
            return (int)(reader.BaseStream.Position - srcPosition);
        }
        public const MessageType ID = (MessageType)807;
        public Byte m_type;      //信息类型
    };
    
    // 禁止上传照片
    public class GS2U_Forbidden_Load_Photo : BaseMessage
    {
        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_Forbidden_Load_Photo instance = new GS2U_Forbidden_Load_Photo();
            instance.Deserialize(s);
            return instance;
        }
        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_Forbidden_Load_Photo;
        }

        /// <summary>
        /// Reads a single ulong. The same field also closes the layout of
        /// GS2U_SendPlayerPersonalityInfo.
        /// </summary>
        public override int Deserialize(BinaryReader reader)
        {
            long srcPosition = reader.BaseStream.Position;
            {
                m_forbiddenTime = MessageSerializer.Read_UInt64(reader);					//上传图片cd时间
            }
            return (int)(reader.BaseStream.Position - srcPosition);
        }
        public const MessageType ID = (MessageType)26639;
        public ulong m_forbiddenTime;      //上传图片cd时间
    };
    
    // 玩家使用技能
    public class C2S_PlayerUseSkill : BaseMessage
    {
        public override MessageType GetId()
        {
            return MessageType.MSG_C2S_PlayerUseSkill;
        }

        /// <summary>
        /// Writes three uint32 values and then the target list. The same trio of code, skill id and
        /// serial leads several of the skill messages here.
        /// </summary>
        public override int Serialize(BinaryWriter writer)
        {
            long srcPosition = writer.BaseStream.Position;
            {
                MessageSerializer.Write_UInt32(writer, m_code);			// 使用技能的id
                MessageSerializer.Write_UInt32(writer, m_skillId);			// 技能id
                MessageSerializer.Write_UInt32(writer, m_serial);			// 场景序列号
                // m_targetCodeList starts as null. Whatever list is assigned before Serialize is
                // handed to WriteList_UInt32 as it stands.
                MessageSerializer.WriteList_UInt32(writer, m_targetCodeList);			// 目标Code
            }
            return (int)(writer.BaseStream.Position - srcPosition);
        }
        public const MessageType ID = (MessageType)38338;
        public UInt32 m_code; // 使用技能的id
        public UInt32 m_skillId; // 技能id
        public UInt32 m_serial; // 场景序列号
        public List<UInt32> m_targetCodeList = null; // 目标Code
    };
    
    // 客户端请求purpose技能释放(技能叠加释放时)
    public class C2S_PlayerUseShiftSkill : BaseMessage
    {
        public override MessageType GetId()
        {
            return MessageType.MSG_C2S_PlayerUseShiftSkill;
        }

        /// <summary>
        /// Uses the same four leading fields, in the same order, as C2S_PlayerUseSkill, then
        /// appends a position as two floats.
        /// </summary>
        public override int Serialize(BinaryWriter writer)
        {
            long srcPosition = writer.BaseStream.Position;
            {
                MessageSerializer.Write_UInt32(writer, m_code);
                MessageSerializer.Write_UInt32(writer, m_skillId);
                MessageSerializer.Write_UInt32(writer, m_serial);
                MessageSerializer.WriteList_UInt32(writer, m_targetCodeList);
                // x is written before y, after the variable-length list. Reversing them would swap
                // the coordinates on the receiving side.
                MessageSerializer.Write_Single(writer, m_x);
                MessageSerializer.Write_Single(writer, m_y);
            }
            return (int)(writer.BaseStream.Position - srcPosition);
        }
        public const MessageType ID = (MessageType)36467;
        public UInt32 m_code;
        public UInt32 m_skillId;
        public UInt32 m_serial;
        public List<UInt32> m_targetCodeList = null;
        public Single m_x;
        public Single m_y;
    };
    
    // 通知目标使用技能
    public class GS2U_UseSkillToObject : BaseMessage
    {
        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_UseSkillToObject instance = new GS2U_UseSkillToObject();
            instance.Deserialize(s);
            return instance;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_UseSkillToObject;
        }

        /// <summary>
        /// Reads user code, skill id and serial, then the target list, then m_time. Because the
        /// list comes before m_time, the list must be read in full for m_time to land on the right
        /// bytes.
        /// </summary>
        public override int Deserialize(BinaryReader reader)
        {
            long srcPosition = reader.BaseStream.Position;
            {
                m_userCode = MessageSerializer.Read_UInt32(reader);					// 需要攻击的单位code
                m_skillId = MessageSerializer.Read_UInt32(reader);					// 技能id
                m_serial = MessageSerializer.Read_UInt32(reader);					// 使用技能的序列
                // Replaces m_targetCodeList with a new list rather than filling the old one.
                m_targetCodeList = MessageSerializer.ReadList_UInt32(reader);					// 目标code 列表 
                m_time = MessageSerializer.Read_UInt32(reader);					// 预约时间 
            }
            return (int)(reader.BaseStream.Position - srcPosition);
        }
        public const MessageType ID = (MessageType)48800;
        public UInt32 m_userCode; // 需要攻击的单位code
        public UInt32 m_skillId; // 技能id
        public UInt32 m_serial; // 使用技能的序列
        public List<UInt32> m_targetCodeList = null; // 目标code 列表
        public UInt32 m_time; // 预约时间
    };

    // 通知目标使用技能
    public class GS2U_CarrierUseSkillToObject : BaseMessage
    {
        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_CarrierUseSkillToObject instance = new GS2U_CarrierUseSkillToObject();
            instance.Deserialize(s);
            return instance;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_CarrierUseSkillToObject;
        }

        /// <summary>
        /// Field for field the same layout as GS2U_UseSkillToObject. Only the message type and ID
        /// differ.
        /// </summary>
        public override int Deserialize(BinaryReader reader)
        {
            long srcPosition = reader.BaseStream.Position;
            {
                m_userCode = MessageSerializer.Read_UInt32(reader);					// 需要攻击的单位code
                m_skillId = MessageSerializer.Read_UInt32(reader);					// 技能id
                m_serial = MessageSerializer.Read_UInt32(reader);					// 使用技能的序列
                m_targetCodeList = MessageSerializer.ReadList_UInt32(reader);					// 目标code 列表 
                m_time = MessageSerializer.Read_UInt32(reader);					// 预约时间 
            }
            return (int)(reader.BaseStream.Position - srcPosition);
        }
        public const MessageType ID = (MessageType)8568;
        public UInt32 m_userCode; // 需要攻击的单位code
        public UInt32 m_skillId; // 技能id
        public UInt32 m_serial; // 使用技能的序列
        public List<UInt32> m_targetCodeList = null; // 目标code 列表
        public UInt32 m_time; // 预约时间
    };
    
    // 通知客户端 在某地点使用技能
    public class GS2U_UseSkillToPos : BaseMessage
    {
        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_UseSkillToPos instance = new GS2U_UseSkillToPos();
            instance.Deserialize(s);
            return instance;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_UseSkillToPos;
        }

        /// <summary>
        /// Shares the first four fields with GS2U_UseSkillToObject but ends with two floats, x then
        /// y, in place of the uint32 time.
        /// </summary>
        public override int Deserialize(BinaryReader reader)
        {
            long srcPosition = reader.BaseStream.Position;
            {
                m_userCode = MessageSerializer.Read_UInt32(reader);					// 需要攻击的单位code
                m_skillId = MessageSerializer.Read_UInt32(reader);					// 技能id
                m_serial = MessageSerializer.Read_UInt32(reader);					// 使用技能的序列
                m_targetCodeList = MessageSerializer.ReadList_UInt32(reader);					// 目标code 列表
                m_x = MessageSerializer.Read_Single(reader);
                m_y = MessageSerializer.Read_Single(reader);
            }
            return (int)(reader.BaseStream.Position - srcPosition);
        }
        public const MessageType ID = (MessageType)29375;
        public UInt32 m_userCode; // 需要攻击的单位code
        public UInt32 m_skillId; // 技能id
        public UInt32 m_serial; // 使用技能的序列
        public List<UInt32> m_targetCodeList = null; // 目标code 列表
        public Single m_x;
        public Single m_y;
    };
    
    // 伤害数值序列化对象 
    public class AttackResultList : SerializeAble
    {
        /// <summary>
        /// A public parameterless constructor, so an instance can be created empty and filled by
        /// Deserialize. Its fields start at 0.
        /// </summary>
        public AttackResultList()
        {
        }

        /// <summary>
        /// Each entry is a type byte followed by a uint32 value. Serialize and Deserialize use this
        /// same order and must change together.
        /// </summary>
        public override int Serialize(BinaryWriter writer)
        {
            long srcPosition = writer.BaseStream.Position;
            {
                MessageSerializer.Write_Byte(writer, m_type);			//type
                MessageSerializer.Write_UInt32(writer, m_value);			//对应的攻击结果
            }
            return (int)(writer.BaseStream.Position - srcPosition);
        }

        public override int Deserialize(BinaryReader reader)
        {
            long srcPosition = reader.BaseStream.Position;
            {
                m_type = MessageSerializer.Read_Byte(reader);					//type
                m_value = MessageSerializer.Read_UInt32(reader);					//对应的攻击结果
            }
            return (int)(reader.BaseStream.Position - srcPosition);
        }
        /// <summary>
        /// Says what kind of result m_value holds. Its values are not defined anywhere in this
        /// code.
        /// </summary>
        public Byte m_type; //type
        public UInt32 m_value; //对应的攻击结果
    };
    
    // 通知客户端攻击结果
    public class GS2U_AttackResult : BaseMessage
    {
        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_AttackResult instance = new GS2U_AttackResult();
            instance.Deserialize(s);
            return instance;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_AttackResult;
        }

        /// <summary>
        /// Reads attacker and target codes, skill id and serial, the result list, two HP percentage
        /// bytes, the signed HP change, and finally two detail lists. Each list is variable length,
        /// so the fields after m_result sit at offsets that depend on its length.
        /// </summary>
        public override int Deserialize(BinaryReader reader)
        {
            long srcPosition = reader.BaseStream.Position;
            {
                m_userCode = MessageSerializer.Read_UInt32(reader);					// 攻击者的code
                m_targetCode = MessageSerializer.Read_UInt32(reader);					// 被攻击者的code
                m_skillId = MessageSerializer.Read_UInt32(reader);					// 造成此次伤害的技能
                m_serial = MessageSerializer.Read_UInt32(reader);					// 发出技能的序列号
                m_result = MessageSerializer.ReadList_UInt32(reader);					// 暴击闪避格挡
                // Two bytes, so each percentage fits in 0 to 255. For example, a target dropping
                // from 80 percent to 55 arrives as 80 and then 55.
                m_bhp_per = MessageSerializer.Read_Byte(reader);					// 攻击前HP百分比   
                m_ahp_per = MessageSerializer.Read_Byte(reader);					// 攻击后HP百分比   
                // Signed, so one field can carry either direction of change. For instance, -120
                // for a loss and 50 for a gain.
                m_diffHp = MessageSerializer.Read_Int32(reader);					// 增减血量
                m_damageHp = MessageSerializer.ReadList_Int32(reader);					// 伤害数值细分
                // The second detail list holds AttackResultList records, each pairing a type byte
                // with a uint32 value, read after the plain Int32 list.
                m_arList = MessageSerializer.ReadList_AttackResultList(reader);					// 伤害数值细分
            }
            return (int)(reader.BaseStream.Position - srcPosition);
        }
        public const MessageType ID = (MessageType)17141;
        public UInt32 m_userCode; // 攻击者的code
        public UInt32 m_targetCode; // 被攻击者的code
        public UInt32 m_skillId; // 造成此次伤害的技能
        public UInt32 m_serial; // 发出技能的序列号
        public List<UInt32> m_result = null; // 暴击闪避格挡
        public Byte m_bhp_per; // 攻击前HP百分比	
        public Byte m_ahp_per; // 攻击后HP百分比	
        public Int32 m_diffHp; // 增减血量
        public List<Int32> m_damageHp = null; // 伤害数值细分
        /// <summary>
        /// Null until Deserialize runs. The same holds for the other two lists in this class.
        /// </summary>
        public List<AttackResultList> m_arList = null; // 伤害数值细分
    };

    // 通知目标偏移攻击效果
    public class GS2U_AttackOffsetEffect : BaseMessage
    {
        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_AttackOffsetEffect instance = new GS2U_AttackOffsetEffect();
            instance.Deserialize(s);
            return instance;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_AttackOffsetEffect;
        }

        /// <summary>
        /// Reads four uint32 identifiers and then two float offsets, x before y. There is no list,
        /// so every field sits at a fixed position.
        /// </summary>
        public override int Deserialize(BinaryReader reader)
        {
            long srcPosition = reader.BaseStream.Position;
            {
                m_userCode = MessageSerializer.Read_UInt32(reader);					// 用户id
                m_targetCode = MessageSerializer.Read_UInt32(reader);					// 目标id
                m_skillId = MessageSerializer.Read_UInt32(reader);					// 技能的编号
                m_serial = MessageSerializer.Read_UInt32(reader);					// 技能使用的序列号
                m_code = MessageSerializer.Read_UInt32(reader);					// 特效ID
                m_x = MessageSerializer.Read_Single(reader);					// x 方向偏移量 
                m_y = MessageSerializer.Read_Single(reader);					// y 方向偏移量  
            }
            return (int)(reader.BaseStream.Position - srcPosition);
        }
        public const MessageType ID = (MessageType)10740;
        public UInt32 m_userCode; // 用户id
        public UInt32 m_targetCode; // 目标id
        public UInt32 m_skillId; // 技能的编号
        public UInt32 m_serial; // 技能使用的序列号
        public UInt32 m_code; // 特效ID
        public Single m_x;    // x 方向偏移量 
        public Single m_y;    // y 方向偏移量 
    };
    
    // 通知死亡消息
    public class GS2U_Dead : BaseMessage
    {
        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_Dead instance = new GS2U_Dead();
            instance.Deserialize(s);
            return instance;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_Dead;
        }

        /// <summary>
        /// Reads victim code, killer code, killer name, then skill id. The name is a
        /// variable-length string, so m_skillID sits after it and depends on the name being read in
        /// full.
        /// </summary>
        public override int Deserialize(BinaryReader reader)
        {
            long srcPosition = reader.BaseStream.Position;
            {
                m_deadActorCode = MessageSerializer.Read_UInt32(reader);					// 死亡玩家的code
                m_killerCode = MessageSerializer.Read_UInt32(reader);					// 杀死别人的玩家的code
                m_killerName = MessageSerializer.Read_String(reader);
                m_skillID = MessageSerializer.Read_UInt32(reader);
            }
            return (int)(reader.BaseStream.Position - srcPosition);
        }
        public const MessageType ID = (MessageType)24104;
        public UInt32 m_deadActorCode; // 死亡玩家的code
        public UInt32 m_killerCode; // 杀死别人的玩家的code
        public string m_killerName = string.Empty;
        public UInt32 m_skillID;
    };
    
    // 强制设置立即死亡
    public class GS2U_ForceDeadNow : BaseMessage
    {
        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_ForceDeadNow instance = new GS2U_ForceDeadNow();
            instance.Deserialize(s);
            return instance;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_ForceDeadNow;
        }

        /// <summary>
        /// The same four fields, in the same order, as GS2U_Dead. Only the message type and ID
        /// differ.
        /// </summary>
        public override int Deserialize(BinaryReader reader)
        {
            long srcPosition = reader.BaseStream.Position;
            {
                m_deadActorCode = MessageSerializer.Read_UInt32(reader);					// 死亡玩家的code
                m_killerCode = MessageSerializer.Read_UInt32(reader);					// 杀死别人的玩家的code
                m_killerName = MessageSerializer.Read_String(reader);
                m_skillID = MessageSerializer.Read_UInt32(reader);
            }
            return (int)(reader.BaseStream.Position - srcPosition);
        }
        public const MessageType ID = (MessageType)52551;
        public UInt32 m_deadActorCode; // 死亡玩家的code
        public UInt32 m_killerCode; // 杀死别人的玩家的code
        public string m_killerName = string.Empty;
        public UInt32 m_skillID;
    };
    
    // 通知组队成员死亡
    public class GS2U_DeadToTeam : BaseMessage
    {
        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_DeadToTeam instance = new GS2U_DeadToTeam();
            instance.Deserialize(s);
            return instance;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_DeadToTeam;
        }

        /// <summary>
        /// Identifies the dead player by a 64-bit role id rather than the 32-bit code GS2U_Dead
        /// uses, and carries no skill id.
        /// </summary>
        public override int Deserialize(BinaryReader reader)
        {
            long srcPosition = reader.BaseStream.Position;
            {
                m_roleID = MessageSerializer.Read_UInt64(reader);					// 死亡的玩家的roleid
                m_killerCode = MessageSerializer.Read_UInt32(reader);					// 杀死地玩家的ObjCode
                m_killerName = MessageSerializer.Read_String(reader);
            }
            return (int)(reader.BaseStream.Position - srcPosition);
        }
        public const MessageType ID = (MessageType)14332;
        public UInt64 m_roleID; // 死亡的玩家的roleid
        public UInt32 m_killerCode; // 杀死地玩家的ObjCode
        public string m_killerName = string.Empty;
    };
    
    // 通知外部技能被打断
    public class GS2U_BreakSkill : BaseMessage
    {
        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_BreakSkill instance = new GS2U_BreakSkill();
            instance.Deserialize(s);
            return instance;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_BreakSkill;
        }

        /// <summary>
        /// Reads the user code, skill id and serial trio that also leads the skill-use messages,
        /// and nothing after it.
        /// </summary>
        public override int Deserialize(BinaryReader reader)
        {
            long srcPosition = reader.BaseStream.Position;
            {
                m_userCode = MessageSerializer.Read_UInt32(reader);					// 使用技能的id
                m_skillId = MessageSerializer.Read_UInt32(reader);					// 技能id
                m_serial = MessageSerializer.Read_UInt32(reader);					// 场景序列号
            }
            return (int)(reader.BaseStream.Position - srcPosition);
        }
        public const MessageType ID = (MessageType)51286;
        public UInt32 m_userCode; // 使用技能的id
        public UInt32 m_skillId; // 技能id
        public UInt32 m_serial; // 场景序列号
    };
    
    // 暂时作为GS2U_InterruptSkill  打断自身的技能!!
    public class GS2U_TriggerSkill : BaseMessage
    {
        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_TriggerSkill instance = new GS2U_TriggerSkill();
            instance.Deserialize(s);
            return instance;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_TriggerSkill;
        }

        /// <summary>
        /// Reads user code, skill id and target code. There is no serial, unlike the other skill
        /// notices here.
        /// </summary>
        public override int Deserialize(BinaryReader reader)
        {
            long srcPosition = reader.BaseStream.Position;
            {
                m_userCode = MessageSerializer.Read_UInt32(reader);
                m_skillId = MessageSerializer.Read_UInt32(reader);
                m_targetCode = MessageSerializer.Read_UInt32(reader);
            }
            return (int)(reader.BaseStream.Position - srcPosition);
        }
        public const MessageType ID = (MessageType)34737;
        public UInt32 m_userCode;
        public UInt32 m_skillId;
        public UInt32 m_targetCode;
    };
    
    // 服务器下发的技能
    public class GS2U_CallSkill : BaseMessage
    {
        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_CallSkill instance = new GS2U_CallSkill();
            instance.Deserialize(s);
            return instance;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_CallSkill;
        }

        /// <summary>
        /// Two uint32 fields only: user code and skill id, with no targets, serial or position.
        /// </summary>
        public override int Deserialize(BinaryReader reader)
        {
            long srcPosition = reader.BaseStream.Position;
            {
                m_userCode = MessageSerializer.Read_UInt32(reader);
                m_skillId = MessageSerializer.Read_UInt32(reader);
            }
            return (int)(reader.BaseStream.Position - srcPosition);
        }
        public const MessageType ID = (MessageType)20695;
        public UInt32 m_userCode;
        public UInt32 m_skillId;
    };
    
    // 通知客户端怪物的速度
    public class GS2U_MonsterSpeed : BaseMessage
    {
        public static BaseMessage Create(BinaryReader s)
        {
            GS2U_MonsterSpeed instance = new GS2U_MonsterSpeed();
            instance.Deserialize(s);
            return instance;
        }

        public override MessageType GetId()
        {
            return MessageType.MSG_GS2U_MonsterSpeed;
        }

        /// <summary>
        /// Reads an object code, a float speed and a move-status byte. The byte's values are not
        /// interpreted in this class.
        /// </summary>
        public override int Deserialize(BinaryReader reader)
        {
            long srcPosition = reader.BaseStream.Position;
            {
                m_code = MessageSerializer.Read_UInt32(reader);					// object属性
                m_speed = MessageSerializer.Read_Single(reader);					// 在object受影响所能走的速度
                m_moveStatus = MessageSerializer.Read_Byte(reader);
            }
            return (int)(reader.BaseStream.Position - srcPosition);
        }
        public const MessageType ID = (MessageType)37689;
        public UInt32 m_code; // object属性
        public float m_speed; // 在object受影响所能走的速度
        public Byte m_moveStatus;
    };
};
