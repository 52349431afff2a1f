/*
 * Checks that GetPinyin on an empty pinyin list throws ArgumentOutOfRangeException carrying the
 * resource's message text.
 */
using System;
using System.Collections.Generic;
using Xunit;

public class DictionaryTests
{
	[Fact]
	public void BadIndexThrowsWithTheResourceMessage()
	{
		PinyinDictionary dictionary = new PinyinDictionary();
		dictionary.Pinyins = new List<PinyinEntry>();
		ArgumentOutOfRangeException e = Assert.Throws<ArgumentOutOfRangeException>(() => dictionary.GetPinyin(0));
		Assert.Contains("The index is out of range.", e.Message);
	}
}
