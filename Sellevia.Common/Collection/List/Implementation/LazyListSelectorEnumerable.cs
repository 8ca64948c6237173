/*
 * Describes a filtered view of another enumerable without computing it; the selector is applied
 * only while an enumerator produced here is advanced. Each GetEnumerator call builds a new
 * LazyListSelectorEnumerator over the same selector and source. Every enumeration therefore starts
 * over at the beginning of the source and sees its contents as they are at that time.
 */
using System.Collections;
using Sellevia.Common.Collection.List.Interfaces;
using Sellevia.Common.List.Template.Interfaces;

namespace Sellevia.Common.Collection.List.Implementation {
    public class LazyListSelectorEnumerable<T> : Common.List.Template.Interfaces.IEnumerable<T> {
        private readonly IListSelector<T> listSelector;
        private readonly Common.List.Template.Interfaces.IEnumerable<T> enumerableToSelectFrom;

        public LazyListSelectorEnumerable(IListSelector<T> listSelector,
                                          Common.List.Template.Interfaces.IEnumerable<T> enumerableToSelectFrom) {
            this.listSelector = listSelector;
            this.enumerableToSelectFrom = enumerableToSelectFrom;
        }

        public Common.List.Template.Interfaces.IEnumerable<T> EnumerableToSelectFrom => enumerableToSelectFrom;

        public IListSelector<T> ListSelector => listSelector;

        public Common.List.Template.Interfaces.IEnumerator<T> GetEnumerator() {
            return new LazyListSelectorEnumerator<T>(listSelector, enumerableToSelectFrom);
        }

        IEnumerator IEnumerable.GetEnumerator() {
            return GetEnumerator();
        }
    }
}
