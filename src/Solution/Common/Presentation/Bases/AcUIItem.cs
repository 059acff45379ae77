/*
 * Base for UI items that tell listeners when one of their values changes. Derived classes call
 * RaiseItemChangedEvent with a property name, which GetPropertyName can take from a lambda. The
 * event is then dispatched through CgGeneralUtil.BeginInvoke unless notifications are switched
 * off. The copy constructor takes over the source's handlers and enabled flag, and disposal drops
 * all handlers.
 */
using System;
using System.Linq.Expressions;

using Milavel.General.ComFramework.Loggers;
using Milavel.General.ComFramework.Utils;
using Milavel.General.WinFramework.Bases;
using Milavel.General.WinFramework.Events;

using Milavel.Solution.Common.Framework.Definitions;

namespace Milavel.Solution.Common.Presentation.Bases
{
    public abstract class AcUIItem
        : AgUIItem, IcUIItem
    {
        #region field
        /// <summary>
        /// Backing delegate for the custom event accessors; null means there are no subscribers.
        /// </summary>
        private GeneralHandler<IcUIItemChangedEventArgs> _itemChangedEvent;
        /// <summary>
        /// Setting this to false suppresses notifications, for example while several values change
        /// together.
        /// </summary>
        private bool _isItemChangedEventEnabled = true;
        #endregion

        #region constructor
        protected AcUIItem()
        {
            this.InitializeInstance();
        }
        protected AcUIItem(AcUIItem source)
            : base(source)
        {
            this.CloneInstance(source);
        }
        #endregion

        #region destructor
        ~AcUIItem()
        {
            this.Dispose(false);
        }
        #endregion

        #region event
        public event GeneralHandler<IcUIItemChangedEventArgs> ItemChangedEvent
        {
            add
            {
                GeneralHandler<IcUIItemChangedEventArgs> h = value;
                _itemChangedEvent += h;
            }
            remove
            {
                GeneralHandler<IcUIItemChangedEventArgs> h = value;
                // Removal is skipped when nothing is subscribed or the handler passed in is null.
                if (!CgInstanceUtil.IsNull(_itemChangedEvent)
                    && !CgInstanceUtil.IsNull(h))
                {
                    _itemChangedEvent -= h;
                }
            }
        }
        #endregion

        #region property
        public bool IsItemChangedEventEnabled
        {
            get { return _isItemChangedEventEnabled; }
            set
            {
                bool b = value;
                if (b != _isItemChangedEventEnabled)
                {
                    _isItemChangedEventEnabled = b;
                }
            }
        }
        #endregion

        #region method

        #region public
        #endregion

        #region protected
        protected void RaiseItemChangedEvent(string itemName)
        {
            // The one-argument form raises the event with an empty category.
            this.RaiseItemChangedEvent("", itemName);
        }
        protected void RaiseItemChangedEvent(string itemCategory, string itemName)
        {
            if (this.IsItemChangedEventEnabled)
            {
                string ic = itemCategory;
                string iv = itemName;

                // The event args are built only when notifications are enabled.
                IcUIItemChangedEventArgs e = new CcUIItemChangedEventArgs(ic, iv);

                //NOTE: WARNING: 非同期呼び出しによるnullException対応
                CgGeneralUtil<IcUIItemChangedEventArgs>.BeginInvoke(
                    _itemChangedEvent, this, e);
            }
        }
        /// <summary>
        /// Expects a member-access lambda such as () =&gt; Name and returns "Name"; any other body
        /// shape throws InvalidCastException at the cast.
        /// </summary>
        protected string GetPropertyName<T>(Expression<Func<T>> e)
        {
            var body = (MemberExpression)e.Body;

            return body.Member.Name;
        }

        #region override
        protected virtual IgLogger Logger
        {
            get
            {
                //ロガー取得
                string key = CcConstUtil.LOG_KEY;
                IgLogger logger = CgLogManager.Global[key];

                return logger;
            }
        }

        protected override void DisposeCore(bool disposing)
        {
            if (disposing)
            {
                TerminateInstance();
            }

            base.DisposeCore(disposing);
        }
        #endregion

        #endregion

        #region private
        private void InitializeInstance()
        {
            _itemChangedEvent = null;
            _isItemChangedEventEnabled = true;        
        }
        private void CloneInstance(AcUIItem source)
        {
            // Delegates are immutable, so both items start with the same handlers, but later
            // subscriptions on one do not reach the other.
            _itemChangedEvent = source._itemChangedEvent;
            _isItemChangedEventEnabled = source._isItemChangedEventEnabled;
        }
        private void TerminateInstance()
        {
            // Clearing the delegate releases the references to the subscribers.
            _itemChangedEvent = null;
        }
        #endregion

        #endregion
    }
}
