/*
 * Outbound request whose only field is an unsigned 64-bit friend id. Serialize writes it and
 * returns the number of bytes the stream advanced.
 */
namespace Network.Messages {
		using System;
		using System.IO;

		public class U2GS_GiveLuckyCoin : BaseMessage {
		public const MessageType ID = (MessageType)21846;
		public UInt64 m_friendID;

		public U2GS_GiveLuckyCoin() {
			}

		public override MessageType GetId() {
			return MessageType.MSG_U2GS_GiveLuckyCoin;
			}

		public override int Serialize(System.IO.BinaryWriter writer) {
			long msgStartPos = writer.BaseStream.Position;
			MessageSerializer.Write_UInt64(writer, m_friendID);

			return (int)(writer.BaseStream.Position - msgStartPos);
			}
		}
	}
