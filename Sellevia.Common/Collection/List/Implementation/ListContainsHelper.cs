/*
 * Answers Contains by filtering the list with an EqualityListSelector for the object and checking
 * whether the filtered result holds at least one item.
 */
using Sellevia.Common.Collection.List.Interfaces;

namespace Sellevia.Common.Collection.List.Implementation {
    public class ListContainsHelper<T> {
        public virtual bool Contains(T obj, IListServicesReadOnlySelectable<T> list) {
            var selectObjSelector = new EqualityListSelector<T>(obj);
            var selectedList = new ListServicesReadOnlySelectable<T>(list.Select(selectObjSelector));

            return selectedList.Count > 0;
        }
    }
}
