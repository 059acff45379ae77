namespace Milavel.Solution.Project.Common.Entity.Datas
{
    /// <summary>
    /// <b>ドライブレコーダ単体エンティティ)</b>
    /// <para>付加情報データEntityクラスインターフェイス</para>
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]//20200416 標準ライブラリクラスのImplementsに必要
    public interface IcOptionData : Milavel.Solution.Common.Entity.Bases.IcEntity
    {
        /// <summary>
        /// gps情報Entityクラス
        /// </summary>
        IcGpsData GpsData { get; set; }
        /// <summary>
        /// 加速度情報Entityクラス
        /// </summary>
        IcAccelerationData AccelerationData { get; set; }
    }
}
