/*
 * Holds the list of pinyin syllables, stored as a header, fixed-width entries and a trailing end
 * mark. String lookups go through PinyinMatcher, so they ignore case. A position found here is
 * also the index used into HomophoneDictionary.
 */
using System;
using System.IO;
using System.Collections.Generic;

class PinyinDictionary
{
	internal short Length;
	internal short Count;
	internal readonly short EndMark = 0x7fff;
	internal short Offset;
	internal readonly byte[] Reserved = new byte[8];
	internal List<PinyinEntry> Pinyins;
	internal void Serialize(BinaryWriter writer)
	{
		writer.Write(Length);
		writer.Write(Count);
		writer.Write(Offset);
		writer.Write(Reserved);
		for (int i = 0; i < Count; i++)
		{
			Pinyins[i].Serialize(writer);
		}
		writer.Write(EndMark);
	}

	internal static PinyinDictionary Deserialize(BinaryReader reader)
	{
		PinyinDictionary result = new PinyinDictionary();
		// Skips a 32-bit value that comes before the 16-bit Length.
		reader.ReadInt32();
		result.Length = reader.ReadInt16();
		result.Count = reader.ReadInt16();
		result.Offset = reader.ReadInt16();
		reader.ReadBytes(result.Reserved.Length);
		result.Pinyins = new List<PinyinEntry>();
		for (int i = 0; i < result.Count; i++)
		{
			result.Pinyins.Add(PinyinEntry.Deserialize(reader));
		}
		
		// Reads the end mark without checking it.
		reader.ReadInt16();
		return result;
	}
	
	internal int GetPinyinIndex(string pinyin)
	{
		PinyinMatcher matcher = new PinyinMatcher(pinyin);
		// Returns -1 when no entry matches; if there are duplicates, the first match wins.
		return Pinyins.FindIndex(matcher.Matches);
	}
	
	internal PinyinEntry GetPinyin(string pinyin)
	{
		PinyinMatcher matcher = new PinyinMatcher(pinyin);
		// Returns null when no entry matches.
		return Pinyins.Find(matcher.Matches);
	}
	
	internal PinyinEntry GetPinyin(int index)
	{
		if (index < 0 || index >= Count)
			throw new ArgumentOutOfRangeException("index", AssemblyResource.IndexOutOfRange);
		return Pinyins[index];
	}
}
