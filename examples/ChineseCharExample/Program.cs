using System;

class Program
{
	static void Main(string[] args)
	{
		foreach (char c in string.Concat(args))
		{
			try
			{
				ChineseChar chineseChar = new ChineseChar(c);
				Console.WriteLine("{0} {1} strokes:{2} homophones:{3} same strokes:{4}", c, string.Join(",", chineseChar.Pinyins),
					chineseChar.StrokeNumber, ChineseChar.GetChars(chineseChar.Pinyins[0]).Length, ChineseChar.GetChars(chineseChar.StrokeNumber).Length);
			}
			catch (NotSupportedException e)
			{
				Console.WriteLine("{0} {1}", c, e.Message);
			}
		}
	}
}
