/*
 * Declares a registry of loggers keyed by string, with add, remove and remove-all.
 */
namespace Milavel.General.ComFramework.Loggers
{
  using System;

  public interface IgLogManager
  {
    IgLogger this[String key] { get; }

    void Add( String key, IgLogger logger );
    void Remove( String key );
    void RemoveAll();
  }
}
