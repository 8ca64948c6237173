/*
 * Replays a source enumerator's items from a cache list, so that after Reset the same items come
 * back without pulling the source again. MoveNext serves items from the cache while the position
 * is behind the cache's end. Only past that end does it ask the source, appending each new item.
 * Current always reads the cache at the position.
 */
using Sellevia.Common.List.Template.Interfaces;

namespace Sellevia.Common.Collection.List.Implementation {
    public class CachedEnumerator<T> : IEnumerator<T> {
        private readonly Common.List.Template.Interfaces.IEnumerator<T> baseEnumerator;
        private readonly Collection.List.Interfaces.IListServices<T> cacheList;
        /// <summary>
        /// Null before the first MoveNext and after Reset; -1 marks the slot before the first
        /// cached item.
        /// </summary>
        private long? currentPosition;

        public CachedEnumerator(Common.List.Template.Interfaces.IEnumerator<T> baseEnumerator,
                                Collection.List.Interfaces.IListServices<T> cacheList) {
            this.baseEnumerator = baseEnumerator;
            this.cacheList = cacheList;
        }

        public CachedEnumerator(Common.List.Template.Interfaces.IEnumerator<T> baseEnumerator) : this(baseEnumerator,
            new ListServices<T>()) { }

        protected Collection.List.Interfaces.IListServices<T> CacheList => cacheList;

        public void Dispose() { }

        public bool MoveNext() {
            if (!currentPosition.HasValue) {
                currentPosition = -1;
            }

            try {
                if (currentPosition < cacheList.Count - 1) {
                    return true;
                }

                var result = baseEnumerator.MoveNext();

                if (result) {
                    var newObj = baseEnumerator.Current;
                    CacheList.Add(newObj);
                }

                return result;
            } finally {
                // This runs on every path, so the position advances even when false is returned.
                // With three cached items and an exhausted source, the fourth call returns false
                // and leaves the position at 3, where Current throws.
                currentPosition = currentPosition + 1;
            }
        }

        public void Reset() {
            currentPosition = null;
        }

        public T Current {
            get {
                if (currentPosition == null || CacheList.Count == 0 || CacheList.Count <= currentPosition) {
                    throw new System.InvalidOperationException();
                }

                return CacheList[currentPosition.GetValueOrDefault()];
            }
        }

        object System.Collections.IEnumerator.Current => Current;
    }
}
