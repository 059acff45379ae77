/*
 * Wraps a SortedDictionary and exposes it through IgSortedDictionary, keeping entries ordered by
 * the default comparer of TKey. Most members pass straight through to the inner dictionary. The
 * indexer getter differs by returning default(TValue) for a missing key instead of throwing, and
 * GetKeys and GetValues return array copies rather than live views. Subclasses reach the inner
 * dictionary through InnerSortedDictionary.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Milavel.General.ComFramework.SubClasses.Systems.Collections.Generics
{
    /// <summary>
    /// 抽象Ｙ＋ソートされた辞書クラス
    /// </summary>
    [Serializable()]
    public abstract class AgSortedDictionary<TKey,TValue> :IgSortedDictionary<TKey,TValue>
    {
        #region acctors
        // --------------------------------------------
        // 初期化と解放
        // --------------------------------------------
        /// <summary>
        /// Ｙ＋ソートされた辞書クラスコンストラクタ
        /// </summary>
        protected AgSortedDictionary()
        {
            InitializeInstance();
        }
        /// <summary>
        /// Ｙ＋ソートされた辞書クラスデストラクタ
        /// </summary>
        ~AgSortedDictionary()
        {
        }
        #endregion
        #region fields
        // --------------------------------------------
        // フィールド
        // --------------------------------------------
        /// <summary>
        /// ソートされた辞書
        /// </summary>
        private SortedDictionary<TKey,TValue> _sortedDictionary;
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
                // A missing key gives default(TValue), which is null for reference types and zero
                // for numbers and cannot be told apart from a stored default. Use TryGetValue or
                // ContainsKey when that matters. A null key still throws ArgumentNullException.
                bool flag = _sortedDictionary.TryGetValue(key,out value);
                return value;
            }
            set
            {
                // Setting adds the key if it is absent and replaces the value if it is present,
                // unlike Add.
                _sortedDictionary[key] = value;
            }
        }
        /// <summary>
        /// 項目数を取得するプロパティ
        /// </summary>
        public virtual Int32 Count
        {
            get
            {
                return _sortedDictionary.Count;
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
                // Always false, since every mutating member is available.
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
                // These are live views of the inner dictionary in key order, so they change as
                // entries are added or removed. Enumerating one while modifying the dictionary
                // throws.
                return _sortedDictionary.Keys;
            }
        }
        /// <summary>
        /// 値コレクションを取得するプロパティ
        /// </summary>
        public virtual ICollection<TValue> Values
        {
            get
            {
                return _sortedDictionary.Values;
            }
        }
        /// <summary>
        /// 内包しているソートされた辞書を取得するプロパティ
        /// </summary>
        protected SortedDictionary<TKey, TValue> InnerSortedDictionary
        {
            get
            {
                // This is the same object every member here uses, so a change a subclass makes
                // through it shows through this class at once.
                return _sortedDictionary;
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
            // SortedDictionary.Add throws ArgumentException when the key already exists and leaves
            // the stored value unchanged. The indexer is the way to overwrite a value.
            _sortedDictionary.Add(item.Key,item.Value);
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
            _sortedDictionary.Add(key,value);
        }
        /// <summary>
        /// 項目を削除するメソッド。
        /// </summary>
        /// <param name="item">項目</param>
        /// <returns>正常終了した場合はtrue,それ以外はfalse。</returns>
        public virtual Boolean Remove(KeyValuePair<TKey, TValue> item)
        {
            // Through the ICollection interface, the pair is removed only when the key is present
            // and its stored value equals item.Value. A matching key with a different value leaves
            // the entry in place and returns false.
            return ((ICollection<KeyValuePair<TKey, TValue>>)_sortedDictionary).Remove(item);
        }
        /// <summary>
        /// specified キーの項目を削除するメソッド。
        /// </summary>
        /// <param name="key">キー</param>
        /// <returns>正常終了した場合はtrue,それ以外はfalse。</returns>
        public virtual Boolean Remove(TKey key)
        {
            return _sortedDictionary.Remove(key);
        }
        /// <summary>
        /// 項目を全てクリアするメソッド。
        /// </summary>
        public virtual void Clear()
        {
            _sortedDictionary.Clear();
        }
        /// <summary>
        /// キーを配列で取得するメソッド。
        /// </summary>
        /// <returns>キー配列</returns>
        public virtual TKey[] GetKeys()
        {
            TKey[] keys = new TKey[_sortedDictionary.Keys.Count];
            // The array is sized from the current count and filled in ascending key order. It is a
            // snapshot, so later changes to the dictionary do not reach it.
            _sortedDictionary.Keys.CopyTo(keys,0);
            return keys;
        }
        /// <summary>
        /// 値を配列で取得するメソッド。
        /// </summary>
        /// <returns>値配列</returns>
        public virtual TValue[] GetValues()
        {
            TValue[] values = new TValue[_sortedDictionary.Values.Count];
            _sortedDictionary.Values.CopyTo(values,0);
            return values;
        }
        /// <summary>
        /// キーと値を持つ項目があるかをテストするメソッド。
        /// </summary>
        /// <param name="item">項目</param>
        /// <returns>項目が存在する場合はtrue,それ以外はfalse。</returns>
        public virtual Boolean Contains(KeyValuePair<TKey, TValue> item)
        {
            Boolean isKeyFound = _sortedDictionary.ContainsKey(item.Key);
            // The value comparison runs only after the key is found. For example, with {1: "a"},
            // Contains((1, "a")) is true, while Contains((1, "b")) finds the key but the values
            // differ, so it returns false.
            Boolean isValueFound = isKeyFound && EqualityComparer<TValue>.Default.Equals(_sortedDictionary[item.Key], item.Value);
            return isKeyFound & isValueFound;
        }
        /// <summary>
        /// 指定したキーを持つ要素があるかどうかをテストするメソッド。
        /// </summary>
        /// <param name="key">キー</param>
        /// <returns>項目が存在する場合はtrue,それ以外はfalse。</returns>
        public virtual Boolean ContainsKey(TKey key)
        {
            return _sortedDictionary.ContainsKey(key);
        }
        /// <summary>
        /// 指定した値を持つ項目があるかをテストするメソッド。
        /// </summary>
        /// <param name="value">値</param>
        /// <returns>項目が存在する場合はtrue,それ以外はfalse。</returns>
        public virtual Boolean ContainsValue(TValue value)
        {
            // Unlike the key lookups, this walks every entry, so its cost grows with the count.
            return _sortedDictionary.ContainsValue(value);
        }
        /// <summary>
        /// キーを指定して値を取得するメソッド。
        /// </summary>
        /// <param name="key">キー</param>
        /// <param name="value">指定したキー</param>
        /// <returns>指定したキーが存在する場合はtrue,それ以外はfalse。</returns>
        public virtual Boolean TryGetValue(TKey key, out TValue value)
        {
            return _sortedDictionary.TryGetValue(key, out value);
        }
        /// <summary>
        /// 値を指定された配列へコピーするメソッド。
        /// </summary>
        /// <param name="array">最初から最後まで要素に格納する１次元の配列。</param>
        /// <param name="arrayIndex">コピーを開始する配列のインデックス。</param>
        public virtual void CopyTo(KeyValuePair<TKey, TValue>[] array, Int32 arrayIndex)
        {
            ((ICollection)_sortedDictionary).CopyTo(array,arrayIndex);
        }

        #region 明示的なインターフェイスの実装

        /// <summary>
        /// <see cref="System.Collections.Generic.IEnumerable&lt;T&gt;"/>の実装メソッド
        /// </summary>
        /// <returns>列挙子</returns>
        IEnumerator<KeyValuePair<TKey, TValue>> IEnumerable<KeyValuePair<TKey, TValue>>.GetEnumerator()
        {
            // Enumeration yields the pairs in ascending key order.
            return _sortedDictionary.GetEnumerator();
        }
        /// <summary>
        /// <see cref="System.Collections.IEnumerable"/>の実装メソッド
        /// </summary>
        /// <returns>列挙子</returns>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return _sortedDictionary.GetEnumerator();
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
            _sortedDictionary = new SortedDictionary<TKey,TValue>();
        }
        #endregion
        #endregion
    }
}
