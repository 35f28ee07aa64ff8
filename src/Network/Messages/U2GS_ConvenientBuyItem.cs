/*
 * Outbound request that writes an unsigned 32-bit item id and then an unsigned 32-bit buy number.
 * Serialize returns how far the stream position moved.
 */
namespace Network.Messages {
		using System.IO;

		public class U2GS_ConvenientBuyItem : BaseMessage {
		public const MessageType ID = (MessageType)14404;
		public uint m_itemid;
		public uint m_buynumber;

		public U2GS_ConvenientBuyItem() {
			}

		public override MessageType GetId() {
			return MessageType.MSG_U2GS_ConvenientBuyItem;
			}

		public override int Serialize(System.IO.BinaryWriter writer) {
			long msgStartPos = writer.BaseStream.Position;
			MessageSerializer.Write_UInt32(writer, m_itemid);
			MessageSerializer.Write_UInt32(writer, m_buynumber);

			return (int)(writer.BaseStream.Position - msgStartPos);
			}
		}
	}
