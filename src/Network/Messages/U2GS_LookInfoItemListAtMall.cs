/*
 * Outbound request with no fields. Serialize writes nothing and returns 0, because the stream
 * position does not move.
 */
namespace Network.Messages {
		using System.IO;

		public class U2GS_LookInfoItemListAtMall : BaseMessage {
		public const MessageType ID = (MessageType)31583;

		public U2GS_LookInfoItemListAtMall() {
			}

		public override MessageType GetId() {
			return MessageType.MSG_U2GS_LookInfoItemListAtMall;
			}

		public override int Serialize(System.IO.BinaryWriter writer) {
			long msgStartPos = writer.BaseStream.Position;

			return (int)(writer.BaseStream.Position - msgStartPos);
			}
		}
	}
