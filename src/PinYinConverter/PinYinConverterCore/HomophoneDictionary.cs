/*
 * Holds homophone entries that are read from and written to a binary stream. The layout is a
 * header (length, count, offset, reserved bytes), then the entries in order, then a trailing end
 * mark. A homophone is found either by its position or by a pinyin string, which PinyinDictionary
 * turns into a position, so both lists are taken to share one order.
 */
using System;
using System.IO;
using System.Collections.Generic;

class HomophoneDictionary
{
	internal int Length;
	internal readonly short EndMark = 0x7fff;
	internal short Offset;
	internal short Count;
	internal readonly byte[] Reserved = new byte[8];
	internal List<HomophoneEntry> Homophones;
	internal void Serialize(BinaryWriter writer)
	{
		writer.Write(Length);
		writer.Write(Count);
		writer.Write(Offset);
		writer.Write(Reserved);
		for (int i = 0; i < Count; i++)
		{
			Homophones[i].Serialize(writer);
		}
		writer.Write(EndMark);
	}

	internal static HomophoneDictionary Deserialize(BinaryReader reader)
	{
		HomophoneDictionary result = new HomophoneDictionary();
		// Skips a 32-bit value that comes before Length in the stream.
		reader.ReadInt32();
		result.Length = reader.ReadInt32();
		result.Count = reader.ReadInt16();
		result.Offset = reader.ReadInt16();
		reader.ReadBytes(result.Reserved.Length);
		result.Homophones = new List<HomophoneEntry>();
		for (int i = 0; i < result.Count; i++)
		{
			result.Homophones.Add(HomophoneEntry.Deserialize(reader));
		}
		
		// Consumes the trailing end mark without checking its value.
		reader.ReadInt16();
		return result;
	}
	
	internal HomophoneEntry GetHomophone(int index)
	{
		if (index < 0 || index >= Count)
			throw new ArgumentOutOfRangeException("index", AssemblyResource.IndexOutOfRange);
		return Homophones[index];
	}
	
	internal HomophoneEntry GetHomophone(PinyinDictionary pinyinDictionary, string pinyin)
	{
		// An unknown pinyin gives -1 from FindIndex, which GetHomophone(int) rejects with
		// ArgumentOutOfRangeException.
		int index = pinyinDictionary.GetPinyinIndex(pinyin);
		return GetHomophone(index);
	}
}
