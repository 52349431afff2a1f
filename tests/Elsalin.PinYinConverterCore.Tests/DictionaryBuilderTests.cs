/*
 * Runs DictionaryBuilder.Build over a small Unihan sample into a temporary folder, reads the four
 * files back with the Deserialize methods and checks their contents; a second test round-trips a
 * stroke entry that has no characters.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Xunit;

public class DictionaryBuilderTests
{
	/// <summary>
	/// The comment and kDefinition lines are dropped, U+20000 is too long for a char, and "11 12"
	/// keeps only 11, so no entry exists for 12.
	/// </summary>
	const string Unihan = "# Unihan_Readings.txt\n"
		+ "U+4E2D\tkDefinition\tcentral; center, middle\n"
		+ "U+4E2D\tkHanyuPinyin\t10028.100:zhōng,zhòng\n"
		+ "U+4E2D\tkMandarin\tzhōng\n"
		+ "U+5417\tkXHC1983\t0780.050:mǎ 0791.110*,0791.111:ma\n"
		+ "U+7EFF\tkMandarin\tlǜ\n"
		+ "U+20000\tkMandarin\thē\n"
		+ "U+4E2D\tkTotalStrokes\t4\n"
		+ "U+5417\tkTotalStrokes\t6\n"
		+ "U+7EFF\tkTotalStrokes\t11 12\n";

	static BinaryReader Open(string folder, string name)
	{
		return new BinaryReader(new MemoryStream(File.ReadAllBytes(Path.Combine(folder, name))));
	}

	[Fact]
	public void BuildsDictionariesThatReadBack()
	{
		string folder = Directory.CreateTempSubdirectory().FullName;
		DictionaryBuilder.Build(new StringReader(Unihan), folder);
		PinyinDictionary pinyins = PinyinDictionary.Deserialize(Open(folder, "PinyinDictionary"));
		CharDictionary chars = CharDictionary.Deserialize(Open(folder, "CharDictionary"));
		HomophoneDictionary homophones = HomophoneDictionary.Deserialize(Open(folder, "HomophoneDictionary"));
		StrokeDictionary strokes = StrokeDictionary.Deserialize(Open(folder, "StrokeDictionary"));

		// Ordinal order puts LV4 first, and MA3 and MA5 both come from 吗's kXHC1983 line.
		Assert.Equal(new[] { "LV4", "MA3", "MA5", "ZHONG1", "ZHONG4" }, pinyins.Pinyins.ConvertAll(entry => entry.Pinyin));
		// Characters come out in code-point order: U+4E2D, U+5417, U+7EFF.
		Assert.Equal(new[] { '中', '吗', '绿' }, chars.CharUnitTable.ConvertAll(unit => unit.Char));
		CharUnit zhong = chars.GetCharUnit('中');
		Assert.Equal("ZHONG1", pinyins.GetPinyin(zhong.PinyinIndexList[0]).Pinyin);
		Assert.Equal("ZHONG4", pinyins.GetPinyin(zhong.PinyinIndexList[1]).Pinyin);
		Assert.Equal(new[] { '吗' }, homophones.GetHomophone(pinyins, "ma5").Chars);
		Assert.Equal(new[] { '绿' }, homophones.GetHomophone(pinyins, "LV4").Chars);
		Assert.Equal(new[] { '中' }, strokes.GetStroke(4).Chars);
		Assert.Equal(new[] { '绿' }, strokes.GetStroke(11).Chars);
		Assert.Null(strokes.GetStroke(12));
	}

	[Fact]
	public void StrokeEntryWithoutCharsReadsBack()
	{
		StrokeDictionary dictionary = new StrokeDictionary();
		dictionary.StrokeEntries = new List<StrokeEntry>
		{
			new StrokeEntry { StrokeCount = 1, CharCount = 0, Chars = new char[0] },
			new StrokeEntry { StrokeCount = 4, CharCount = 1, Chars = new[] { '中' } },
		};
		dictionary.Count = 2;
		MemoryStream stream = new MemoryStream();
		BinaryWriter writer = new BinaryWriter(stream);
		// Writes the leading Int32 that Deserialize skips, matching the layout Write produces.
		writer.Write(0);
		dictionary.Serialize(writer);
		stream.Position = 0;
		StrokeDictionary read = StrokeDictionary.Deserialize(new BinaryReader(stream));
		// An entry with zero characters reads back as an empty array.
		Assert.Empty(read.GetStroke(1).Chars);
		Assert.Equal(new[] { '中' }, read.GetStroke(4).Chars);
	}
}
