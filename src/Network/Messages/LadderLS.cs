using System.IO;

namespace Network.Messages
{
	/// <summary>
	/// One ladder entry of GS2U_BattleNotes.m_lsInfo. No code reads a field of it, so it carries none.
	/// </summary>
	public class LadderLS : SerializeAble
	{
		public LadderLS()
		{
		}

		public override int Serialize(BinaryWriter writer)
		{
			return 0;
		}

		public override int Deserialize(BinaryReader reader)
		{
			return 0;
		}
	}
}
