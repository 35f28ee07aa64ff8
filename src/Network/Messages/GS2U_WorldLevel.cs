/*
 * Decodes a single four-byte little-endian Int32 world level, through the Create that
 * BaseMessage's table maps from ID.
 */
using System.IO;

namespace Network.Messages
{
	/// <summary>
	/// The server's world level (WelfareManager keeps it in LPersistentData.worldLevel).
	/// </summary>
	public class GS2U_WorldLevel : BaseMessage
	{
		/// <summary>
		/// Renaming or removing this constant or Create drops the message from that table, and
		/// BaseMessage.Create then returns null for its id.
		/// </summary>
		public const MessageType ID = MessageType.MSG_GS2U_WorldLevel;

		public int m_worldLevel;

		public GS2U_WorldLevel()
		{
		}

		public static BaseMessage Create(BinaryReader s)
		{
			GS2U_WorldLevel ret = new GS2U_WorldLevel();
			ret.Deserialize(s);
			return ret;
		}

		public override MessageType GetId() { return MessageType.MSG_GS2U_WorldLevel; }

		public override int Deserialize(BinaryReader reader)
		{
			long oriPos = reader.BaseStream.Position;

			m_worldLevel = MessageSerializer.Read_Int32(reader);

			return (int)(reader.BaseStream.Position - oriPos);
		}
	}
}
