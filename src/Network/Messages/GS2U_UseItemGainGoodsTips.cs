/*
 * Inbound message carrying a list of UseItemGainGoodsTips entries, decoded through
 * MessageSerializer when Create calls Deserialize.
 */
namespace Network.Messages {
		using System.Collections.Generic;
		using System.IO;
		public class GS2U_UseItemGainGoodsTips : BaseMessage {
		public const MessageType ID = (MessageType)28109;
		/// <summary>
		/// This field has no initializer, so it is null until Deserialize assigns it.
		/// </summary>
		public List<UseItemGainGoodsTips> m_listTips;
		public GS2U_UseItemGainGoodsTips() {
			}
		public static BaseMessage Create(System.IO.BinaryReader s) {
			GS2U_UseItemGainGoodsTips message = new GS2U_UseItemGainGoodsTips();
			message.Deserialize(s);
			return message;
			}
		public override MessageType GetId() {
			return MessageType.MSG_GS2U_UseItemGainGoodsTips;
			}
		public override int Deserialize(System.IO.BinaryReader reader) {
			long msgStartPos = reader.BaseStream.Position;
			m_listTips = MessageSerializer.ReadList_UseItemGainGoodsTips(reader);

			// Gives the bytes consumed by the whole list, measured from the stream position.
			return (int)(reader.BaseStream.Position - msgStartPos);
			}
		}
	}
