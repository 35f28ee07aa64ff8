/*
 * Describes one dropped item as five fields: a 64-bit uid, two 16-bit values, a byte and a
 * boolean. Serialize writes them and Deserialize reads them back in that same order, and each
 * method returns the number of stream bytes it produced or consumed.
 */
using System;
using System.IO;

namespace Network.Messages
{
    public  class CopyMapDropItem : SerializeAble
    {
        public UInt64 m_itemUID;
        public UInt16 m_itemID;
        public UInt16 m_number;
        public Byte m_quality;
        public Boolean m_isBind;
        
		public CopyMapDropItem()
        { }
        
        public override int Serialize(BinaryWriter writer)
		{
			long oldpos = writer.BaseStream.Position;
			
			MessageSerializer.Write_UInt64(writer, m_itemUID);
			MessageSerializer.Write_UInt16(writer, m_itemID);
			// m_number is a UInt16, so one record can carry a count of at most 65535.
			MessageSerializer.Write_UInt16(writer, m_number);
			MessageSerializer.Write_Byte(writer, m_quality);
			MessageSerializer.Write_Boolean(writer, m_isBind);
			
			return (int)(writer.BaseStream.Position - oldpos);
		}
		
		public override int Deserialize(BinaryReader reader)
		{
			long oldpos = reader.BaseStream.Position;
			
			m_itemUID = MessageSerializer.Read_UInt64(reader);
			m_itemID = MessageSerializer.Read_UInt16(reader);
			m_number = MessageSerializer.Read_UInt16(reader);
			m_quality = MessageSerializer.Read_Byte(reader);
			m_isBind = MessageSerializer.Read_Boolean(reader);
			
			return (int)(reader.BaseStream.Position - oldpos);
		}
	}
}
