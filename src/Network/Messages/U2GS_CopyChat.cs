/*
 * Declares a message with no fields, whose Serialize writes nothing and therefore always returns
 * 0.
 */
using System.IO;

namespace Network.Messages
{
    public  class U2GS_CopyChat : BaseMessage
    {
		public const MessageType ID = (MessageType)13095;
        
		public U2GS_CopyChat()
        { }
			
		public override MessageType GetId()
		{ return MessageType.MSG_U2GS_CopyChat; }

		public override int Serialize(BinaryWriter writer)
		{
			long oldpos = writer.BaseStream.Position;
									
            return (int)(writer.BaseStream.Position - oldpos);
        }
    }
}
