/*
 * Collects route points and event markers for a map view and serializes them to JSON through
 * Newtonsoft. AddPoint files each point under its route number and widens a south-west/north-east
 * bounding box at the same time, so the box covers every point AddPoint has added since the route
 * dictionary was last empty. Each marker method builds a CcMarkerData with a fixed type string,
 * the record file names and a timestamp, and appends it to one shared marker list. Newtonsoft
 * writes the private members tagged with JsonProperty. The public accessors carry JsonIgnore, so
 * the same data is not written twice.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using Milavel.General.ComFramework.Utils;

namespace Milavel.Solution.Common.Entity.Datas {
    /// <summary>
    /// マップデータ
    /// </summary>
    [JsonObject("mapdata")]
    [System.Runtime.InteropServices.ComVisible(true)]  
    public class CcMapData {
        /// <summary>
        /// South-west corner of the bounding box, written as "sw". AddPoint lowers its latitude and
        /// longitude in place as smaller values arrive.
        /// </summary>
        [JsonProperty("sw")]
        private CcMapPoint _sw;
        /// <summary>
        /// North-east corner, written as "ne". AddPoint raises it in place as larger values arrive.
        /// </summary>
        [JsonProperty("ne")]
        private CcMapPoint _ne;

        /// <summary>
        /// デフォルト・コンストラクタ
        /// </summary>
        public CcMapData() {
            // All four members start non-null, so AddPoint and the marker methods can add without
            // checks. The first AddPoint discards the (0, 0) corners, so these corners never take
            // part in the min/max comparisons.
            _routes = new Dictionary<int, List<CcMapPoint>>();
            _markers = new List<CcMarkerData>();
            _sw = new CcMapPoint( 0, 0 );
            _ne = new CcMapPoint( 0, 0 );
        }

        /// <summary>
        /// ルート
        /// </summary>
        [JsonProperty("route")]
        private Dictionary<int, List<CcMapPoint>> _routes {
            get;
            set;
        }
        /// <summary>
        /// マーカー
        /// </summary>
        [JsonProperty("marker")]
        private List<CcMarkerData> _markers {
            get;
            set;
        }

        /// <summary>
        /// ルート
        /// </summary>
        [JsonIgnore]
        public Dictionary<int, List<CcMapPoint>> Routes {
            // Returns the same dictionary that AddPoint fills. Points added to it directly do not
            // move the SouthWest or NorthEast corners.
            get { return _routes; }
            set {
                // Replacing the dictionary does not recompute the corners. If the new dictionary
                // is empty, the next AddPoint resets both corners to its point.
                _routes = value;
            }
        }
        /// <summary>
        /// マーカー
        /// </summary>
        [JsonIgnore]
        public List<CcMarkerData> Markers {
            // Returns the list the marker methods append to. They always add to whichever list was
            // last assigned here.
            get { return _markers; }
            set {
                _markers = value;
            }
        }
        /// <summary>
        /// 南西座標
        /// </summary>
        [JsonIgnore]
        public CcMapPoint SouthWest {
            // Returns the corner object itself. AddPoint later changes that object in place,
            // unless the route dictionary is empty at that call.
            get { return _sw; }
            set {
                _sw = value;
            }
        }
        /// <summary>
        /// 北東座標
        /// </summary>
        [JsonIgnore]
        public CcMapPoint NorthEast {
            // Shares its object in the same way as SouthWest: the returned point changes as
            // AddPoint raises the maxima.
            get { return _ne; }
            set {
                _ne = value;
            }
        }

        /// <summary>
        /// ルート上態位置追加
        /// </summary>
        /// <param name="routeNo">行路番号</param>
        /// <param name="lat">緯度</param>
        /// <param name="lng">経度</param>
        public void AddPoint( int routeNo, Double lat, Double lng ) {
            // The stored route point is a separate object from the corners, so later changes to
            // the corners never move a route point.
            CcMapPoint tree = new CcMapPoint(lat, lng);
            //マップの座標を求める
            if (_routes.Count == 0) {
                // An empty dictionary means this is the first point, so both corners collapse onto
                // it instead of being compared with the (0, 0) defaults. Example: first (35.1,
                // 139.5), then (35.3, 139.2) gives NorthEast (35.3, 139.5) and SouthWest (35.1,
                // 139.2).
                _ne = new CcMapPoint( lat, lng );
                _sw = new CcMapPoint( lat, lng );
            } else {
                // Each axis is widened on its own, so a corner can combine the latitude of one
                // point with the longitude of another.
                if ( _ne.Latitude < lat ) _ne.Latitude = lat;
                if ( _sw.Latitude > lat ) _sw.Latitude = lat;
                if ( _ne.Longitude < lng ) _ne.Longitude = lng;
                if ( _sw.Longitude > lng ) _sw.Longitude = lng;
            }
            // A new route number gets an empty list first. Points within one route keep the order
            // of the calls.
            if (! _routes.ContainsKey(routeNo)) {
                List<CcMapPoint> treeList = new List<CcMapPoint>();
                _routes.Add(routeNo, treeList);
            }
            _routes[ routeNo ].Add( tree );
        }
        /// <summary>
        /// 加速情報マーカー追加
        /// </summary>
        /// <param name="lat">緯度</param>
        /// <param name="lng">経度</param>
        public void AddAccel( DateTime timestamp, string file, string filesub, Double lat, Double lng ) {
            // Every marker method follows this pattern and differs only in the type string, which
            // is the only field that tells marker kinds apart in the output. The marker's point is
            // not added to any route and does not widen the bounding box.
            CcMarkerData marker = new CcMarkerData();
            marker.Point = new CcMapPoint( lat, lng );
            marker.Type = "accel";
            marker.TimeStamp = timestamp;
            marker.RecordFile = file;
            marker.RecordFileSub = filesub;

            _markers.Add( marker );
        }
        /// <summary>
        /// ハンドル情報マーカー追加
        /// </summary>
        /// <param name="lat">緯度</param>
        /// <param name="lng">経度</param>
        public void AddHandle( DateTime timestamp, string file, string filesub, Double lat, Double lng ) {
            // Built the same way as in AddAccel, tagged as a handle marker.
            CcMarkerData marker = new CcMarkerData();
            marker.Point = new CcMapPoint( lat, lng );
            marker.Type = "handle";
            marker.TimeStamp = timestamp;
            marker.RecordFile = file;
            marker.RecordFileSub = filesub;

            _markers.Add( marker );
        }
        /// <summary>
        /// ブレーキ情報マーカー追加
        /// </summary>
        /// <param name="lat">緯度</param>
        /// <param name="lng">経度</param>
        public void AddBrake( DateTime timestamp, string file, string filesub, Double lat, Double lng ) {
            // Built the same way as in AddAccel, tagged as a brake marker.
            CcMarkerData marker = new CcMarkerData();
            marker.Point = new CcMapPoint( lat, lng );
            marker.Type = "brake";
            marker.TimeStamp = timestamp;
            marker.RecordFile = file;
            marker.RecordFileSub = filesub;

            _markers.Add( marker );
        }
        /// <summary>
        /// 速度超過情報マーカー追加
        /// </summary>
        /// <param name="lat">緯度</param>
        /// <param name="lng">経度</param>
        public void AddSpeedOver( DateTime timestamp, string file, string filesub, Double lat, Double lng ) {
            CcMarkerData marker = new CcMarkerData();
            marker.Point = new CcMapPoint( lat, lng );
            marker.Type = "speed";
            marker.TimeStamp = timestamp;
            marker.RecordFile = file;
            marker.RecordFileSub = filesub;

            _markers.Add( marker );
        }
        /// <summary>
        /// 手動イベント情報マーカー追加
        /// </summary>
        /// <param name="lat">緯度</param>
        /// <param name="lng">経度</param>
        public void AddManualEvent( DateTime timestamp, string file, string filesub, Double lat, Double lng ) {
            CcMarkerData marker = new CcMarkerData();
            marker.Point = new CcMapPoint( lat, lng );
            marker.Type = "manual";
            marker.TimeStamp = timestamp;
            marker.RecordFile = file;
            marker.RecordFileSub = filesub;

            _markers.Add( marker );
        }
        /// <summary>
        /// 衝撃情報マーカー追加
        /// </summary>
        /// <param name="lat">緯度</param>
        /// <param name="lng">経度</param>
        public void AddShockEvent( DateTime timestamp, string file, string filesub, Double lat, Double lng ) {
            CcMarkerData marker = new CcMarkerData();
            marker.Point = new CcMapPoint( lat, lng );
            marker.Type = "shock";
            marker.TimeStamp = timestamp;
            marker.RecordFile = file;
            marker.RecordFileSub = filesub;

            _markers.Add( marker );
        }
        /// <summary>
        /// 緊急停止情報マーカー追加
        /// </summary>
        /// <param name="lat">緯度</param>
        /// <param name="lng">経度</param>
        public void AddEmergencyStop( DateTime timestamp, string file, string filesub, Double lat, Double lng ) {
            CcMarkerData marker = new CcMarkerData();
            marker.Point = new CcMapPoint( lat, lng );
            marker.Type = "estop";
            marker.TimeStamp = timestamp;
            marker.RecordFile = file;
            marker.RecordFileSub = filesub;

            _markers.Add( marker );
        }
        /// <summary>
        /// スタート情報マーカー追加
        /// </summary>
        /// <param name="lat">緯度</param>
        /// <param name="lng">経度</param>
        public void AddStart(DateTime timestamp, string file, string filesub, Double lat, Double lng) {
            CcMarkerData marker = new CcMarkerData();
            marker.Point = new CcMapPoint( lat, lng );
            marker.Type = "start";
            marker.TimeStamp = timestamp;
            marker.RecordFile = file;
            marker.RecordFileSub = filesub;

            _markers.Add( marker );
        }
        /// <summary>
        /// ゴール情報マーカー追加
        /// </summary>
        /// <param name="lat">緯度</param>
        /// <param name="lng">経度</param>
        public void AddGoal(DateTime timestamp, string file, string filesub, Double lat, Double lng) {
            CcMarkerData marker = new CcMarkerData();
            marker.Point = new CcMapPoint( lat, lng );
            marker.Type = "goal";
            marker.TimeStamp = timestamp;
            marker.RecordFile = file;
            marker.RecordFileSub = filesub;

            _markers.Add( marker );
        }

        /// <summary>
        /// 座標情報
        /// </summary>
        public class CcMapPoint {
            private double _latitude;
            private double _longitude;

            /// <summary>
            /// デフォルト・コンストラクタ
            /// </summary>
            /// <param name="latitude"></param>
            /// <param name="longitude"></param>
            public CcMapPoint(double latitude, double longitude) {
                // A plain mutable pair with no range check: latitude and longitude are stored
                // exactly as given.
                _latitude = latitude;
                _longitude = longitude;
            }
            /// <summary>
            /// 緯度
            /// </summary>
            [JsonProperty("lat")]
            public double Latitude {
                get { return _latitude; }
                set {
                    _latitude = value;
                }
            }
            /// <summary>
            /// 経度
            /// </summary>
            [JsonProperty("lng")]
            public double Longitude {
                get { return _longitude; }
                set {
                    _longitude = value;
                }
            }
        }

        /// <summary>
        /// マーカー情報
        /// </summary>
        public class CcMarkerData {
            /// <summary>
            /// These fields start as null or default; each Add method in CcMapData sets all five of
            /// them.
            /// </summary>
            private string _type;
            private DateTime _timestamp;
            private string _recordfile;
            private string _recordfilesub;
            private CcMapPoint _point;

            /// <summary>
            /// デフォルト・コンストラクタ
            /// </summary>
            public CcMarkerData() {
            }
            /// <summary>
            /// マーカータイプ
            /// </summary>
            [JsonProperty("type")]
            public string Type {
                get { return _type; }
                set {
                    _type = value;
                }
            }
            /// <summary>
            /// タイムスタンプ
            /// </summary>
            public DateTime TimeStamp {
                get { return _timestamp; }
                set {
                    _timestamp = value;
                }
            }
            /// <summary>
            /// 日付文字列
            /// </summary>
            [JsonProperty("timestamp")]
            public string date { get {
                    // Builds the text form of TimeStamp on each read and writes it under the JSON
                    // key "timestamp". The property has no setter, so JSON read back cannot
                    // restore TimeStamp through it.
                    return CgDateTimeUtil.ToString(_timestamp, EgDateTimeFormat.YYYY2MM2DD_24HH6MM6SS);
                }
            }
            /// <summary>
            /// データファイル名
            /// </summary>
            [JsonProperty("recordfile")]
            public string RecordFile {
                get { return _recordfile; }
                set {
                    _recordfile = value;
                }
            }
            /// <summary>
            /// データファイル名（サブモニター用）
            /// </summary>
            [JsonProperty("recordfilesub")]
            public string RecordFileSub {
                get { return _recordfilesub; }
                set {
                    _recordfilesub = value;
                }
            }
            /// <summary>
            /// 座標
            /// </summary>
            [JsonProperty("point")]
            public CcMapPoint Point {
                get { return _point; }
                set {
                    _point = value;
                }
            }
        }
    }
}
