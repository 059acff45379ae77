namespace Milavel.Solution.Project.Common.Entity.Datas
{
    /// <summary>
    /// <b>ドライブレコーダ単体エンティティ)</b>
    /// <para>予備(EcReserved))</para>
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]//20200416 標準ライブラリクラスのImplementsに必要
    public enum EcReserved : byte
    {
        /// <summary>
        /// 未使用( )
        /// </summary>
        Unuse = (byte)' ',
    }
}
