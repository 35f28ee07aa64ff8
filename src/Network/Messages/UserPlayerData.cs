/*
 * Holds one character entry carried inside a larger message: Serialize writes id, name, level,
 * camp and career, and Deserialize reads them back in that order, each returning the bytes it
 * moved as the stream position change.
 */
using System.IO;

namespace Network.Messages
{
	/// <summary>
	/// One character of GS2U_UserPlayerList: what character select shows and sends back
	/// (U2GS_SelPlayerEnterGame takes m_roleID); name, camp and career as U2GS_RequestCreatePlayer sent them.
	/// </summary>
	public class UserPlayerData : SerializeAble
	{
		public ulong m_roleID = 0;
		public string m_name = string.Empty;
		public short m_level = 0;
		public sbyte m_camp = 0;
		public sbyte m_career = 0;

		public UserPlayerData()
		{
		}

		public override int Serialize(BinaryWriter writer)
		{
			long oriPos = writer.BaseStream.Position;

			MessageSerializer.Write_UInt64(writer, m_roleID);
			MessageSerializer.Write_String(writer, m_name);
			MessageSerializer.Write_Int16(writer, m_level);
			MessageSerializer.Write_SByte(writer, m_camp);
			MessageSerializer.Write_SByte(writer, m_career);

			return (int)(writer.BaseStream.Position - oriPos);
		}

		/// <summary>
		/// Reads must match Serialize's order and types exactly; a mismatch shifts every later
		/// field and leaves the reader misplaced for whatever follows in the enclosing message.
		/// </summary>
		public override int Deserialize(BinaryReader reader)
		{
			long oriPos = reader.BaseStream.Position;

			m_roleID = MessageSerializer.Read_UInt64(reader);
			m_name = MessageSerializer.Read_String(reader);
			m_level = MessageSerializer.Read_Int16(reader);
			m_camp = MessageSerializer.Read_SByte(reader);
			m_career = MessageSerializer.Read_SByte(reader);

			return (int)(reader.BaseStream.Position - oriPos);
		}
	}
}
