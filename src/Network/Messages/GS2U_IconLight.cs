/*
 * Decodes two bytes, the activity id and then whether its icon is lit. BaseMessage finds Create
 * through the ID constant.
 */
using System.IO;

namespace Network.Messages
{
	/// <summary>
	/// Lights or clears the icon of operator activity m_id (RechargeActivityPanel.OnRecv).
	/// </summary>
	public class GS2U_IconLight : BaseMessage
	{
		public const MessageType ID = MessageType.MSG_GS2U_IconLight;

		public byte m_id;
		public bool m_light;

		public GS2U_IconLight()
		{
		}

		public static BaseMessage Create(BinaryReader s)
		{
			GS2U_IconLight ret = new GS2U_IconLight();
			ret.Deserialize(s);
			return ret;
		}

		public override MessageType GetId() { return MessageType.MSG_GS2U_IconLight; }

		public override int Deserialize(BinaryReader reader)
		{
			long oriPos = reader.BaseStream.Position;

			// Field order is the wire order, so swapping these two reads would mix up the id and
			// the flag.
			m_id = MessageSerializer.Read_Byte(reader);
			m_light = MessageSerializer.Read_Boolean(reader);

			return (int)(reader.BaseStream.Position - oriPos);
		}
	}
}
