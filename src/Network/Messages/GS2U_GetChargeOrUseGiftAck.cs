/*
 * Decodes the server's answer to a gift claim: a success flag, then the activity type and the rule
 * id, one byte each and in that order.
 */
using System.IO;

namespace Network.Messages
{
	/// <summary>
	/// Answer to U2GS_GetChargeOrUseGift: whether rule m_ruleID of activity m_type was taken.
	/// </summary>
	public class GS2U_GetChargeOrUseGiftAck : BaseMessage
	{
		public const MessageType ID = MessageType.MSG_GS2U_GetChargeOrUseGiftAck;

		public bool m_success;
		public byte m_type;
		public byte m_ruleID;

		public GS2U_GetChargeOrUseGiftAck()
		{
		}

		public static BaseMessage Create(BinaryReader s)
		{
			GS2U_GetChargeOrUseGiftAck ret = new GS2U_GetChargeOrUseGiftAck();
			ret.Deserialize(s);
			return ret;
		}

		public override MessageType GetId() { return MessageType.MSG_GS2U_GetChargeOrUseGiftAck; }

		public override int Deserialize(BinaryReader reader)
		{
			// The stream must report its Position. The difference between the two positions gives
			// the bytes consumed, 3 here (1 + 1 + 1).
			long oriPos = reader.BaseStream.Position;

			m_success = MessageSerializer.Read_Boolean(reader);
			m_type = MessageSerializer.Read_Byte(reader);
			m_ruleID = MessageSerializer.Read_Byte(reader);

			return (int)(reader.BaseStream.Position - oriPos);
		}
	}
}
