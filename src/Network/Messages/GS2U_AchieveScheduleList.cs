/*
 * Decodes a message whose whole body is one list of AchieveSchedule entries; Create constructs the
 * instance and fills it from the stream in one step.
 */
using System.IO;
using System.Collections.Generic;

namespace Network.Messages
{
  public class GS2U_AchieveScheduleList : BaseMessage
  {
    #region Fields
    public const MessageType ID = (MessageType)(4174);
    public List<AchieveSchedule> m_scheduleList;
    #endregion Fields

    public GS2U_AchieveScheduleList() {}

    public static BaseMessage Create(BinaryReader s)
    {
      var value = new GS2U_AchieveScheduleList();
      value.Deserialize(s);
      return value;
    }

    public override MessageType GetId()
    {
      return MessageType.MSG_GS2U_AchieveScheduleList;
    }

    public override int Deserialize(BinaryReader reader)
    {
      long position = reader.BaseStream.Position;

      // The field is set to whatever ReadList_AchieveSchedule returns; it is null until
      // Deserialize runs.
      m_scheduleList = MessageSerializer.ReadList_AchieveSchedule(reader);

      return (int)(reader.BaseStream.Position - position);
    }

    #region Properties
    #endregion Properties

  } // end of class GS2U_AchieveScheduleList
} // end of namespace Network.Messages
