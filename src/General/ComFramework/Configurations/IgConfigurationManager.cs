/*
 * Declares a registry of configurations keyed by string, with load and save for one key or for all
 * keys. The per-key Load and Save return a Boolean, while LoadAll and SaveAll return nothing.
 */
namespace Milavel.General.ComFramework.Configurations
{
  using System;
  using System.Collections.Generic;

  public interface IgConfigurationManager
  {
    #region プロパティー

    IgConfiguration this[String key] { get; }

    List<KeyValuePair<String, String>> PathList { get; }

    #endregion

    #region メソッド

    void Add( String key, IgConfiguration configuration );
    void Remove( String key );
    void RemoveAll();
    Boolean Load( String key );
    void LoadAll();
    Boolean Save( String key );
    void SaveAll();

    #endregion
  }
}
