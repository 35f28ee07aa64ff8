using System.IO;

namespace Network.Messages
{
	/// <summary>
	/// One entry of GS2U_BattleNotes.m_selfInfo. No code reads a field of it, so it carries none.
	/// </summary>
	public class LadderMatchInfo : SerializeAble
	{
		public LadderMatchInfo()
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
