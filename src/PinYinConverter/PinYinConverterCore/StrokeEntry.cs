/*
 * Stores one stroke-count group as a byte stroke count, a 16-bit character count, then the
 * characters.
 */
using System.IO;

class StrokeEntry
{
	internal byte StrokeCount;
	internal short CharCount;
	internal char[] Chars;
	internal static StrokeEntry Deserialize(BinaryReader reader)
	{
		StrokeEntry result = new StrokeEntry();
		result.StrokeCount = reader.ReadByte();
		result.CharCount = reader.ReadInt16();
		result.Chars = new char[result.CharCount];
		for (int i = 0; i < result.CharCount; i++)
			result.Chars[i] = reader.ReadChar();
		return result;
	}

	internal void Serialize(BinaryWriter writer)
	{
		writer.Write(StrokeCount);
		writer.Write(CharCount);
		// Writes the whole array, so Chars must hold exactly CharCount items for Deserialize to
		// read back the same number.
		writer.Write(Chars);
	}
}
