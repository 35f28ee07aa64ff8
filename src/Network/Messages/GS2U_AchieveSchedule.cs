/*
 * Decodes an incoming progress update for one achievement, reading the same four fields in the
 * same order as AchieveSchedule. Create builds an empty instance, fills it from the stream and
 * hands it back as a BaseMessage. GetId reports the message type that identifies it. The class
 * defines only the reading side.
 */
using System.IO;

namespace Network.Messages
{
  public class GS2U_AchieveSchedule : BaseMessage
  {
    #region Fields
    public const MessageType ID = (MessageType)(33796);
    public ushort m_achieveID;               //!< 进度对应的成就ID
    public byte m_scheduleRewardID;         //!< 需要达成的进度id
    public uint m_scheduleCompleteNum;      //!< 需要达成的进度值
    public byte m_scheduleCompleteID;      //!< 当前角色达成到的进度
    #endregion Fields

    public GS2U_AchieveSchedule() {}

    /// <summary>
    /// The byte count returned by Deserialize is dropped here; the stream is left just past this
    /// message's fields.
    /// </summary>
    public static BaseMessage Create(BinaryReader s)
    {
      var value = new GS2U_AchieveSchedule();
      value.Deserialize(s);
      return value;
    }

    public override MessageType GetId()
    {
      return MessageType.MSG_GS2U_AchieveSchedule;
    }

    public override int Deserialize(BinaryReader reader)
    {
      long position = reader.BaseStream.Position;

      m_achieveID = MessageSerializer.Read_UInt16(reader);
      m_scheduleRewardID = MessageSerializer.Read_Byte(reader);
      m_scheduleCompleteNum = MessageSerializer.Read_UInt32(reader);
      m_scheduleCompleteID = MessageSerializer.Read_Byte(reader);

      return (int)(reader.BaseStream.Position - position);
    }

    #region Properties
    #endregion Properties

  } // end of class GS2U_AchieveSchedule
} // end of namespace Network.Messages
