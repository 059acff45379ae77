namespace Milavel.Solution.Project.Common.Entity.Datas
{
    /// <summary>
    /// <b>【Project.Common UI層基底】 機種区分(EcDataModel)</b>
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]//20200416 標準ライブラリクラスのImplementsに必要
    public enum EcDataModel : int
    {
        /// <summary>
        /// 未定義
        /// </summary>
        UNDEFINE = 0,
        /// <summary>
        /// HDR351・352
        /// </summary>
        HDR352 = 1,
        /// <summary>
        /// HDR352後期タイプ
        /// </summary>
        HDR352_AFTER = 2,
        /// <summary>
        /// ○951○953、HDR952・954
        /// </summary>
        HDR951 = 3,
        /// <summary>
        /// HDR852
        /// </summary>
        HDR852 = 4,
        /// <summary>
        /// HDR103_203
        /// </summary>
        HDR103_203 = 5,
        /// <summary>
        /// HDR204
        /// </summary>
        HDR204 = 6,
        /// <summary>
        /// HDR963
        /// </summary>
        HDR963 = 7,
        /// <summary>
        /// HDR953
        /// </summary>
        HDR953 = 8,
        /// <summary>
        /// HDR361
        /// </summary>
        HDR361 = 9,
        /// <summary>
        /// HDR362
        /// </summary>
        HDR362 = 10,
        /// <summary>
        /// HDR301
        /// </summary>
        HDR301_701 = 11,
    }

}
