/*
 * Extends the read-only selectable list with appending only. Add and both AddRange overloads put
 * items at the end of the inherited InnerList; nothing here removes or replaces items.
 */
using System.Collections.Generic;
using Sellevia.Common.Collection.List.Interfaces;

namespace Sellevia.Common.Collection.List.Implementation {
    public class ListServicesAddableSelectable<T> : ListServicesReadOnlySelectable<T>, IListServicesAddableSelectable<T> {
        public ListServicesAddableSelectable() { }

        public ListServicesAddableSelectable(IEnumerable<T> enumerable) : base(enumerable) { }

        public ListServicesAddableSelectable(Common.List.Template.Interfaces.IEnumerable<T> enumerable) : base(enumerable) { }

        public ListServicesAddableSelectable(params T[] objects) : base(objects) { }

        public void Add(T item) {
            InnerList.Add(item);
        }

        /// <summary>
        /// This overload goes item by item through Add, while the .NET overload below writes to
        /// InnerList directly. The outcome is the same because Add is not virtual.
        /// </summary>
        public void AddRange(Common.List.Template.Interfaces.IEnumerable<T> items) {
            foreach (var item in items) {
                Add(item);
            }
        }

        public void AddRange(IEnumerable<T> items) {
            foreach (var item in items) {
                InnerList.Add(item);
            }
        }
    }
}
