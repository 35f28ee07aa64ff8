/*
 * Inbound message holding only an unsigned 16-bit item id, which Create reads by calling
 * Deserialize.
 */
namespace Network.Messages {
		using System.IO;

		public class GS2U_SingleUseItem : BaseMessage {
		public const MessageType ID = (MessageType)63098;
		public ushort m_itemID;

		public GS2U_SingleUseItem() {
			}

		public static BaseMessage Create(System.IO.BinaryReader s) {
			GS2U_SingleUseItem message = new GS2U_SingleUseItem();
			message.Deserialize(s);
			return message;
			}

		public override MessageType GetId() {
			return MessageType.MSG_GS2U_SingleUseItem;
			}

		public override int Deserialize(System.IO.BinaryReader reader) {
			long msgStartPos = reader.BaseStream.Position;

			m_itemID = MessageSerializer.Read_UInt16(reader);


			// Returns the difference between the stream positions before and after the read;
			// Create ignores it.
			return (int)(reader.BaseStream.Position - msgStartPos);
			}
		}
	}
