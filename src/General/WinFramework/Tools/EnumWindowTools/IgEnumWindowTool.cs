/*
 * Declares a disposable window enumerator. GetWindows, with or without a parent handle, returns
 * nothing, so its results are read from WindowItemList.
 */
namespace Milavel.General.WinFramework.Tools.EnumWindowTools
{
  using System;
  using System.Collections.Generic;
  using Milavel.General.ComFramework.SubClasses.Systems;

  public interface IgEnumWindowTool : IgDisposable
  {
    List<IgWindowItem> WindowItemList { get; }

    void GetWindows();
    void GetWindows( IntPtr hWndParent );
  }
}
