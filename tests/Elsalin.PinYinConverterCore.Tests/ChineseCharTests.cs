/*
 * Checks ChineseChar against the embedded dictionaries: 中 reads ZHONG1 then ZHONG4 and has 4
 * strokes, and lowercase pinyin finds it. An unknown reading or a stroke count of 0 throws
 * ArgumentOutOfRangeException, and 'A' is refused.
 */
using System;
using Xunit;

public class ChineseCharTests
{
	[Fact]
	public void AnswersPinyinsAndHomophones()
	{
		Assert.Equal(new[] { "ZHONG1", "ZHONG4" }, new ChineseChar('中').Pinyins);
		Assert.Contains('中', ChineseChar.GetChars("zhong1"));
		Assert.Throws<ArgumentOutOfRangeException>(() => ChineseChar.GetChars("xyz1"));
	}

	[Fact]
	public void RefusesCharacterItDoesNotHold()
	{
		NotSupportedException e = Assert.Throws<NotSupportedException>(() => new ChineseChar('A'));
		Assert.Equal("The character is not supported.", e.Message);
	}

	[Fact]
	public void AnswersStrokes()
	{
		Assert.Equal(4, new ChineseChar('中').StrokeNumber);
		Assert.Contains('中', ChineseChar.GetChars((short)4));
		Assert.Throws<ArgumentOutOfRangeException>(() => ChineseChar.GetChars((short)0));
	}
}
