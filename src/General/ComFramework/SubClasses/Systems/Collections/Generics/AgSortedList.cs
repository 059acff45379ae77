/*
 * Wraps a SortedList behind IgSortedList, keeping pairs in ascending order of the default TKey
 * comparer. Members mostly delegate. The indexer getter returns default(TValue) for an unknown key
 * rather than throwing, GetKeys and GetValues hand back copied arrays, and InnerSortedList gives
 * subclasses direct access to the wrapped list. SortedList holds keys and values in sorted arrays,
 * so lookups use binary search while inserting or removing in the middle shifts the later entries.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Milavel.General.ComFramework.SubClasses.Systems.Collections.Generics
{
    /// <summary>
    /// 抽象Ｙ＋ソートされたリストクラス
    /// </summary>
    [Serializable()]
    public abstract class AgSortedList<TKey,TValue> :IgSortedList<TKey,TValue>
    {
        #region acctors
        // --------------------------------------------
        // 初期化と解放
        // --------------------------------------------
        /// <summary>
        /// Ｙ＋ソートされたリストクラスコンストラクタ
        /// </summary>
        protected AgSortedList()
        {
            InitializeInstance();
        }
        /// <summary>
        /// Ｙ＋ソートされたリストクラスデストラクタ
        /// </summary>
        ~AgSortedList()
        {
        }
        #endregion
        #region fields
        // --------------------------------------------
        // フィールド
        // --------------------------------------------
        /// <summary>
        /// ソートされたリスト
        /// </summary>
        private SortedList<TKey,TValue> _sortedList;
        #endregion
        #region properties
        // --------------------------------------------
        // プロパティ
        // --------------------------------------------
        /// <summary>
        /// 項目取得／設定プロパティ
        /// </summary>
        /// <param name="key">キー</param>
        /// <returns>項目の値</returns>
        public TValue this[TKey key]
        {
            get
            {
                TValue value = default(TValue);
                // An unknown key yields default(TValue), the same result as a key stored with a
                // default value. ContainsKey or TryGetValue tells the two apart. A null key throws
                // ArgumentNullException from SortedList.
                bool flag = _sortedList.TryGetValue(key,out value);               
                return value;
            }
            set
            {
                // Inserts a new key at its sorted position or replaces the value of an existing
                // one, without throwing on duplicates.
                _sortedList[key] = value;
            }
        }
        /// <summary>
        /// 項目数を取得するプロパティ
        /// </summary>
        public virtual Int32 Count
        {
            get
            {
                return _sortedList.Count;
            }
        }
        /// <summary>
        /// 読取専用かどうかをテスト取得するプロパティ
        /// </summary>
        /// <returns>読取専用の場合はtrue,それ以外はfalse。</returns>
        public virtual Boolean IsReadOnly
        {
            get
            {
                // Fixed at false, because every mutating member is supported.
                return false;
            }
        }
        /// <summary>
        /// キーコレクションを取得するプロパティ
        /// </summary>
        public virtual ICollection<TKey> Keys
        {
            get
            {
                // SortedList returns live list views here, so they reflect later additions and
                // removals in key order. Modifying the list while enumerating one of them throws.
                return _sortedList.Keys;
            }
        }
        /// <summary>
		/// 値コレクションを取得するプロパティ
		/// </summary>
        public virtual ICollection<TValue> Values
        {
            get
            {
                return _sortedList.Values;
            }
        }
        /// <summary>
        /// 内包しているソートされたリストを取得するプロパティ
        /// </summary>
        protected SortedList<TKey, TValue> InnerSortedList
        {
            get
            {
                // Hands out the very list every member uses, so a subclass's changes through it
                // are visible through this class immediately.
                return _sortedList;
            }
        }
        #endregion
        #region methods
        // --------------------------------------------
        // メソッド
        // --------------------------------------------
        #region インターフェース

        /// <summary>
        /// 項目を追加するメソッド
        /// </summary>
        /// <param name="item">項目</param>
        /// <exception cref="InvalidOperationException">
        /// キーの項目が既に辞書に存在する場合。
        /// </exception>
        public virtual void Add(KeyValuePair<TKey, TValue> item)
        {
            // SortedList.Add throws ArgumentException for a key that is already present, and the
            // stored value stays as it was. Use the indexer to replace a value.
            _sortedList.Add(item.Key,item.Value);
        }
        /// <summary>
        /// キーと値を追加するメソッド
        /// </summary>
        /// <param name="key">キー</param>
        /// <param name="value">値</param>
        /// <exception cref="InvalidOperationException">
        /// キーの項目が既に辞書に存在する場合。
        /// </exception>
        public virtual void Add(TKey key, TValue value)
        {
            _sortedList.Add(key,value);
        }
        /// <summary>
        /// 項目を削除するメソッド。
        /// </summary>
        /// <param name="item">項目</param>
        /// <returns>正常終了した場合はtrue,それ以外はfalse。</returns>
        public virtual Boolean Remove(KeyValuePair<TKey, TValue> item)
        {
            // Through ICollection, the pair is removed only if the key exists and its value equals
            // item.Value, so a key with a different value stays and the call returns false.
            return ((ICollection<KeyValuePair<TKey, TValue>>)_sortedList).Remove(item);
        }
        /// <summary>
        /// specified キーの項目を削除するメソッド。
        /// </summary>
        /// <param name="key">キー</param>
        /// <returns>正常終了した場合はtrue,それ以外はfalse。</returns>
        public virtual Boolean Remove(TKey key)
        {
            return _sortedList.Remove(key);
        }
        /// <summary>
        /// 項目を全てクリアするメソッド。
        /// </summary>
        public virtual void Clear()
        {
            _sortedList.Clear();
        }
        /// <summary>
        /// キーを配列で取得するメソッド。
        /// </summary>
        /// <returns>キー配列</returns>
        public virtual TKey[] GetKeys()
        {
            TKey[] keys = new TKey[_sortedList.Keys.Count];
            // A fresh array sized to the current count receives the keys in sorted order. Later
            // changes to the list do not affect it, and an empty list gives an empty array.
            _sortedList.Keys.CopyTo(keys,0);
            return keys;
        }
        /// <summary>
        /// 値を配列で取得するメソッド。
        /// </summary>
        /// <returns>値配列</returns>
        public virtual TValue[] GetValues()
        {
            TValue[] values = new TValue[_sortedList.Values.Count];
            _sortedList.Values.CopyTo(values,0);
            return values;
        }
        /// <summary>
        /// キーと値を持つ項目があるかをテストするメソッド。
        /// </summary>
        /// <param name="item">項目</param>
        /// <returns>項目が存在する場合はtrue,それ以外はfalse。</returns>
        public virtual Boolean Contains(KeyValuePair<TKey, TValue> item)
        {
            Boolean isKeyFound = _sortedList.ContainsKey(item.Key);
            // The second test only runs when the key exists. For example, with {"b": 2},
            // Contains(("b", 2)) is true, Contains(("b", 3)) is false, and Contains(("c", 2)) is
            // false without any value comparison.
            Boolean isValueFound = isKeyFound && EqualityComparer<TValue>.Default.Equals(_sortedList[item.Key], item.Value);
            return isKeyFound & isValueFound;
        }
        /// <summary>
        /// 指定したキーを持つ要素があるかどうかをテストするメソッド。
        /// </summary>
        /// <param name="key">キー</param>
        /// <returns>項目が存在する場合はtrue,それ以外はfalse。</returns>
        public virtual Boolean ContainsKey(TKey key)
        {
            return _sortedList.ContainsKey(key);
        }
        /// <summary>
        /// 指定した値を持つ項目があるかをテストするメソッド。
        /// </summary>
        /// <param name="value">値</param>
        /// <returns>項目が存在する場合はtrue,それ以外はfalse。</returns>
        public virtual Boolean ContainsValue(TValue value)
        {
            // This scans the values one by one instead of using the binary search that key lookups
            // use.
            return _sortedList.ContainsValue(value);
        }
        /// <summary>
        /// キーを指定して値を取得するメソッド。
        /// </summary>
        /// <param name="key">キー</param>
        /// <param name="value">指定したキー</param>
        /// <returns>指定したキーが存在する場合はtrue,それ以外はfalse。</returns>
        public virtual Boolean TryGetValue(TKey key, out TValue value)
        {
            return _sortedList.TryGetValue(key, out value);
        }
        /// <summary>
        /// 値を指定された配列へコピーするメソッド。
        /// </summary>
        /// <param name="array">最初から最後まで要素に格納する１次元の配列。</param>
        /// <param name="arrayIndex">コピーを開始する配列のインデックス。</param>
        public virtual void CopyTo(KeyValuePair<TKey, TValue>[] array, Int32 arrayIndex)
        {
            ((ICollection)_sortedList).CopyTo(array,arrayIndex);
        }

        #region 明示的なインターフェイスの実装

        /// <summary>
        /// <see cref="System.Collections.Generic.IEnumerable&lt;T&gt;"/>の実装メソッド
        /// </summary>
        /// <returns>列挙子</returns>
        IEnumerator<KeyValuePair<TKey, TValue>> IEnumerable<KeyValuePair<TKey, TValue>>.GetEnumerator()
        {
            // Pairs come out in ascending key order, the same order as the Keys and Values views.
            return _sortedList.GetEnumerator();
        }
        /// <summary>
        /// <see cref="System.Collections.IEnumerable"/>の実装メソッド
        /// </summary>
        /// <returns>列挙子</returns>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return _sortedList.GetEnumerator();
        }

        #endregion
        #endregion
        #region 内部実装
        /// <summary>
        /// データの初期化
        /// </summary>
        private void InitializeInstance()
        {
            // フィールドの初期化
            _sortedList = new SortedList<TKey,TValue>();
        }
        #endregion
        #endregion
    }
}
