namespace System.Data.SqlServerCe
{
    /// <summary>
    /// Maintains weak references to objects.
    /// </summary>
    internal class WeakReferenceCache
    {
        #region Members

        /// <summary>
        /// WeakReferences to objects.
        /// </summary>
        protected WeakReference[] items;

        /// <summary>
        /// Whether to track resurrection (true) or not (see WeakReference for details).
        /// </summary>
        private bool _trackResurrection;

        #endregion

        #region Properties and Indexers

        /// <summary>
        /// The count of WeakReferences contained.
        /// </summary>
        internal int Count
        {
            get
            {
                lock (this)
                {
                    // This is the array capacity, including empty and reclaimed slots, not the
                    // number of live objects.
                    return this.items.Length;
                }
            }
        }

        #endregion

        #region Construction / Finalization

        static WeakReferenceCache()
        {
            KillBitHelper.ThrowIfKillBitIsSet();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Creates a new WeakReferenceCache (size is variable; currently default is 20 items).
        /// </summary>
        internal WeakReferenceCache(bool trackResurrection)
        {
            this.items = new WeakReference[20];
            this._trackResurrection = trackResurrection;
        }

        /// <summary>
        /// Helper function to add an item to the cache.
        /// </summary>
        /// <param name="value">The item to add.</param>
        /// <returns>The index for that value.</returns>
        internal int Add(object value)
        {
            lock (this)
            {
                int itemLength = this.items.Length;
                int indx;
                WeakReference wr;

                // The lowest free slot wins, so indexes stay compact and a slot number can be
                // handed out again after its object is gone.
                for (indx = 0; indx < itemLength; indx++)
                {
                    wr = this.items[indx];
                    if (null == wr)
                    {
                        this.items[indx] = new WeakReference(value, this._trackResurrection);
                        return indx;
                    }
                    if (!ADP.IsAlive(wr))
                    {
                        // The existing WeakReference is retargeted instead of replaced, keeping
                        // its resurrection-tracking setting.
                        wr.Target = value;
                        return indx;
                    }
                }

                // if we made it this far, we need to grow the size of our array.
                // we'll add 15 elements to the current length
                // (a length of 5 grows to exactly 15).

                int incValue = (5 == itemLength ? 15 : itemLength + 15);

                // With the default 20 slots all in use, the array grows to 35 and the new object
                // takes slot 20.
                WeakReference[] tempArray = new WeakReference[incValue];
                for (int i = 0; i < itemLength; i++)
                    tempArray[i] = this.items[i];

                // The first slot past the old contents is always empty, so the new object goes
                // there and its index is the old length.
                tempArray[itemLength] = new WeakReference(value, this._trackResurrection);
                this.items = tempArray;

                return itemLength;
            }
        }

        /// <summary>
        /// Returns the object at the specified index.
        /// </summary>
        /// <param name="indx">The index of the object to retrieve.</param>
        /// <returns>The object at the specified index.</returns>
        internal Object GetObject(int indx)
        {
            lock (this)
            {
                // An index outside the array throws; a cleared or reclaimed slot yields null.
                WeakReference wr = this.items[indx];
                if (ADP.IsAlive(wr))
                    return wr.Target;
                else
                    return null;
            }
        }

        /// <summary>
        /// Removes the specified value from the cache.
        /// </summary>
        /// <param name="value">The item to remove.</param>
        internal void Remove(object value)
        {
            lock (this)
            {
                int length = this.items.Length;
                for (int index = 0; index < length; index++)
                {
                    WeakReference wr = this.items[index];
                    // Matching is by reference, and only the first match is cleared.
                    if ((ADP.IsAlive(wr)) && (value == wr.Target))
                    {
                        // A null slot is picked up again by the next Add.
                        this.items[index] = null;
                        break;
                    }
                }
            }
        }

        internal void RemoveAt(int index)
        {
            lock (this)
            {
                // The slot number may be handed out again, so callers must not keep using it after
                // removal.
                this.items[index] = null;
            }
        }

        #endregion
    }
}
