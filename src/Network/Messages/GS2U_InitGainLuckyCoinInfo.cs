/*
 * Inbound message carrying a list of GainLuckyCoinInfo records, then a count and a time, decoded
 * when Create calls Deserialize. The list is read first, so the count and time sit after however
 * many bytes the list takes.
 */
namespace Network.Messages {
		using System;
		using System.Collections.Generic;
		using System.IO;

		public class GS2U_InitGainLuckyCoinInfo : BaseMessage {
		public const MessageType ID = (MessageType)36672;
		/// <summary>
		/// This field has no initializer, so it stays null until Deserialize assigns it.
		/// </summary>
		public List<GainLuckyCoinInfo> m_gainLuckyCoinInfoList;
		public Int32 m_count;
		public UInt64 m_time;

		public GS2U_InitGainLuckyCoinInfo() {
			}

		public static BaseMessage Create(System.IO.BinaryReader s) {
			GS2U_InitGainLuckyCoinInfo message = new GS2U_InitGainLuckyCoinInfo();
			message.Deserialize(s);
			return message;
			}

		public override MessageType GetId() {
			return MessageType.MSG_GS2U_InitGainLuckyCoinInfo;
			}

		public override int Deserialize(System.IO.BinaryReader reader) {
			long msgStartPos = reader.BaseStream.Position;

			m_gainLuckyCoinInfoList = MessageSerializer.ReadList_GainLuckyCoinInfo(reader);
			m_count = MessageSerializer.Read_Int32(reader);
			m_time = MessageSerializer.Read_UInt64(reader);


			return (int)(reader.BaseStream.Position - msgStartPos);
			}
		}
	}
