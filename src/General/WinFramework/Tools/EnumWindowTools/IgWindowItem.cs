/*
 * Declares a disposable view of one native window keyed by its IntPtr handle. It exposes the
 * owner, title, class name, state, geometry and style values, and has calls to bring the window to
 * the foreground and send it text.
 */
namespace Milavel.General.WinFramework.Tools.EnumWindowTools
{
  using System;
  using System.Drawing;
  using Milavel.General.ComFramework.SubClasses.Systems;

  public interface IgWindowItem : IgDisposable
  {
    #region プロパティー

    IntPtr Handle { get; }

    IntPtr OwnerHandle { get; }

    String Title { get; }

    String ClassName { get; }

    /// <summary>
    /// Iconic and Maximised are the only state flags with setters; Visible is read-only.
    /// </summary>
    Boolean Iconic { get; set; }

    Boolean Maximised { get; set; }

    Boolean Visible { get; }

    Rectangle Rect { get; }

    Point Location { get; }

    Size Size { get; }

    EnmWindowStyle WindowStyle { get; }

    EnmExtendedWindowStyle ExtendedWindowStyle { get; }

    #endregion

    #region メソッド

    void SetForground();
    void SendKey( Int32 waitMilliseconds, String sendText );

    #endregion
  }
}
