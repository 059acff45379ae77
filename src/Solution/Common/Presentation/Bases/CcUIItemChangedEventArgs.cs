/*
 * Concrete item-change event args that AcUIItem creates when it raises ItemChangedEvent. It adds
 * nothing beyond the base's category and name.
 */
namespace Milavel.Solution.Common.Presentation.Bases
{
    public class CcUIItemChangedEventArgs : AcUIItemChangedEventArgs
    {
        /// <summary>
        /// Passes an empty category when only a name is given.
        /// </summary>
        public CcUIItemChangedEventArgs(string itemName)
            : this("", itemName)
        {
        }
        public CcUIItemChangedEventArgs(string itemCategory, string itemName)
            : base(itemCategory, itemName)
        {
            this.InitializeInstance();
        }

        ~CcUIItemChangedEventArgs()
        {
        }

        private void InitializeInstance()
        {
        }
    }
}
