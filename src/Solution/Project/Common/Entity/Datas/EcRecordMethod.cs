namespace Milavel.Solution.Project.Common.Entity.Datas
{
    /// <summary>
    /// <b>ドライブレコーダ単体エンティティ)</b>
    /// <para>記録方式区分(EcRecordMethod))</para>
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]//20200416 標準ライブラリクラスのImplementsに必要
    public enum EcRecordMethod : byte
    {
        /// <summary>
        /// 通常運転(N)
        /// </summary>
        Normal = (byte)'N',
        /// <summary>
        /// タイムラプス(T)
        /// </summary>
        TimeLapse = (byte)'T',
    }
}
