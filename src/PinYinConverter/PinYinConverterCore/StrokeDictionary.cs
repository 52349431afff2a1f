/*
 * Groups characters by stroke count and reads or writes them as a header, the groups in order and
 * a trailing end mark. In this layout Count is 32-bit and the reserved block is 24 bytes.
 * GetStrokeByIndex finds a group by its list position, while GetStroke searches by stroke number
 * through StrokeMatcher.
 */
using System;
using System.IO;
using System.Collections.Generic;

class StrokeDictionary
{
	internal const short MaxStrokeNumber = 48;
	internal int Length;
	internal int Count;
	internal readonly byte[] Reserved = new byte[24];
	internal readonly short EndMark = 0x7fff;
	internal short Offset;
	internal List<StrokeEntry> StrokeEntries;
	internal void Serialize(BinaryWriter writer)
	{
		writer.Write(Length);
		writer.Write(Count);
		writer.Write(Offset);
		writer.Write(Reserved);
		for (int i = 0; i < Count; i++)
		{
			StrokeEntries[i].Serialize(writer);
		}
		writer.Write(EndMark);
	}

	internal static StrokeDictionary Deserialize(BinaryReader reader)
	{
		StrokeDictionary result = new StrokeDictionary();
		// Skips a 32-bit value that comes before Length.
		reader.ReadInt32();
		result.Length = reader.ReadInt32();
		result.Count = reader.ReadInt32();
		result.Offset = reader.ReadInt16();
		reader.ReadBytes(result.Reserved.Length);
		result.StrokeEntries = new List<StrokeEntry>();
		for (int i = 0; i < result.Count; i++)
		{
			result.StrokeEntries.Add(StrokeEntry.Deserialize(reader));
		}
		
		// Reads the end mark without checking it.
		reader.ReadInt16();
		return result;
	}
	
	internal StrokeEntry GetStrokeByIndex(int index)
	{
		if (index < 0 || index >= Count)
			throw new ArgumentOutOfRangeException("index", AssemblyResource.IndexOutOfRange);
		return StrokeEntries[index];
	}
	
	internal StrokeEntry GetStroke(int strokeNum)
	{
		// Only 1 through 48 are accepted, so 0 or 49 throws before any search.
		if (strokeNum <= 0 || strokeNum > MaxStrokeNumber)
			throw new ArgumentOutOfRangeException("strokeNum");
		StrokeMatcher matcher = new StrokeMatcher(strokeNum);
		// Returns the first group with that stroke count, or null if none is stored.
		return StrokeEntries.Find(matcher.Matches);
	}
}
