/*
 * Builds an outgoing request carrying one achievement ID; the class defines only Serialize, so it
 * is meant for sending.
 */
using System.IO;

namespace Network.Messages
{
  public class U2GS_ReceiveAchieveValue : BaseMessage
  {
    #region Fields
    public const MessageType ID = (MessageType)(53673);
    public ushort m_achieveID;
    #endregion Fields

    public U2GS_ReceiveAchieveValue() {}


    public override MessageType GetId()
    {
      return MessageType.MSG_U2GS_ReceiveAchieveValue;
    }

    public override int Serialize(BinaryWriter writer)
    {
      long position = writer.BaseStream.Position;

      // The 16-bit ID is the whole payload, and the return value is how many bytes it took.
      MessageSerializer.Write_UInt16(writer, m_achieveID);

      return (int)(writer.BaseStream.Position - position);
    }

    #region Properties
    #endregion Properties

  } // end of class U2GS_ReceiveAchieveValue
} // end of namespace Network.Messages
