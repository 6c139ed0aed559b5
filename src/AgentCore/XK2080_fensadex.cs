/*
 * Finds license stores and tests licenses for a product, using small helper classes and lazy store
 * iterators. qli asks each store in turn to handle a token and stops at the first that accepts it.
 * qlj hands its two arguments to PermutedExecutionServices.ExecuteMethod under a fixed identifier.
 * The nested sealed classes each hold values set by the caller and expose one single-argument
 * method, so an instance method can be passed to LINQ as a predicate or projection. XP and XJ are
 * iterator state machines that fetch stores from a StoreManager by id, and XP also descends into
 * the child stores of parent stores.
 */
using Jalvavel.Agent.Licensing;
using Jalvavel.Agent.Storage;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

public static class XK2080_fensadex
{
    /// <summary>
    /// Stores are tried in enumeration order, and the first whose udt returns true ends the search,
    /// so later stores are never consulted. An empty sequence, or one where every udt returns
    /// false, falls through to the throw.
    /// </summary>
    public static void qli(this IEnumerable<Xf2080_fensadex> stores, string tokenName, L2080_fensadex product) 
    {
        foreach (var store in stores) {
            if (store.udt(tokenName, product)) {
                return;
            }
        }
        // The exception identifies the product by a vendor, product and version tuple, the same
        // shape the storage exceptions in this code use.
        throw new UserTokenNotFoundException(tokenName, Tuple.Create(product.Vendor, product.Product, product.Version));
    }

    /// <summary>
    /// NoInlining keeps this method as its own frame instead of letting the JIT fold it into
    /// callers.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void qlj(this XX2080_fensadex gm, L2080_fensadex gn) 
    {
        object[] a = new object[2];
        a[0] = gm;
        a[1] = gn;
        // The target and both type arrays are null, so gm and gn reach the callee only through
        // array a, in that order.
        Jalvavel.Agent.Core.Execution.PermutedExecutionServices.ExecuteMethod(((object)(null)), "5d04e42f12664558b0aef81c20f9b66f", "fensadex", a, ((Type[])(null)), ((Type[])(null)));
    }

    [Serializable]
    public sealed class XD2080_fensadex
    {
        public static Func<ILicense, int> bk;

        /// <summary>
        /// wyr reads no instance state, so this one shared instance serves every caller.
        /// </summary>
        public static readonly XK2080_fensadex.XD2080_fensadex bj = new XK2080_fensadex.XD2080_fensadex();

        public XD2080_fensadex() 
        {
        }

        /// <summary>
        /// Casts to Tb2080_fensadex before calling buf, so any other ILicense implementation throws
        /// InvalidCastException.
        /// </summary>
        public int wyr(ILicense license) 
        {
            return ((Tb2080_fensadex)license).buf();
        }
    }

    public sealed class Xb2080_fensadex
    {
        public gQ2080_fensadex exl;

        public Func<ILicense, bool> exm;

        public Xb2080_fensadex() 
        {
        }

        /// <summary>
        /// True only for an evaluation license whose key differs from exl.dkz. exl must be assigned
        /// first, or the call throws NullReferenceException.
        /// </summary>
        public bool hlf(ILicense license) 
        {
            return license.IsEvaluation && license.ActivationKey != exl.dkz;
        }
    }

    public sealed class XA2080_fensadex
    {
        public string pxm;

        public XA2080_fensadex() 
        {
        }

        /// <summary>
        /// Ordinal, case-insensitive match, so "Store" and "STORE" are equal. A null pxm gives
        /// false, but a null from wr() throws.
        /// </summary>
        public bool asy(XX2080_fensadex store) 
        {
            return store.wr().Equals(pxm, System.StringComparison.OrdinalIgnoreCase);
        }
    }

    public sealed class XS2080_fensadex
    {
        public ik2080_fensadex rlk;

        public Ti2080_fensadex rll;

        public gQ2080_fensadex rlm;

        public XS2080_fensadex() 
        {
        }

        public ik2080_fensadex jgx() 
        {
            return rlk;
        }

        /// <summary>
        /// Item1, the store, is dropped, and each entry is mapped through rll.wir. Select is lazy,
        /// so rll is read only when the result is enumerated.
        /// </summary>
        public IEnumerable<ILicense> jgy(Tuple<U2080_fensadex, IEnumerable<Tf2080_fensadex>> storeLicenses) 
        {
            return storeLicenses.Item2.Select(rll.wir);
        }

        /// <summary>
        /// The reverse test of the key check in Xb2080_fensadex.hlf, without the evaluation
        /// condition.
        /// </summary>
        public bool jgz(ILicense license) 
        {
            return license.ActivationKey == rlm.dkz;
        }
    }

    public sealed class Xo2080_fensadex
    {
        public gQ2080_fensadex fjd;

        public Xo2080_fensadex() 
        {
        }

        /// <summary>
        /// Strictly greater: with buf() at 5 and coi() at 5 the result is false, and at 6 it is
        /// true.
        /// </summary>
        public bool egc(ILicense license) 
        {
            return ((Tb2080_fensadex)license).buf() > fjd.coi();
        }
    }

