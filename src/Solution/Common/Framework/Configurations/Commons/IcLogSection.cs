namespace Milavel.Solution.Common.Framework.Configurations.Commons
{
  using System;
  using Milavel.General.ComFramework.Configurations;
  using Milavel.General.ComFramework.Loggers;

  /// <summary>
  /// ログセクションインターフェース
  /// </summary>
  public interface IcLogSection : IcSection
  {
    #region プロパティー

    /// <summary>
    /// ディレクトリパス
    /// </summary>
    String Directory { get; }

    /// <summary>
    /// ログ出力
    /// </summary>
    EgLevel Level { get; }

    /// <summary>
    /// ログファイルの最大バイト数
    /// <para>0 = 制限なし</para>
    /// <para>n = 制限あり</para>
    /// </summary>
    Int64 MaxByte { get; }

    /// <summary>
    /// ログファイルの最大カウント数
    /// <para>0 = 制限なし</para>
    /// <para>n = 制限あり</para>
    /// </summary>
    Int64 MaxCount { get; }

    #endregion
  }
}
