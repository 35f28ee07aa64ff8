/*
 * Inbound shop message holding two unsigned 32-bit values (level phase and residue time), a list
 * of MysteriousShopItem entries, then a signed 32-bit value. Create builds the instance and
 * Deserialize reads these in that order.
 */
namespace Network.Messages {
		using System;
		using System.Collections.Generic;
		using System.IO;

		public class GS2U_MysteriousShop : BaseMessage {
		public const MessageType ID = (MessageType)60944;
		public uint m_lvlPhase;
		public uint m_residueTime;
		public List<MysteriousShopItem> m_items;
		public Int32 m_freshMSShopDaimond;

		public GS2U_MysteriousShop() {
			}

		public static BaseMessage Create(System.IO.BinaryReader s) {
			GS2U_MysteriousShop message = new GS2U_MysteriousShop();
			message.Deserialize(s);
			return message;
			}

		public override MessageType GetId() {
			return MessageType.MSG_GS2U_MysteriousShop;
			}

		public override int Deserialize(System.IO.BinaryReader reader) {
			long msgStartPos = reader.BaseStream.Position;

			m_lvlPhase = MessageSerializer.Read_UInt32(reader);
			m_residueTime = MessageSerializer.Read_UInt32(reader);
			// The list sits between fixed fields, so the offset of the final 32-bit value depends
			// on how many bytes the list occupies.
			m_items = MessageSerializer.ReadList_MysteriousShopItem(reader);
			m_freshMSShopDaimond = MessageSerializer.Read_Int32(reader);


			return (int)(reader.BaseStream.Position - msgStartPos);
			}
		}
	}
