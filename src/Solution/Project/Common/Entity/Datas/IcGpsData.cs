using System;

namespace Milavel.Solution.Project.Common.Entity.Datas
{
    /// <summary>
    /// <b>ドライブレコーダ単体エンティティ)</b>
    /// <para>gps情報Entityクラスインターフェイス</para>
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]//20200416 標準ライブラリクラスのImplementsに必要
    public interface IcGpsData : Milavel.Solution.Common.Entity.Bases.IcEntity
    {
        /// <summary>
        /// 取得時刻[msec]
        /// </summary>
        int Msec { get; set; }
        /// <summary>
        /// 測位(EcPositioning)
        /// </summary>
        EcPositioning Positioning { get; set; }
        /// <summary>
        /// 緯度
        /// </summary>
        double Latitude { get; set; }
        /// <summary>
        /// 北緯(EcLatitude)
        /// </summary>
        EcLatitude Ns { get; set; }
        /// <summary>
        /// 経度
        /// </summary>
        double Longitude { get; set; }
        /// <summary>
        /// 東経(EcLongitude)
        /// </summary>
        EcLongitude Ew { get; set; }
        /// <summary>
        /// 速度[km/h]
        /// </summary>
        int Speed { get; set; }
        /// <summary>
        /// GPSデータのoff
        /// </summary>
        bool GeoOff { get; set; }
        /// <summary>
        /// 速度データのoff
        /// </summary>
        bool SpeedOff { get; set; }
        /// <summary>
        /// 走行中か
        /// </summary>
        bool IsDrive { get; }
        /// <summary>
        /// タイムスタンプ
        /// </summary>
        DateTime Timestamp { get; }
    }
}
