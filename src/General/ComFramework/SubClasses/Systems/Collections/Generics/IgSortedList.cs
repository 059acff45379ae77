namespace Milavel.General.ComFramework.SubClasses.Systems.Collections.Generics
{
  using System.Collections.Generic;

  /// <summary>
  /// Dictionary interface of the framework's SortedList classes.
  /// </summary>
  public interface IgSortedList<TKey, TValue> : IDictionary<TKey, TValue>
  {
  }
}
