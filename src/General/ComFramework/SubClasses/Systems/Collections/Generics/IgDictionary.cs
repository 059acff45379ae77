namespace Milavel.General.ComFramework.SubClasses.Systems.Collections.Generics
{
  using System.Collections.Generic;

  /// <summary>
  /// Dictionary interface of the framework's Dictionary classes.
  /// </summary>
  public interface IgDictionary<TKey, TValue> : IDictionary<TKey, TValue>
  {
  }
}
