/*
 * Inbound message whose only content is a list of LookInfoItemAtMall entries. Create builds the
 * instance, and Deserialize hands the reader to the list reader in MessageSerializer.
 */
namespace Network.Messages {
		using System.Collections.Generic;
		using System.IO;

		public class GS2U_LookInfoItemListAtMall : BaseMessage {
		public const MessageType ID = (MessageType)18589;
		public List<LookInfoItemAtMall> m_item_list;

		public GS2U_LookInfoItemListAtMall() {
			}

		public static BaseMessage Create(System.IO.BinaryReader s) {
			GS2U_LookInfoItemListAtMall message = new GS2U_LookInfoItemListAtMall();
			message.Deserialize(s);
			return message;
			}

		public override MessageType GetId() {
			return MessageType.MSG_GS2U_LookInfoItemListAtMall;
			}

		public override int Deserialize(System.IO.BinaryReader reader) {
			long msgStartPos = reader.BaseStream.Position;

			m_item_list = MessageSerializer.ReadList_LookInfoItemAtMall(reader);

			// The returned length covers the whole list, because it is measured from the stream
			// position before and after the read.
			return (int)(reader.BaseStream.Position - msgStartPos);
			}
		}
	}
