/*
 * Walks a source enumerable and yields only the items the selector accepts, testing each item when
 * MoveNext reaches it instead of building a filtered list first.
 */
using System.Collections;
using Sellevia.Common.Collection.List.Interfaces;
using Sellevia.Common.List.Template.Interfaces;

namespace Sellevia.Common.Collection.List.Implementation {
    public class LazyListSelectorEnumerator<T> : Common.List.Template.Interfaces.IEnumerator<T> {
        private readonly IListSelector<T> listSelector;
        private readonly Common.List.Template.Interfaces.IEnumerable<T> enumerableToSelectFrom;
        /// <summary>
        /// Taken from the source once in the constructor and replaced by Reset, which is why it is
        /// not readonly.
        /// </summary>
        private Common.List.Template.Interfaces.IEnumerator<T> enumeratorToSelectFrom;

        private T currentItem;

        public LazyListSelectorEnumerator(IListSelector<T> listSelector,
                                          Common.List.Template.Interfaces.IEnumerable<T> enumerableToSelectFrom) {
            this.listSelector = listSelector;
            this.enumerableToSelectFrom = enumerableToSelectFrom;
            enumeratorToSelectFrom = enumerableToSelectFrom.GetEnumerator();
        }

        public Common.List.Template.Interfaces.IEnumerable<T> EnumerableToSelectFrom => enumerableToSelectFrom;

        public Common.List.Template.Interfaces.IEnumerator<T> EnumeratorToSelectFrom => enumeratorToSelectFrom;

        public IListSelector<T> ListSelector => listSelector;

        /// <summary>
        /// Take the source 1, 2, 3, 4 with a selector that accepts even numbers. The first call
        /// reads 1 and 2, then returns true with Current 2. The second call reads 3 and 4. The
        /// third finds the end, sets Current to default and returns false.
        /// </summary>
        public bool MoveNext() {
            var conditionMatches = false;

            do {
                if (!EnumeratorToSelectFrom.MoveNext()) {
                    //no more
                    currentItem = default;

                    return false;
                }

                var next = EnumeratorToSelectFrom.Current;
                currentItem = next;
                conditionMatches = ListSelector.IsSearchedObject(next);
            } while (!conditionMatches);

            return true;
        }

        public void Reset() {
            // Starts over by asking the enumerable for a new enumerator. Current keeps its last
            // value until the next MoveNext.
            enumeratorToSelectFrom = EnumerableToSelectFrom.GetEnumerator();
        }

        public T Current => currentItem;

        object IEnumerator.Current => Current;
    }
}
