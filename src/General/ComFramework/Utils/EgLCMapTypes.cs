/*
 * Bit flags over uint in which every member is a distinct single bit, so members combine with OR:
 * UpperCase | Katakana gives 0x00200200. No member is zero, so a default value matches no named
 * member.
 */
namespace Milavel.General.ComFramework.Utils
{
  using System;

  [Flags]
  public enum EgLCMapTypes : uint
  {
    LowerCase = 0x00000100,
    UpperCase = 0x00000200,
    ByteRev = 0x00000800,
    Hiragana = 0x00100000,
    Katakana = 0x00200000,
    Half = 0x00400000,
    Wide = 0x00800000,
    LinguisticCasing = 0x01000000,
    Simplified_Chinese = 0x02000000,
    TraditionalChinese = 0x04000000,
    IgnoreCase = 0x00000001,
    IgnoreNonspace = 0x00000002,
    IgnoreSymbols = 0x00000004,
    IgnoreKanaType = 0x00010000,
    IgnoreWidth = 0x00020000,
    StringSort = 0x00001000,
  }
}
