/*
 * Inbound message that Create decodes from a binary stream: Deserialize reads the item id as an
 * unsigned 16-bit value and then the quota number as a signed 32-bit value, in that fixed order.
 */
namespace Network.Messages {
		using System.IO;

		public class GS2U_BuyItemQuotaNumber : BaseMessage {
		public const MessageType ID = (MessageType)56276;
		public ushort m_itemid;
		public int m_quotaNumber;

		public GS2U_BuyItemQuotaNumber() {
			}

		/// <summary>
		/// Builds an empty message, fills it from the reader and returns it as a BaseMessage. The
		/// byte count that Deserialize returns is dropped here.
		/// </summary>
		public static BaseMessage Create(System.IO.BinaryReader s) {
			GS2U_BuyItemQuotaNumber message = new GS2U_BuyItemQuotaNumber();
			message.Deserialize(s);
			return message;
			}

		public override MessageType GetId() {
			return MessageType.MSG_GS2U_BuyItemQuotaNumber;
			}

		public override int Deserialize(System.IO.BinaryReader reader) {
			long msgStartPos = reader.BaseStream.Position;

			m_itemid = MessageSerializer.Read_UInt16(reader);
			m_quotaNumber = MessageSerializer.Read_Int32(reader);


			return (int)(reader.BaseStream.Position - msgStartPos);
			}
		}
	}