    /// <summary>
    /// Serves as both sequence and cursor. A state of -2 marks an instance not yet handed out, 0 a
    /// cursor ready to start, and -1 one that has started.
    /// </summary>
    public sealed class XP2080_fensadex : IEnumerable<XX2080_fensadex>, IEnumerator<XX2080_fensadex>
    {
        /// <summary>
        /// vxk and vxm are the caller's inputs, copied into storageType and storageIds of each
        /// cursor in GetEnumerator.
        /// </summary>
        public StoreManager vxk;

        public ReadOnlyCollection<Guid> vxm;

        private StoreManager storageType;

        private ReadOnlyCollection<Guid> storageIds;

        private int state;

        private XX2080_fensadex current;

        /// <summary>
        /// Recorded so that only the creating thread may reuse this instance as its own cursor.
        /// </summary>
        private int initialThreadId;

        private IEnumerator<XX2080_fensadex> stores;

        [System.Diagnostics.DebuggerHidden]
        public XP2080_fensadex(int state) 
        {
            this.state = state;
            this.initialThreadId = Environment.CurrentManagedThreadId;
        }

        private IEnumerable<XX2080_fensadex> EnumerateStores() 
        {
            // ToArray calls cpi once and keeps the result, so both passes below read the same
            // list.
            object[] storages = storageType.cpi(storageIds).ToArray<object>();
            // All direct matches come first, then the children of each parent in list order. A
            // store that is both types appears once as itself and again through its children.
            foreach (var store in storages.OfType<XX2080_fensadex>()) {
                yield return store;
            }
            foreach (var parent in storages.OfType<O2080_fensadex>()) {
                foreach (var child in parent.EnumerateChildStores().OfType<XX2080_fensadex>()) {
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
        /// The inner iterator is created on the first call only. Once it is exhausted, every later
        /// call returns false.
        /// </summary>
        bool System.Collections.IEnumerator.MoveNext() 
        {
            if (state == 0) {
                state = -1;
                stores = EnumerateStores().GetEnumerator();
            }
            // stores stays null when MoveNext is called on an instance that was never turned into
            // a cursor, and that case reports an empty sequence.
            if (stores == null || !stores.MoveNext()) {
                return false;
            }
            current = stores.Current;
            return true;
        }

        XX2080_fensadex IEnumerator<XX2080_fensadex>.Current 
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
            // A cursor cannot rewind, so a second pass needs a new GetEnumerator call.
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
        IEnumerator<XX2080_fensadex> System.Collections.Generic.IEnumerable<XX2080_fensadex>.GetEnumerator() 
        {
            XK2080_fensadex.XP2080_fensadex enumerator;
            // The instance reuses itself only on the first request from the creating thread. Any
            // later or cross-thread request gets a fresh cursor, so overlapping enumerations never
            // share a position.
            if (this.state == -2 && this.initialThreadId == Environment.CurrentManagedThreadId) {
                this.state = 0;
                enumerator = this;
            } else {
                enumerator = new XK2080_fensadex.XP2080_fensadex(0);
            }
            enumerator.storageType = this.vxk;
            enumerator.storageIds = this.vxm;
            return enumerator;
        }

        [System.Diagnostics.DebuggerHidden]
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() 
        {
            return ((IEnumerable<XX2080_fensadex>)this).GetEnumerator();
        }
    }

    /// <summary>
    /// Same state machine as XP2080_fensadex, but it yields only stores that are themselves
    /// Xf2080_fensadex and does not visit child stores.
    /// </summary>
    public sealed class XJ2080_fensadex : IEnumerable<Xf2080_fensadex>, IEnumerator<Xf2080_fensadex>
    {
        public StoreManager qfo;

        public ReadOnlyCollection<Guid> qfq;

        private StoreManager storageType;

        private ReadOnlyCollection<Guid> storageIds;

        private int state;

        private Xf2080_fensadex current;

        private int initialThreadId;

        private IEnumerator<Xf2080_fensadex> stores;

        [System.Diagnostics.DebuggerHidden]
        public XJ2080_fensadex(int state) 
        {
            this.state = state;
            this.initialThreadId = Environment.CurrentManagedThreadId;
        }

        private IEnumerable<Xf2080_fensadex> EnumerateStores() 
        {
            // The id lookup is done once per enumeration, and the result is filtered by type.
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
            XK2080_fensadex.XJ2080_fensadex enumerator;
            if (this.state == -2 && this.initialThreadId == Environment.CurrentManagedThreadId) {
                this.state = 0;
                enumerator = this;
            } else {
                enumerator = new XK2080_fensadex.XJ2080_fensadex(0);
            }
            enumerator.storageType = this.qfo;
            enumerator.storageIds = this.qfq;
            return enumerator;
        }

        [System.Diagnostics.DebuggerHidden]
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() 
        {
            return ((IEnumerable<Xf2080_fensadex>)this).GetEnumerator();
        }
    }
}
