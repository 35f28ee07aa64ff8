/*
 * Builds the body of the login request to the login server: Serialize writes platform identity, a
 * timestamp and sign, device identifiers, an extra parameter and four version numbers, then
 * returns the byte count. SocketClient.Pack adds the length and GetId's value in front, so the
 * body carries neither.
 */
using System.IO;

namespace Network.Messages
{
	/// <summary>
	/// Account login to the login server (LS). Fields go in the order LoginFunc fills them.
	/// </summary>
	public class U2LS_Login_Normal : BaseMessage
	{
		/// <summary>
		/// NetMessageReg.Bind reads this public static const by reflection to key handlers, so it
		/// must stay a const named ID and agree with GetId.
		/// </summary>
		public const MessageType ID = MessageType.MSG_U2LS_Login_Normal;

		public string m_platformAccount = string.Empty;
		public string m_platformName = string.Empty;
		public string m_platformNickName = string.Empty;
		public long m_time = 0;
		public string m_sign = string.Empty;
		public string m_deviceId = string.Empty;
		public string m_imei = string.Empty;
		public string m_idfa = string.Empty;
		public string m_mac = string.Empty;
		public string m_extParam = string.Empty;
		public int m_versionRes = 0;
		public int m_versionExe = 0;
		public int m_versionGame = 0;
		public int m_versionPro = 0;

		public U2LS_Login_Normal()
		{
		}

		public override MessageType GetId() { return MessageType.MSG_U2LS_Login_Normal; }

		public override int Serialize(BinaryWriter writer)
		{
			// The count is the change in the stream's Position, so the stream must report its
			// position, as the MemoryStream in Pack does.
			long oriPos = writer.BaseStream.Position;

			// This order is the wire order; the reader takes fields back in sequence, so moving or
			// inserting one shifts every later field.
			MessageSerializer.Write_String(writer, m_platformAccount);
			MessageSerializer.Write_String(writer, m_platformName);
			MessageSerializer.Write_String(writer, m_platformNickName);
			MessageSerializer.Write_Int64(writer, m_time);
			MessageSerializer.Write_String(writer, m_sign);
			MessageSerializer.Write_String(writer, m_deviceId);
			MessageSerializer.Write_String(writer, m_imei);
			MessageSerializer.Write_String(writer, m_idfa);
			MessageSerializer.Write_String(writer, m_mac);
			MessageSerializer.Write_String(writer, m_extParam);
			MessageSerializer.Write_Int32(writer, m_versionRes);
			MessageSerializer.Write_Int32(writer, m_versionExe);
			MessageSerializer.Write_Int32(writer, m_versionGame);
			MessageSerializer.Write_Int32(writer, m_versionPro);

			return (int)(writer.BaseStream.Position - oriPos);
		}
	}
}
