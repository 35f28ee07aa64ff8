/*
 * Mail summary record holding an id, title, read time, send time, attachment flag and sender name.
 * Serialize and Deserialize walk the fields in the same order and return the byte count from the
 * stream position.
 */
namespace Network.Messages {
		using System;
		using System.IO;

		public class MailInfo : SerializeAble {
		public UInt64 m_mailID;
		public string m_mailTitle = string.Empty;
		public UInt64 m_mailReadTime;
		public UInt64 m_mailSendTime;
		public bool m_ishaveAttach;
		public string m_senderName = string.Empty;

		public override int Serialize(System.IO.BinaryWriter writer) {
			long msgStartPos = writer.BaseStream.Position;
			MessageSerializer.Write_UInt64(writer, m_mailID);
			// The title is a string placed between the id and the two times, so the offsets of the
			// times depend on the length of the title.
			MessageSerializer.Write_String(writer, m_mailTitle);
			MessageSerializer.Write_UInt64(writer, m_mailReadTime);
			MessageSerializer.Write_UInt64(writer, m_mailSendTime);
			MessageSerializer.Write_Boolean(writer, m_ishaveAttach);
			MessageSerializer.Write_String(writer, m_senderName);

			return (int)(writer.BaseStream.Position - msgStartPos);
			}

		public override int Deserialize(System.IO.BinaryReader reader) {
			long msgStartPos = reader.BaseStream.Position;
			m_mailID = MessageSerializer.Read_UInt64(reader);
			m_mailTitle = MessageSerializer.Read_String(reader);
			m_mailReadTime = MessageSerializer.Read_UInt64(reader);
			m_mailSendTime = MessageSerializer.Read_UInt64(reader);
			m_ishaveAttach = MessageSerializer.Read_Boolean(reader);
			// Read last, mirroring Serialize; both methods must keep this order in step.
			m_senderName = MessageSerializer.Read_String(reader);

			return (int)(reader.BaseStream.Position - msgStartPos);
			}
		}
	}
