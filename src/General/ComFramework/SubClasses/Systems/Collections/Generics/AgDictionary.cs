/*
 * Abstract dictionary base that forwards IgDictionary members to a private Dictionary created in
 * the constructor, making most members virtual so subclasses can intercept them, and exposing the
 * same storage through InnerDictionary. Reading a missing key through the indexer yields
 * default(TValue) rather than throwing, unlike Dictionary.
 */
using System;
using System.Collections.Generic;

namespace Milavel.General.ComFramework.SubClasses.Systems.Collections.Generics
{
  [Serializable]
  abstract public class AgDictionary<TKey, TValue> : IgDictionary<TKey, TValue>
  {

    #region Forward declarations

    private Dictionary<TKey, TValue> _dictionary;

    #endregion

    #region Constructors

    protected AgDictionary()
      : base()
    {
      this.InitializeInstance();
    }

    ~AgDictionary()
    {
      // Nothing to do.
    }

    #endregion

    #region Public properties - Implement IDictionary

    public TValue this[TKey key]
    {
      get
      {
        TValue value;
        value = default(TValue);

        // TryGetValue leaves value at default(TValue) when the key is absent, e.g. 0 for int or
        // null for a reference type, so callers cannot tell a missing key from a stored default;
        // use ContainsKey or TryGetValue for that.
        var ret = _dictionary.TryGetValue(key, out value);
        return value;
      }
      set
      {
        // Adds the key or overwrites its value, whereas Add throws on a duplicate key.
        _dictionary[key] = value;
      }
    }

    public virtual int Count
    {
      get { return _dictionary.Count; }
    }

    public virtual bool IsReadOnly
    {
      get { return false; }
    }

    public virtual ICollection<TKey> Keys
    {
      get { return _dictionary.Keys; }
    }

    public virtual ICollection<TValue> Values
    {
      get { return _dictionary.Values; }
    }

    #endregion

    #region Protected properties

    /// <summary>
    /// Same instance the public members work on, so changes made here are seen through them, but
    /// virtual overrides are bypassed.
    /// </summary>
    protected Dictionary<TKey, TValue> InnerDictionary
    {
      get { return _dictionary; }
    }

    #endregion

    #region Public methods - Implement IDictionary

    public virtual void Add(KeyValuePair<TKey, TValue> item)
    {
      _dictionary.Add(item.Key, item.Value);
    }

    public virtual void Add(TKey key, TValue value)
    {
      _dictionary.Add(key, value);
    }

    public virtual bool Remove(KeyValuePair<TKey, TValue> item)
    {
      return ((ICollection<KeyValuePair<TKey, TValue>>)_dictionary).Remove(item);
    }

    public virtual bool Remove(TKey key)
    {
      return _dictionary.Remove(key);
    }

    public virtual void Clear()
    {
      _dictionary.Clear();
    }

    public virtual TKey[] GetKeys()
    {
      // Copies the keys into a new array, so later changes to the dictionary do not affect the
      // returned array.
      var keys = new TKey[_dictionary.Keys.Count];
      _dictionary.Keys.CopyTo(keys, 0);

      return keys;
    }

    public virtual TValue[] GetValues()
    {
      var values = new TValue[_dictionary.Values.Count];
      _dictionary.Values.CopyTo(values, 0);

      return values;
    }

    public virtual bool Contains(KeyValuePair<TKey, TValue> item)
    {

      var hasKey = _dictionary.ContainsKey(item.Key);
      // The value is compared only when the key exists, using EqualityComparer<TValue>.Default, so
      // a pair with the right key but a different value gives false.
      var hasValue = hasKey && EqualityComparer<TValue>.Default.Equals(_dictionary[item.Key], item.Value);

      return hasKey && hasValue;
    }

    public virtual bool ContainsKey(TKey key)
    {
      return _dictionary.ContainsKey(key);
    }

    public virtual bool ContainsValue(TValue value)
    {
      return _dictionary.ContainsValue(value);
    }

    public virtual bool TryGetValue(TKey key, out TValue value)
    {
      return _dictionary.TryGetValue(key, out value);
    }

    public virtual void CopyTo(KeyValuePair<TKey, TValue>[] array, int arrayIndex)
    {
      ((System.Collections.ICollection)_dictionary).CopyTo(array, arrayIndex);
    }

    System.Collections.Generic.IEnumerator<KeyValuePair<TKey, TValue>>
      System.Collections.Generic.IEnumerable<KeyValuePair<TKey, TValue>>.GetEnumerator()
    {
      return _dictionary.GetEnumerator();
    }

    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
    {
      return ((System.Collections.IEnumerable)_dictionary).GetEnumerator();
    }

    #endregion

    #region Private methods

    private void InitializeInstance()
    {
      _dictionary = new Dictionary<TKey, TValue>();
    }

    #endregion

  }
}
