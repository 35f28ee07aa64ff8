/*
 * Decodes a message carrying a single unsigned 64-bit number, m_currentNumber, built through
 * Create and filled by Deserialize.
 */
using System.IO;

namespace Network.Messages
{
  public class LS2U_LoginQue : BaseMessage
  {
    #region Fields
    public const MessageType ID = (MessageType)(25241);
    public ulong m_currentNumber;
    #endregion Fields

    public LS2U_LoginQue() {}

    public static BaseMessage Create(BinaryReader s)
    {
      var value = new LS2U_LoginQue();
      value.Deserialize(s);
      return value;
    }

    public override MessageType GetId()
    {
      return MessageType.MSG_LS2U_LoginQue;
    }

    public override int Deserialize(BinaryReader reader)
    {
      long position = reader.BaseStream.Position;

      // This is the only field, so the returned size is exactly how far Read_UInt64 moved the
      // stream.
      m_currentNumber = MessageSerializer.Read_UInt64(reader);

      return (int)(reader.BaseStream.Position - position);
    }

    #region Properties
    #endregion Properties

  } // end of class LS2U_LoginQue
} // end of namespace Network.Messages
