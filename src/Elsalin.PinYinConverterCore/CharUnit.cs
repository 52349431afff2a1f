using System;
using System.IO;


/// <summary>
/// 汉字类
/// </summary>
internal class CharUnit {
    
    /// <summary>
    /// unicode
    /// </summary>
    internal char Char;
    
    /// <summary>
    /// 预留类别
    /// </summary>
    internal byte Category;
    
    /// <summary>
    /// 该汉字发音个数
    /// </summary>
    internal byte PinyinCount;
    
    /// <summary>
    /// 汉字拼音列表
    /// </summary>
    internal short[] PinyinIndexList;
    
    /// <summary>
    /// 从文件中读取汉字
    /// </summary>
    /// <param name="br"></param>
    internal static CharUnit Deserialize(BinaryReader br) {
        // A unit has variable length: the char in the reader's encoding, two bytes, then
        // PinyinCount Int16 indexes.
        CharUnit charUnit = new CharUnit();
        charUnit.Char = br.ReadChar();
        charUnit.Category = br.ReadByte();
        charUnit.PinyinCount = br.ReadByte();
        // PinyinCount alone sizes the index list.
        charUnit.PinyinIndexList = new short[charUnit.PinyinCount];
        for (int i = 0; i < charUnit.PinyinCount; i++) {
            charUnit.PinyinIndexList[i] = br.ReadInt16();
        }
        return charUnit;
    }
    
    /// <summary>
    /// 将每个汉字写入到文件
    /// </summary>
    /// <param name="bw"></param>
    internal void Serialize(BinaryWriter bw) {
        bw.Write(this.Char);
        bw.Write(this.Category);
        // The builder leaves Category at 0.
        bw.Write(this.PinyinCount);
        for (int i = 0; i < this.PinyinCount; i++) {
            // PinyinIndexList must hold at least PinyinCount entries.
            bw.Write(this.PinyinIndexList[i]);
        }
    }
}
