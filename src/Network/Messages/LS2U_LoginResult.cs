/*
 * Decodes a login result made of a signed result code, a 64-bit account ID and two strings,
 * identity and message. Deserialize reads them in that order; both strings hold empty values until
 * it runs.
 */
using System.IO;

namespace Network.Messages
{
  public class LS2U_LoginResult : BaseMessage
  {
    #region Fields
    public const MessageType ID = (MessageType)(4461);
    public sbyte m_result;
    public ulong m_accountID;
    public string m_identity = string.Empty;
    public string m_msg = string.Empty;
    #endregion Fields

    public LS2U_LoginResult() {}

    public static BaseMessage Create(BinaryReader s)
    {
      var value = new LS2U_LoginResult();
      value.Deserialize(s);
      return value;
    }

    public override MessageType GetId()
    {
      return MessageType.MSG_LS2U_LoginResult;
    }

    public override int Deserialize(BinaryReader reader)
    {
      long position = reader.BaseStream.Position;

      // Each read starts where the previous one ended, so reordering these lines would shift every
      // later field.
      m_result = MessageSerializer.Read_SByte(reader);
      m_accountID = MessageSerializer.Read_UInt64(reader);
      m_identity = MessageSerializer.Read_String(reader);
      m_msg = MessageSerializer.Read_String(reader);

      return (int)(reader.BaseStream.Position - position);
    }

    #region Properties
    #endregion Properties

  } // end of class LS2U_LoginResult
} // end of namespace Network.Messages
