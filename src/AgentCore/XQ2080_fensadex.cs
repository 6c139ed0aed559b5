/*
 * Helpers for reading licenses from stores, built around U2080_fensadex. Xh2080_fensadex pairs a
 * store with what scm returns for a given product and flag. Xs2080_fensadex wraps a failure as a
 * ReadingStorageInaccessibleException tagged with the product. Xw2080_fensadex lazily yields the
 * stores found in a StoreManager for a list of ids, including every child of each parent store.
 */
using Jalvavel.Agent.Storage;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

public static partial class XQ2080_fensadex
{
    public sealed class Xh2080_fensadex
    {
        public L2080_fensadex vao;

        public bool vap;

        public Xh2080_fensadex() 
        {
        }

        /// <summary>
        /// The store is kept as Item1, so each group of licenses stays tied to its source. vao and
        /// vap are read when ako runs, not when the instance is built.
        /// </summary>
        public Tuple<U2080_fensadex, IEnumerable<Tf2080_fensadex>> ako(U2080_fensadex store) 
        {
            return Tuple.Create(store, XQ2080_fensadex.scm(store, this.vao, this.vap));
        }
    }

    public sealed class Xs2080_fensadex
    {
        public L2080_fensadex tlc;

        public Xs2080_fensadex() 
        {
        }

        /// <summary>
        /// The given exception becomes the inner exception, so the original failure is kept, and
        /// the product triple identifies which read failed. tlc must be set, or this throws
        /// NullReferenceException.
        /// </summary>
        public Exception ilb(Exception inner) 
        {
            return new ReadingStorageInaccessibleException(Tuple.Create(tlc.Vendor, tlc.Product, tlc.Version), inner);
        }
    }

    /// <summary>
    /// Same enumerable and cursor pattern as the store iterators elsewhere: state -2 for a new
    /// sequence, 0 for a ready cursor, and -1 once started.
    /// </summary>
    public sealed class Xw2080_fensadex : IEnumerable<U2080_fensadex>, IEnumerator<U2080_fensadex>
    {
        public StoreManager rjw;

        public ReadOnlyCollection<Guid> rjy;

        private StoreManager storageType;

        private ReadOnlyCollection<Guid> storageIds;

        private int state;

        private U2080_fensadex current;

        private int initialThreadId;

        private IEnumerator<U2080_fensadex> stores;

        [System.Diagnostics.DebuggerHidden]
        public Xw2080_fensadex(int state) 
        {
            this.state = state;
            this.initialThreadId = Environment.CurrentManagedThreadId;
        }

        private IEnumerable<U2080_fensadex> EnumerateStores() 
        {
            // Snapshotting the lookup keeps the direct pass and the parent pass consistent and
            // calls cpi only once.
            object[] storages = storageType.cpi(storageIds).ToArray<object>();
            foreach (var store in storages.OfType<U2080_fensadex>()) {
                yield return store;
            }
            foreach (var parent in storages.OfType<O2080_fensadex>()) {
                // Children are yielded without a type filter, whatever EnumerateChildStores
                // returns. Direct stores always come before any child.
                foreach (var child in parent.EnumerateChildStores()) {
                    yield return child;
                }
            }
        }

        [System.Diagnostics.DebuggerHidden]
        void System.IDisposable.Dispose() 
        {
            if (stores != null) {
                stores.Dispose();
            }
        }

        /// <summary>
        /// Starts the inner iterator on the first call. Calls made after the end keep returning
        /// false.
        /// </summary>
        bool System.Collections.IEnumerator.MoveNext() 
        {
            if (state == 0) {
                state = -1;
                stores = EnumerateStores().GetEnumerator();
            }
            if (stores == null || !stores.MoveNext()) {
                return false;
            }
            current = stores.Current;
            return true;
        }

        U2080_fensadex IEnumerator<U2080_fensadex>.Current 
        {
            [System.Diagnostics.DebuggerHidden]
            get 
            {
                return this.current;
            }
        }

        [System.Diagnostics.DebuggerHidden]
        void System.Collections.IEnumerator.Reset() 
        {
            throw new NotSupportedException();
        }

        object System.Collections.IEnumerator.Current 
        {
            [System.Diagnostics.DebuggerHidden]
            get 
            {
                return this.current;
            }
        }

        [System.Diagnostics.DebuggerHidden]
        IEnumerator<U2080_fensadex> System.Collections.Generic.IEnumerable<U2080_fensadex>.GetEnumerator() 
        {
            XQ2080_fensadex.Xw2080_fensadex enumerator;
            // A fresh cursor is made unless this is the first request on the creating thread, so
            // parallel foreach loops stay independent.
            if (this.state == -2 && this.initialThreadId == Environment.CurrentManagedThreadId) {
                this.state = 0;
                enumerator = this;
            } else {
                enumerator = new XQ2080_fensadex.Xw2080_fensadex(0);
            }
            enumerator.storageType = this.rjw;
            enumerator.storageIds = this.rjy;
            return enumerator;
        }

        [System.Diagnostics.DebuggerHidden]
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() 
        {
            return ((IEnumerable<U2080_fensadex>)this).GetEnumerator();
        }
    }
}
