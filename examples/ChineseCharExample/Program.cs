/*
 * For each character of the joined arguments, prints its readings, stroke count, and how many
 * characters share its first reading and its stroke count; an unsupported character prints the
 * exception message and the loop moves on.
 */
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
				string[] pinyins = chineseChar.Pinyins;
				short strokeNumber = chineseChar.StrokeNumber;
				Console.WriteLine("{0} {1} strokes:{2} homophones:{3} same strokes:{4}", c, string.Join(",", pinyins),
					strokeNumber, ChineseChar.GetChars(pinyins[0]).Length, ChineseChar.GetChars(strokeNumber).Length);
			}
			catch (NotSupportedException e)
			{
				Console.WriteLine("{0} {1}", c, e.Message);
			}
		}
	}
}
