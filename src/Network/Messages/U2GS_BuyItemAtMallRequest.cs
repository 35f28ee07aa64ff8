/*
 * Outbound request carrying an unsigned 16-bit item id and number. Serialize writes them in that
 * order and returns the byte count taken from the stream position.
 */
namespace Network.Messages {
		using System.IO;

		public class U2GS_BuyItemAtMallRequest : BaseMessage {
		public const MessageType ID = (MessageType)18590;
		public ushort m_itemid;
		public ushort m_number;

		public U2GS_BuyItemAtMallRequest() {
			}

		public override MessageType GetId() {
			return MessageType.MSG_U2GS_BuyItemAtMallRequest;
			}

		public override int Serialize(System.IO.BinaryWriter writer) {
			long msgStartPos = writer.BaseStream.Position;
			MessageSerializer.Write_UInt16(writer, m_itemid);
			MessageSerializer.Write_UInt16(writer, m_number);

			return (int)(writer.BaseStream.Position - msgStartPos);
			}
		}
	}
