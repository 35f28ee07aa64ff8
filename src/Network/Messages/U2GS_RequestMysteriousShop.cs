/*
 * Outbound request with no fields. Serialize writes nothing, so the position difference it returns
 * is always 0.
 */
namespace Network.Messages {
		using System.IO;

		public class U2GS_RequestMysteriousShop : BaseMessage {
		public const MessageType ID = (MessageType)4005;

		public U2GS_RequestMysteriousShop() {
			}

		public override MessageType GetId() {
			return MessageType.MSG_U2GS_RequestMysteriousShop;
			}

		public override int Serialize(System.IO.BinaryWriter writer) {
			long msgStartPos = writer.BaseStream.Position;

			return (int)(writer.BaseStream.Position - msgStartPos);
			}
		}
	}
