/*
 * Outbound request with no fields. Serialize writes nothing, so the position does not change and
 * it always returns 0.
 */
namespace Network.Messages {
		using System.IO;

		public class U2GS_FreshMSShop : BaseMessage {
		public const MessageType ID = (MessageType)15024;

		public U2GS_FreshMSShop() {
			}

		public override MessageType GetId() {
			return MessageType.MSG_U2GS_FreshMSShop;
			}

		public override int Serialize(System.IO.BinaryWriter writer) {
			long msgStartPos = writer.BaseStream.Position;

			return (int)(writer.BaseStream.Position - msgStartPos);
			}
		}
	}
