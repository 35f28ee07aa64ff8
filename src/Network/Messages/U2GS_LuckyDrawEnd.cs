/*
 * Outbound request with no payload. Serialize measures the stream position around no writes at all
 * and therefore always returns 0.
 */
namespace Network.Messages {
		using System.IO;

		public class U2GS_LuckyDrawEnd : BaseMessage {
		public const MessageType ID = (MessageType)5241;

		public U2GS_LuckyDrawEnd() {
			}

		public override MessageType GetId() {
			return MessageType.MSG_U2GS_LuckyDrawEnd;
			}

		public override int Serialize(System.IO.BinaryWriter writer) {
			long msgStartPos = writer.BaseStream.Position;

			return (int)(writer.BaseStream.Position - msgStartPos);
			}
		}
	}
