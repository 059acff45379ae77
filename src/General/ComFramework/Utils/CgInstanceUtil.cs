using System;
using System.Windows.Forms;
using Milavel.General.ComFramework.SubClasses.Systems;

namespace Milavel.General.ComFramework.Utils
{
  /// <summary>
  /// Instance tests, creation and disposal shared by every layer.
  /// </summary>
  public static class CgInstanceUtil
  {
    #region 判定メソッド

    public static bool IsNull(object target)
    {
      return target == null;
    }

    public static bool IsNotNull(object target)
    {
      return target != null;
    }

    /// <summary>
    /// Not null and not yet disposed (a Control's or an IgDisposable's IsDisposed).
    /// </summary>
    public static bool IsAlived(object target)
    {
      if (IsNull(target))
      {
        return false;
      }

      if (target is IgDisposable)
      {
        return !((IgDisposable)target).IsDisposed;
      }

      if (target is Control)
      {
        return !((Control)target).IsDisposed;
      }

      return true;
    }

    #endregion

    #region 生成・破棄メソッド

    /// <summary>
    /// Creates an instance through the type's constructor without arguments, public or not.
    /// </summary>
    public static object Create(Type type)
    {
      return Activator.CreateInstance(type, true);
    }

    /// <summary>
    /// Disposes the target, then sets the reference to null.
    /// </summary>
    public static void Dispose<T>(ref T target)
    {
      IDisposable disposable = target as IDisposable;
      if (IsNotNull(disposable))
      {
        disposable.Dispose();
      }

      target = default(T);
    }

    #endregion
  }
}
