using System.IO;

namespace Network.Messages
{
	/// <summary>
	/// A record carried inside messages. Each writes its fields in a fixed order and reads them back
	/// in the same order; both return the bytes they took.
	/// </summary>
	public abstract class SerializeAble
	{
		public abstract int Serialize(BinaryWriter writer);

		public abstract int Deserialize(BinaryReader reader);
	}
}
