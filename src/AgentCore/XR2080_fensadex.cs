/*
 * Maps stores of type Xf2080_fensadex to results for one product, and lists those stores from a
 * StoreManager. Xl2080_fensadex holds the product and passes each store to jdk. Xy2080_fensadex
 * lazily yields, by id, the stores that are directly of that type, with no descent into child
 * stores.
 */
using Jalvavel.Agent.Storage;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

public static partial class XR2080_fensadex
{
    public sealed class Xl2080_fensadex
    {
        public L2080_fensadex fgj;

        public Xl2080_fensadex() 
        {
        }

        /// <summary>
        /// Takes one argument, so the method can be passed to Select, with fgj set beforehand. jdk
        /// receives the store and product in that order.
        /// </summary>
        public TB2080_fensadex dqt(Xf2080_fensadex store) 
        {
            return XR2080_fensadex.jdk(store, this.fgj);
        }
    }

    /// <summary>
    /// Acts as both the sequence and, on first use by the creating thread, its own cursor.
    /// </summary>
    public sealed class Xy2080_fensadex : IEnumerable<Xf2080_fensadex>, IEnumerator<Xf2080_fensadex>
    {
        public StoreManager fdd;

        public ReadOnlyCollection<Guid> fdf;

        private StoreManager storageType;

        private ReadOnlyCollection<Guid> storageIds;

        private int state;

        private Xf2080_fensadex current;

        private int initialThreadId;

        private IEnumerator<Xf2080_fensadex> stores;

        [System.Diagnostics.DebuggerHidden]
        public Xy2080_fensadex(int state) 
        {
            this.state = state;
            this.initialThreadId = Environment.CurrentManagedThreadId;
        }

        private IEnumerable<Xf2080_fensadex> EnumerateStores() 
        {
            // cpi runs once per enumeration, and the result is copied before filtering, so the
            // list is read only once.
            object[] storages = storageType.cpi(storageIds).ToArray<object>();
            foreach (var store in storages.OfType<Xf2080_fensadex>()) {
                yield return store;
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
        /// The first call moves state from 0 to -1 and starts the inner iterator. An instance that
        /// never became a cursor has no iterator and returns false.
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

        Xf2080_fensadex IEnumerator<Xf2080_fensadex>.Current 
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
        IEnumerator<Xf2080_fensadex> System.Collections.Generic.IEnumerable<Xf2080_fensadex>.GetEnumerator() 
        {
            XR2080_fensadex.Xy2080_fensadex enumerator;
            // Reuses this instance only when it is new and on the creating thread. Otherwise a
            // fresh cursor in state 0 is returned, with fdd and fdf copied in.
            if (this.state == -2 && this.initialThreadId == Environment.CurrentManagedThreadId) {
                this.state = 0;
                enumerator = this;
            } else {
                enumerator = new XR2080_fensadex.Xy2080_fensadex(0);
            }
            enumerator.storageType = this.fdd;
            enumerator.storageIds = this.fdf;
            return enumerator;
        }

        [System.Diagnostics.DebuggerHidden]
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() 
        {
            return ((IEnumerable<Xf2080_fensadex>)this).GetEnumerator();
        }
    }
}
