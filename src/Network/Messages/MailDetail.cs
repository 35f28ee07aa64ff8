/*
 * Full mail record holding two ids, sender name, title, content, a lock flag, a remaining-day
 * count, and lists of MailItem and MailCoin attachments. Serialize and Deserialize share one wire
 * order, and that order differs from the order in which the fields are declared.
 */
namespace Network.Messages {
		using System;
		using System.Collections.Generic;
		using System.IO;

		public class MailDetail : SerializeAble {
		public UInt64 m_mailID;
		public UInt64 m_sendRoleID;
		/// <summary>
		/// The three strings start empty, so they are not null on a freshly built record.
		/// </summary>
		public string m_sendPlayerName = string.Empty;
		public string m_mailTitle = string.Empty;
		public string m_mailContent = string.Empty;
		public bool m_isLocked;
		public byte m_remainDay;
		/// <summary>
		/// The attachment lists have no initializer and stay null until they are deserialized or
		/// set.
		/// </summary>
		public List<MailItem> m_itemList;
		public List<MailCoin> m_coinList;

		public override int Serialize(System.IO.BinaryWriter writer) {
			long msgStartPos = writer.BaseStream.Position;
			MessageSerializer.Write_UInt64(writer, m_mailID);
			MessageSerializer.Write_UInt64(writer, m_sendRoleID);
			// The lock flag and the remaining-day byte go on the wire before the three strings,
			// even though they are declared after them. Deserialize reads them in this same
			// position, so both methods must change together.
			MessageSerializer.Write_Boolean(writer, m_isLocked);
			MessageSerializer.Write_Byte(writer, m_remainDay);
			MessageSerializer.Write_String(writer, m_sendPlayerName);
			MessageSerializer.Write_String(writer, m_mailTitle);
			MessageSerializer.Write_String(writer, m_mailContent);
			MessageSerializer.WriteList_MailItem(writer, m_itemList);
			MessageSerializer.WriteList_MailCoin(writer, m_coinList);

			return (int)(writer.BaseStream.Position - msgStartPos);
			}

		public override int Deserialize(System.IO.BinaryReader reader) {
			long msgStartPos = reader.BaseStream.Position;
			m_mailID = MessageSerializer.Read_UInt64(reader);
			m_sendRoleID = MessageSerializer.Read_UInt64(reader);
			m_isLocked = MessageSerializer.Read_Boolean(reader);
			m_remainDay = MessageSerializer.Read_Byte(reader);
			m_sendPlayerName = MessageSerializer.Read_String(reader);
			m_mailTitle = MessageSerializer.Read_String(reader);
			m_mailContent = MessageSerializer.Read_String(reader);
			m_itemList = MessageSerializer.ReadList_MailItem(reader);
			m_coinList = MessageSerializer.ReadList_MailCoin(reader);

			return (int)(reader.BaseStream.Position - msgStartPos);
			}
		}
	}
