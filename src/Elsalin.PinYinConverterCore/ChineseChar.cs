/*
 * Answers reading and stroke queries for single characters. The static constructor loads four
 * dictionaries once from embedded resources, under the same names DictionaryBuilder gives its
 * files. An instance keeps the character's unit from the char dictionary. Its properties resolve
 * the stored pinyin indexes and scan the stroke entries, while the static GetChars overloads
 * search by reading or by stroke count.
 */
using System;
using System.IO;
using System.Reflection;

public class ChineseChar
{
	private static CharDictionary charDictionary;
	private static PinyinDictionary pinyinDictionary;
	private static HomophoneDictionary homophoneDictionary;
	private static StrokeDictionary strokeDictionary;
	private CharUnit charUnit;

	static ChineseChar()
	{
		Assembly assembly = typeof(ChineseChar).Assembly;
		charDictionary = CharDictionary.Deserialize(new BinaryReader(assembly.GetManifestResourceStream("CharDictionary")));
		pinyinDictionary = PinyinDictionary.Deserialize(new BinaryReader(assembly.GetManifestResourceStream("PinyinDictionary")));
		homophoneDictionary = HomophoneDictionary.Deserialize(new BinaryReader(assembly.GetManifestResourceStream("HomophoneDictionary")));
		strokeDictionary = StrokeDictionary.Deserialize(new BinaryReader(assembly.GetManifestResourceStream("StrokeDictionary")));
	}

	public ChineseChar(char ch)
	{
		charUnit = charDictionary.GetCharUnit(ch);
		if (charUnit == null)
			throw new NotSupportedException(AssemblyResource.CharacterNotSupported);
	}

	public char ChineseCharacter
	{
		get { return charUnit.Char; }
	}

	public string[] Pinyins
	{
		get
		{
			string[] pinyins = new string[charUnit.PinyinCount];
			for (int i = 0; i < pinyins.Length; i++)
				pinyins[i] = pinyinDictionary.GetPinyin(charUnit.PinyinIndexList[i]).Pinyin;
			return pinyins;
		}
	}

	public short StrokeNumber
	{
		get
		{
			// This is a linear scan over every stroke entry, and -1 means no entry lists the
			// character.
			for (int i = 0; i < strokeDictionary.Count; i++)
			{
				StrokeEntry entry = strokeDictionary.GetStrokeByIndex(i);
				if (Array.IndexOf(entry.Chars, charUnit.Char) >= 0)
					return entry.StrokeCount;
			}
			return -1;
		}
	}

	public static char[] GetChars(string pinyin)
	{
		return homophoneDictionary.GetHomophone(pinyinDictionary, pinyin).Chars;
	}

	public static char[] GetChars(short strokeNumber)
	{
		StrokeEntry entry = strokeDictionary.GetStroke(strokeNumber);
		// A count with no entry gives an empty array rather than null.
		return entry == null ? new char[0] : entry.Chars;
	}
}
