/*
 * A mutable list that adds Add, AddRange, index assignment and RemoveAt on top of the read-only
 * base. Each change is written straight into the inherited InnerList.
 */
using System.Collections.Generic;
using Sellevia.Common.Collection.List.Interfaces;

namespace Sellevia.Common.Collection.List.Implementation {
    public class ListServices<T> : ListServicesReadOnlyRecursive<T>, IListServices<T> {
        public ListServices() { }

        public ListServices(IEnumerable<T> enumerable) : base(enumerable) { }

        public ListServices(Common.List.Template.Interfaces.IEnumerable<T> enumerable) : base(enumerable) { }

        public ListServices(params T[] objects) : base(objects) { }

        public virtual void Add(T item) {
            InnerList.Add(item);
        }

        /// <summary>
        /// Both AddRange overloads append items in enumeration order; an empty sequence leaves the
        /// list unchanged.
        /// </summary>
        public virtual void AddRange(Common.List.Template.Interfaces.IEnumerable<T> items) {
            foreach (var item in items) {
                InnerList.Add(item);
            }
        }

        public virtual void AddRange(IEnumerable<T> items) {
            foreach (var item in items) {
                InnerList.Add(item);
            }
        }

        /// <summary>
        /// Reading goes through the base indexer. Writing converts the long index with ConvertIndex
        /// and stores into InnerList, the same conversion that RemoveAt uses.
        /// </summary>
        public new T this[long index] {
            get => base[index];
            set => InnerList[ConvertIndex(index)] = value;
        }

        public void RemoveAt(long i) {
            var index = ConvertIndex(i);
            InnerList.RemoveAt(index);
        }
    }
}
