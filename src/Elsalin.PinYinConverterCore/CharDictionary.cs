using System;
using System.Collections.Generic;
using System.IO;


/// <summary>
/// 字典类
/// </summary>
internal class CharDictionary {
    
    /// <summary>
    /// 汉字总数
    /// </summary>
    internal int Length;
    
    /// <summary>
    /// 汉字对象个数
    /// </summary>
    internal int Count;
    
    /// <summary>
    /// 偏移量
    /// </summary>
    internal short Offset;
    
    /// <summary>
    /// 汉字对象列表
    /// </summary>
    internal List<CharUnit> CharUnitTable;
    
    /// <summary>
    /// 将词库写入到文件(Unicode顺序)
    /// </summary>
    /// <param name="bw"></param>
    internal void Serialize(BinaryWriter bw) {
        // Layout after the length prefix: Length, Count (Int32), Offset (Int16), 24 reserved
        // bytes, Count units, end mark.
        bw.Write(this.Length);
        bw.Write(this.Count);
        bw.Write(this.Offset);
        bw.Write(this.Reserved);
        // Count, not the list size, drives the loop, so Count must not exceed CharUnitTable.Count.
        for (int i = 0; i < this.Count; i++) {
            this.CharUnitTable[i].Serialize(bw);
        }
        bw.Write(this.EndMark);
    }
    
    /// <summary>
    /// 从文件中读取词库(Unicode顺序)
    /// </summary>
    /// <param name="br"></param>
    internal static CharDictionary Deserialize(BinaryReader br) {
        CharDictionary dictionary = new CharDictionary();
        // Skips the Int32 byte-length prefix that DictionaryBuilder.Write puts first; the reader
        // must start at the file's beginning.
        br.ReadInt32();
        dictionary.Length = br.ReadInt32();
        dictionary.Count = br.ReadInt32();
        dictionary.Offset = br.ReadInt16();
        br.ReadBytes(dictionary.Reserved.Length);
        dictionary.CharUnitTable = new List<CharUnit>();
        for (int i = 0; i < dictionary.Count; i++) {
            dictionary.CharUnitTable.Add(CharUnit.Deserialize(br));
        }
        // The end mark is read but not checked.
        br.ReadInt16();
        return dictionary;
    }
    
    /// <summary>
    /// 按序号访问单个汉字
    /// </summary>
    /// <param name="index"></param>
    /// <returns></returns>
    internal CharUnit GetCharUnit(int index) {
        if (index >= 0) {
            if (index < this.Count) {
                return this.CharUnitTable[index];
            }
        }
        throw new ArgumentOutOfRangeException("index", AssemblyResource.IndexOutOfRange);
    }
    
    /// <summary>
    /// 按 unicode 访问单个汉字
    /// </summary>
    /// <param name="c"></param>
    /// <returns></returns>
    internal CharUnit GetCharUnit(char c) {
        CharMatcher matcher = new CharMatcher(c);
        // Linear search; Find gives null when no unit matches, which ChineseChar turns into
        // NotSupportedException.
        return this.CharUnitTable.Find(matcher.Matches);
    }
    
    /// <summary>
    /// 预留字节，共 24 个字节
    /// </summary>
    internal readonly byte[] Reserved = new byte[24];
    
    /// <summary>
    /// 结束标记
    /// </summary>
    internal readonly short EndMark = 32767;
}
