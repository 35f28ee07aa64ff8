/*
 * Holds one achievement progress entry and converts it to and from a binary stream. Serialize
 * writes the four fields in declaration order and Deserialize reads them back in that same order,
 * so an entry written by one is restored by the other.
 */
using System.IO;

namespace Network.Messages
{
  public class AchieveSchedule : SerializeAble
  {
    #region Fields
    public ushort m_achieveID;               //!< 进度对应的成就ID
    public byte m_scheduleRewardID;         //!< 需要达成的进度id
    public uint m_scheduleCompleteNum;      //!< 需要达成的进度值
    public byte m_scheduleCompleteID;      //!< 当前角色达成到的进度
    #endregion Fields

    public AchieveSchedule() {}

    /// <summary>
    /// Returns how far the stream moved: the position after the last write minus the position saved
    /// before the first.
    /// </summary>
    public override int Serialize(BinaryWriter writer)
    {
      long position = writer.BaseStream.Position;

      MessageSerializer.Write_UInt16(writer, m_achieveID);
      MessageSerializer.Write_Byte(writer, m_scheduleRewardID);
      MessageSerializer.Write_UInt32(writer, m_scheduleCompleteNum);
      MessageSerializer.Write_Byte(writer, m_scheduleCompleteID);

      return (int)(writer.BaseStream.Position - position);
    }

    /// <summary>
    /// Must read in exactly the order Serialize writes; swapping any two reads would shift every
    /// field after them.
    /// </summary>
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

  } // end of class AchieveSchedule
} // end of namespace Network.Messages
