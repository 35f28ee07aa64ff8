/*
 * Inbound message whose content is a list of UseItemCD entries. Create builds the instance and
 * Deserialize reads the list through MessageSerializer.
 */
namespace Network.Messages {
		using System.Collections.Generic;
		using System.IO;
		public class GS2U_UseItem : BaseMessage {
		public const MessageType ID = (MessageType)44334;
		/// <summary>
		/// Null until Deserialize assigns the list read from the stream.
		/// </summary>
		public List<UseItemCD> m_vctUseItem;
		public GS2U_UseItem() {
			}
		public static BaseMessage Create(System.IO.BinaryReader s) {
			GS2U_UseItem message = new GS2U_UseItem();
			message.Deserialize(s);
			return message;
			}
		public override MessageType GetId() {
			return MessageType.MSG_GS2U_UseItem;
			}
		public override int Deserialize(System.IO.BinaryReader reader) {
			long msgStartPos = reader.BaseStream.Position;
			m_vctUseItem = MessageSerializer.ReadList_UseItemCD(reader);

			return (int)(reader.BaseStream.Position - msgStartPos);
			}
		}
	}
