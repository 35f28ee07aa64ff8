/*
 * Outbound purchase request that writes level phase, buy number and unique id as unsigned 32-bit
 * values, then the item id as an unsigned 16-bit value, in that order.
 */
namespace Network.Messages {
		using System.IO;

		public class U2GS_BuyMysteriousShopItem : BaseMessage {
		public const MessageType ID = (MessageType)65471;
		public uint m_lvlPhase;
		public uint m_buynumber;
		/// <summary>
		/// Has the same name and type as MysteriousShopItem.m_only_id.
		/// </summary>
		public uint m_only_id;
		public ushort m_itemid;

		public U2GS_BuyMysteriousShopItem() {
			}

		public override MessageType GetId() {
			return MessageType.MSG_U2GS_BuyMysteriousShopItem;
			}

		public override int Serialize(System.IO.BinaryWriter writer) {
			long msgStartPos = writer.BaseStream.Position;
			MessageSerializer.Write_UInt32(writer, m_lvlPhase);
			MessageSerializer.Write_UInt32(writer, m_buynumber);
			MessageSerializer.Write_UInt32(writer, m_only_id);
			MessageSerializer.Write_UInt16(writer, m_itemid);

			return (int)(writer.BaseStream.Position - msgStartPos);
			}
		}
	}
