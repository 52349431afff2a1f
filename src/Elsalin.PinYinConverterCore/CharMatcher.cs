/*
 * Holds a target character so List.Find returns the first CharUnit whose Char equals it.
 */
using System;


/// <summary>
/// Linq自定义查询算法类
/// </summary>
internal class CharMatcher {
    
    private char target;
    
    internal CharMatcher(char c) {
        this.target = c;
    }
    
    internal bool Matches(CharUnit charUnit) {
        return (charUnit.Char == this.target);
    }
}
