/*
 * Declares a cloneable group of settings that loads from, and saves to, a configuration passed in.
 */
namespace Milavel.General.ComFramework.Configurations
{
  using System;

  public interface IgSection : ICloneable
  {
    void Load( IgConfiguration configuration );
    void Save( IgConfiguration configuration );
  }
}
