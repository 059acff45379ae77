/*
 * Base for disposable types: Dispose() and the finalizer both route through Dispose(bool), which
 * calls the overridable DisposeCore once and then sets the disposed flag, so later calls do
 * nothing.
 */
using System;

using Newtonsoft.Json;

namespace Milavel.General.ComFramework.SubClasses.Systems
{
  [Serializable]
  abstract public class AgDisposable : IgDisposable
  {
    #region Forward declarations

    private bool _isDisposed;

    #endregion

    #region Constructors

    protected AgDisposable()
      : base()
    {
      this.InitializeInstance();
    }

    ~AgDisposable()
    {
      this.Dispose(false);
    }

    #endregion

    #region Public properties

    [JsonIgnore]
    public bool IsDisposed
    {
      get
      {
        return _isDisposed;
      }
    }

    #endregion

    #region Public methods

    public void Dispose()
    {
      this.Dispose(true);
      // Cleanup has already run, so the finalizer is skipped for this instance.
      GC.SuppressFinalize(this);
    }

    #endregion

    #region Protected methods

    protected void Dispose(bool disposing)
    {
      if (!this.IsDisposed)
      {
        // Dispose managed and unmanaged resources.
        this.DisposeCore(disposing);

        // Set _isDisposed flag.
        _isDisposed = true;
      }
    }

    /// <summary>
    /// Override point; disposing is true when called from Dispose() and false from the finalizer,
    /// when managed members may already have been finalized.
    /// </summary>
    protected virtual void DisposeCore(bool disposing)
    {
      // Nothing to do.
    }

    #endregion

    #region Private methods

    private void InitializeInstance()
    {
      _isDisposed = false;
    }

    #endregion
  }
}
