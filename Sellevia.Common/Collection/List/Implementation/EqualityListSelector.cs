/*
 * A list selector that matches items equal to one fixed object, by calling Equals on that object
 * with each candidate; the search object must therefore be non-null.
 */
using Sellevia.Common.Collection.List.Interfaces;

namespace Sellevia.Common.Collection.List.Implementation {
    public class EqualityListSelector<T> : IListSelector<T> {
        private readonly T objectToSearchFor;

        public EqualityListSelector(T objectToSearchFor) {
            this.objectToSearchFor = objectToSearchFor;
        }

        public T ObjectToSearchFor => objectToSearchFor;

        public bool IsSearchedObject(T objectToMatch) {
            return ObjectToSearchFor.Equals(objectToMatch);
        }
    }
}
