/*
 * Stores one pinyin syllable in a fixed 7-byte ASCII field, padded with zero bytes.
 */
using System;
using System.IO;

class PinyinEntry
{
	internal string Pinyin;
	internal static PinyinEntry Deserialize(BinaryReader reader)
	{
		PinyinEntry result = new PinyinEntry();
		byte[] s = reader.ReadBytes(7);
		result.Pinyin = System.Text.Encoding.ASCII.GetString(s, 0, 7);
		// Strips the zero padding, so "ni" stored as n, i and five zero bytes reads back as "ni".
		result.Pinyin = result.Pinyin.TrimEnd(new char[] {'\0'});
		return result;
	}
	
	internal void Serialize(BinaryWriter writer)
	{
		// The buffer starts zero-filled, which supplies the padding for syllables shorter than
		// seven letters.
		byte[] s = new byte[7];
		System.Text.Encoding.ASCII.GetBytes(Pinyin, 0, Pinyin.Length, s, 0);
		writer.Write(s);
	}
}
