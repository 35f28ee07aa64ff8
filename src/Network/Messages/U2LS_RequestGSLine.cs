/*
 * Defines an outgoing message with no fields, whose Serialize writes nothing and so returns 0;
 * only the type reported by GetId sets it apart.
 */
using System.IO;

namespace Network.Messages
{
  public class U2LS_RequestGSLine : BaseMessage
  {
    #region Fields
    public const MessageType ID = (MessageType)(39508);
    #endregion Fields

    public U2LS_RequestGSLine() {}


    public override MessageType GetId()
    {
      return MessageType.MSG_U2LS_RequestGSLine;
    }

    public override int Serialize(BinaryWriter writer)
    {
      long position = writer.BaseStream.Position;

      return (int)(writer.BaseStream.Position - position);
    }

    #region Properties
    #endregion Properties

  } // end of class U2LS_RequestGSLine
} // end of namespace Network.Messages
