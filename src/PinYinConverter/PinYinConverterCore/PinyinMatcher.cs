/// <summary>
/// Wraps a pinyin string as a predicate for List searches, comparing without regard to case under
/// the current culture, so "Ni" matches "ni".
/// </summary>
class PinyinMatcher
{
	private string pinyin;
	
	internal PinyinMatcher(string pinyin)
	{
		this.pinyin = pinyin;
	}
	
	internal bool Matches(PinyinEntry entry)
	{
		return 0 == string.Compare(entry.Pinyin, pinyin, true, System.Globalization.CultureInfo.CurrentCulture);
	}
}
