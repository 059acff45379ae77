using System;
using System.IO;

namespace Milavel.General.ComFramework.Files
{
    /// <summary>
    /// 属性情報インターフェース
    /// </summary>
    public interface IgAttributeInfo
    {
        FileAttributes Attributes { get; }
        Boolean IsArchive { get; }
        Boolean IsCompressed { get; }
        Boolean IsDevice { get; }
        Boolean IsDirectory { get; }
        Boolean IsEncrypted { get; }
        Boolean IsHidden { get; }
        Boolean IsNormal { get; }
        Boolean IsNotContentIndexed { get; }
        Boolean IsOffline { get; }
        Boolean IsReadOnly { get; }
        Boolean IsReparsePoint { get; }
        Boolean IsSparseFile { get; }
        Boolean IsSystem { get; }
        Boolean IsTemporary { get; }
    }
}
