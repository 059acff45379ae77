/*
 * Abstract list base that forwards IgList members to a private List<T> created in the constructor;
 * every public member except the enumerators is virtual so subclasses can add checks or
 * notifications, and InnerList gives subclasses direct access to the same storage.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Milavel.General.ComFramework.SubClasses.Systems.Collections.Generics
{
  [Serializable]
  abstract public class AgList<T>
    : IgList<T>
  {

    #region Forward declarations

    private List<T> _list;

    #endregion Forward declarations

    #region  Constructors

    protected AgList()
      : base()
    {
      this.InitializeInstance();
    }

    ~AgList()
    {
    }

    #endregion

    #region  Public properties - Implement IList

    public virtual T this[int index]
    {
      get
      {
        // Indexes outside 0 to Count-1 throw ArgumentOutOfRangeException from List<T>; unlike the
        // AgDictionary indexer there is no default fallback.
        var target = _list[index];
        return target;
      }

      set
      {
        _list[index] = value;
      }
    }

    public virtual int Count
    {
      get { return _list.Count; }
    }

    public virtual bool IsReadOnly
    {
      get { return false; }
    }

    #endregion

    #region  Protected properties

    /// <summary>
    /// Bypasses the virtual members, so overrides in subclasses are not triggered by changes made
    /// through this list.
    /// </summary>
    protected List<T> InnerList
    {
      get { return _list; }
    }

    #endregion

    #region  Public methods - Implement IList

    public virtual void Add(T item)
    {
      _list.Add(item);
    }

    public virtual void Insert(int index, T item)
    {
      _list.Insert(index, item);
    }

    public virtual bool Remove(T item)
    {
      // Removes only the first item equal to item and returns false if none matched.
      return _list.Remove(item);
    }

    public virtual void RemoveAt(int index)
    {
      _list.RemoveAt(index);
    }

    public virtual int IndexOf(T item)
    {
      return _list.IndexOf(item);
    }

    public virtual void Clear()
    {
      _list.Clear();
    }

    public virtual bool Contains(T item)
    {
      return _list.Contains(item);
    }

    public virtual void CopyTo(T[] array, int arrayIndex)
    {
      _list.CopyTo(array, arrayIndex);
    }
    /// <summary>
    /// Enumerating while the list is changed throws, because the List&lt;T&gt; enumerator checks
    /// its version.
    /// </summary>
    System.Collections.Generic.IEnumerator<T> System.Collections.Generic.IEnumerable<T>.GetEnumerator()
    {
      return _list.GetEnumerator();
    }

    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
    {
      return ((System.Collections.IEnumerable)_list).GetEnumerator();
    }

    #endregion

    #region  Private methods

    private void InitializeInstance()
    {
      _list = new List<T>();
    }

    #endregion

  }
}
