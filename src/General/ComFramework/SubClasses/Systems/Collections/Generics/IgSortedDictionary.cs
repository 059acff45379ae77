namespace Milavel.General.ComFramework.SubClasses.Systems.Collections.Generics
{
  using System.Collections.Generic;

  /// <summary>
  /// Dictionary interface of the framework's SortedDictionary classes.
  /// </summary>
  public interface IgSortedDictionary<TKey, TValue> : IDictionary<TKey, TValue>
  {
  }
}
