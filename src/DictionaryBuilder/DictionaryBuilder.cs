/*
 * Turns Unihan tab-separated lines into four binary dictionary files in one folder. Build gathers
 * each character's readings, sorted by code point, and its stroke count. It then derives one
 * sorted, duplicate-free pinyin list whose positions are the reading indexes the char and
 * homophone files use. Each Write method fills a dictionary object and hands its Serialize to
 * Write, which puts the byte length first.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

/// <summary>
/// Builds the four dictionaries from Unihan lines (kMandarin, kHanyuPinyin, kXHC1983, kTotalStrokes)
/// </summary>
class DictionaryBuilder
{
	static void Main(string[] args)
	{
		// args[0] is the output folder, and the Unihan lines come from standard input.
		Directory.CreateDirectory(args[0]);
		Build(Console.In, args[0]);
	}

	internal static void Build(TextReader reader, string folder)
	{
		SortedDictionary<char, List<string>> readings = new SortedDictionary<char, List<string>>();
		Dictionary<char, byte> strokes = new Dictionary<char, byte>();
		string line;
		while ((line = reader.ReadLine()) != null)
		{
			string[] fields = line.Split('\t');
			// Drops comments and other lines without three fields; a code point longer than four
			// hex digits, such as U+20000, cannot fit a 16-bit char.
			if (fields.Length != 3 || !fields[0].StartsWith("U+") || fields[0].Length > 6)
				continue;
			char c = (char)int.Parse(fields[0].Substring(2), NumberStyles.HexNumber);
			// Of "11 12" only the first count, 11, is kept.
			if (fields[1] == "kTotalStrokes")
				strokes[c] = byte.Parse(fields[2].Split(' ')[0]);
			else if (fields[1] == "kMandarin" || fields[1] == "kHanyuPinyin" || fields[1] == "kXHC1983")
				AddReadings(readings, c, fields[2]);
		}
		List<string> pinyins = new List<string>();
		foreach (List<string> list in readings.Values)
			pinyins.AddRange(list);
		// Ordinal sorting here is what lets WriteChars find each reading by an ordinal
		// BinarySearch.
		pinyins = new List<string>(new SortedSet<string>(pinyins, StringComparer.Ordinal));
		WritePinyins(folder, pinyins);
		WriteChars(folder, readings, pinyins);
		WriteHomophones(folder, readings, pinyins);
		WriteStrokes(folder, readings, strokes);
	}

	static void AddReadings(SortedDictionary<char, List<string>> readings, char c, string value)
	{
		if (!readings.ContainsKey(c))
			readings[c] = new List<string>();
		// Readings follow the first colon of each item and are comma-separated; with no colon,
		// IndexOf gives -1 and the whole item is used. A reading already added from another field
		// is skipped, so readings keep their first-seen order.
		foreach (string item in value.Split(' '))
			foreach (string reading in item.Substring(item.IndexOf(':') + 1).Split(','))
			{
				string pinyin = ToPinyin(reading);
				if (!readings[c].Contains(pinyin))
					readings[c].Add(pinyin);
			}
	}

	/// <summary>
	/// zhōng → ZHONG1, lǜ → LV4, de → DE5
	/// </summary>
	static string ToPinyin(string reading)
	{
		StringBuilder pinyin = new StringBuilder();
		char tone = '5';
		foreach (char c in reading.Normalize(NormalizationForm.FormD))
		{
			// FormD splits a toned vowel into its letter plus a combining mark, and the mark's
			// position here plus one is the tone, so zhōng's macron at 0 gives 1. In lǜ the
			// diaeresis turns the appended U into V and the grave gives 4; a reading with no mark
			// keeps 5.
			int mark = "\u0304\u0301\u030C\u0300".IndexOf(c);
			if (mark >= 0)
				tone = (char)('1' + mark);
			else if (c == '\u0308')
				pinyin[pinyin.Length - 1] = 'V';
			else if (CharUnicodeInfo.GetUnicodeCategory(c) != UnicodeCategory.NonSpacingMark)
				pinyin.Append(char.ToUpperInvariant(c));
		}
		return pinyin.Append(tone).ToString();
	}

	// Length: the chars (for PinyinDictionary the pinyins) a dictionary holds; Offset: where its entries begin in the file
	static void WritePinyins(string folder, List<string> pinyins)
	{
		PinyinDictionary dictionary = new PinyinDictionary();
		dictionary.Pinyins = new List<PinyinEntry>();
		foreach (string pinyin in pinyins)
			dictionary.Pinyins.Add(new PinyinEntry { Pinyin = pinyin });
		dictionary.Count = dictionary.Length = (short)pinyins.Count;
		dictionary.Offset = 18;
		Write(folder, "PinyinDictionary", dictionary.Serialize);
	}

	static void WriteChars(string folder, SortedDictionary<char, List<string>> readings, List<string> pinyins)
	{
		CharDictionary dictionary = new CharDictionary();
		dictionary.CharUnitTable = new List<CharUnit>();
		foreach (KeyValuePair<char, List<string>> pair in readings)
		{
			CharUnit unit = new CharUnit { Char = pair.Key, PinyinCount = (byte)pair.Value.Count };
			// The search always succeeds, since pinyins was built from these same readings.
			unit.PinyinIndexList = pair.Value.ConvertAll(pinyin => (short)pinyins.BinarySearch(pinyin, StringComparer.Ordinal)).ToArray();
			dictionary.CharUnitTable.Add(unit);
		}
		dictionary.Count = dictionary.Length = readings.Count;
		dictionary.Offset = 38;
		Write(folder, "CharDictionary", dictionary.Serialize);
	}

	static void WriteHomophones(string folder, SortedDictionary<char, List<string>> readings, List<string> pinyins)
	{
		HomophoneDictionary dictionary = new HomophoneDictionary();
		dictionary.Homophones = new List<HomophoneEntry>();
		// Entry i holds the characters that have pinyin i, in code-point order.
		foreach (string pinyin in pinyins)
		{
			List<char> chars = new List<char>();
			foreach (KeyValuePair<char, List<string>> pair in readings)
				if (pair.Value.Contains(pinyin))
					chars.Add(pair.Key);
			dictionary.Homophones.Add(new HomophoneEntry { Count = (short)chars.Count, Chars = chars.ToArray() });
			dictionary.Length += chars.Count;
		}
		dictionary.Count = (short)pinyins.Count;
		dictionary.Offset = 20;
		Write(folder, "HomophoneDictionary", dictionary.Serialize);
	}

	static void WriteStrokes(string folder, SortedDictionary<char, List<string>> readings, Dictionary<char, byte> strokes)
	{
		StrokeDictionary dictionary = new StrokeDictionary();
		dictionary.StrokeEntries = new List<StrokeEntry>();
		// Characters without readings or kTotalStrokes, or with a count above MaxStrokeNumber,
		// appear nowhere; counts with no characters get no entry.
		for (byte count = 1; count <= StrokeDictionary.MaxStrokeNumber; count++)
		{
			List<char> chars = new List<char>();
			foreach (char c in readings.Keys)
				if (strokes.TryGetValue(c, out byte stroke) && stroke == count)
					chars.Add(c);
			if (chars.Count == 0)
				continue;
			dictionary.StrokeEntries.Add(new StrokeEntry { StrokeCount = count, CharCount = (short)chars.Count, Chars = chars.ToArray() });
			dictionary.Length += chars.Count;
		}
		dictionary.Count = dictionary.StrokeEntries.Count;
		dictionary.Offset = 38;
		Write(folder, "StrokeDictionary", dictionary.Serialize);
	}

	/// <summary>
	/// Each file: the byte length of what follows (the Int32 that Deserialize skips), then the Serialize output
	/// </summary>
	static void Write(string folder, string name, Action<BinaryWriter> serialize)
	{
		// Serializing into memory first gives the length prefix before the file is written, and
		// Flush makes sure body holds everything.
		MemoryStream body = new MemoryStream();
		BinaryWriter writer = new BinaryWriter(body);
		serialize(writer);
		writer.Flush();
		using (BinaryWriter file = new BinaryWriter(File.Create(Path.Combine(folder, name))))
		{
			file.Write((int)body.Length);
			file.Write(body.ToArray());
		}
	}
}
