namespace Milavel.Solution.Project.Common.Entity.Datas
{
    /// <summary>
    /// <b>【Project.Common UI層基底】 フォルダ種別(EcFolderType)</b>
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]//20200416 標準ライブラリクラスのImplementsに必要
    public enum EcFolderType : int
    {
        /// <summary>
        /// なし
        /// </summary>
        UNDEFINE = 0,
        /// <summary>
        /// 元
        /// </summary>
        ORIGINAL,
        /// <summary>
        /// HDRviewer保存
        /// </summary>
        VIEWER_SAVED
    }
}
