namespace Milavel.General.ComFramework.SubClasses.Systems.Collections.Generics
{
  using System.Collections.Generic;

  /// <summary>
  /// List interface of the framework's list classes.
  /// </summary>
  public interface IgList<T> : IList<T>
  {
  }
}
