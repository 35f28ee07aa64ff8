/*
 * Outbound request with no fields to write. Serialize leaves the stream untouched and always
 * returns 0.
 */
namespace Network.Messages {
		using System.IO;

		public class U2GS_OneKeyGiveLucky : BaseMessage {
		public const MessageType ID = (MessageType)25556;

		public U2GS_OneKeyGiveLucky() {
			}

		public override MessageType GetId() {
			return MessageType.MSG_U2GS_OneKeyGiveLucky;
			}

		public override int Serialize(System.IO.BinaryWriter writer) {
			long msgStartPos = writer.BaseStream.Position;

			return (int)(writer.BaseStream.Position - msgStartPos);
			}
		}
	}
