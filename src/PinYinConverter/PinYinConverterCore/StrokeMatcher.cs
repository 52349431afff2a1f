/// <summary>
/// Wraps a stroke number as a predicate for List.Find, matching the group whose byte StrokeCount
/// equals it.
/// </summary>
class StrokeMatcher
{
	private int strokeCount;
	
	internal StrokeMatcher(int strokeCount)
	{
		this.strokeCount = strokeCount;
	}
	
	internal bool Matches(StrokeEntry entry)
	{
		return entry.StrokeCount == strokeCount;
	}
}
