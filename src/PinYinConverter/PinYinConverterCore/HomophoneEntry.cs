/*
 * Reads and writes one homophone group as a 16-bit count followed by that many characters.
 */
using System.IO;

class HomophoneEntry
{
	internal short Count;
	internal char[] Chars;
	internal static HomophoneEntry Deserialize(BinaryReader reader)
	{
		HomophoneEntry result = new HomophoneEntry();
		result.Count = reader.ReadInt16();
		result.Chars = new char[result.Count];
		for (int i = 0; i < result.Count; i++)
			result.Chars[i] = reader.ReadChar();
		return result;
	}

	internal void Serialize(BinaryWriter writer)
	{
		writer.Write(Count);
		for (int i = 0; i < Count; i++)
			writer.Write(Chars[i]);
	}
}
