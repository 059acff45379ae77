/*
 * Carries the category and name of a changed UI item to the ItemChangedEvent handlers. Both values
 * are set once in the constructor and exposed read-only.
 */
using Milavel.General.WinFramework.Events;

namespace Milavel.Solution.Common.Presentation.Bases
{
    public abstract class AcUIItemChangedEventArgs
        : AgEventArgs, IcUIItemChangedEventArgs
    {
        #region field
        private string _itemCategory = null;
        private string _itemName = null;
        #endregion

        /// <summary>
        /// The one-argument form passes an empty category, not null.
        /// </summary>
        public AcUIItemChangedEventArgs(string itemName)
            : this("", itemName)
        {
        }
        public AcUIItemChangedEventArgs(string itemCategory, string itemName)
        {
            this.InitializeInstance(itemCategory, itemName);
        }
        ~AcUIItemChangedEventArgs()
        {
        }

        #region property
        public string ItemCategory
        {
            get { return _itemCategory; }
        }
        public string ItemName
        {
            get { return _itemName; }
        }
        #endregion

        #region private
        private void InitializeInstance(string itemCategory, string itemName)
        {
            _itemCategory = itemCategory;
            _itemName = itemName;
        }
        #endregion
    }
}
