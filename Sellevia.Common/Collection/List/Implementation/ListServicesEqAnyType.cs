/*
 * Adds mutation to the equality-based read-only list: every change and indexed read goes to the
 * base's InnerList, with long indices turned into positions by the base's ConvertIndex.
 */
using System.Collections.Generic;
using Sellevia.Common.Collection.List.Interfaces;

namespace Sellevia.Common.Collection.List.Implementation {
    /// <summary>
    /// Equality-based list for any T, mutable through Add, indexer and RemoveAt.
    /// </summary>
    public class ListServicesEqAnyType<T> : ListServicesEqAnyTypeReadOnly<T>, IListServicesEqAnyType<T> {
        public ListServicesEqAnyType(params T[] items) : base(items) { }

        public void Add(T item) {
            InnerList.Add(item);
        }

        /// <summary>
        /// Hides the base indexer to add a setter; code holding the read-only base type still
        /// reaches the base indexer.
        /// </summary>
        public new T this[long index] {
            get => InnerList[ConvertIndex(index)];
            set => InnerList[ConvertIndex(index)] = value;
        }

        public void RemoveAt(long i) {
            InnerList.RemoveAt(ConvertIndex(i));
        }

        public void AddRange(Common.List.Template.Interfaces.IEnumerable<T> items) {
            foreach (var item in items) {
                Add(item);
            }
        }

        /// <summary>
        /// Appends in enumeration order directly to InnerList, with the same effect as the other
        /// overload's per-item Add.
        /// </summary>
        public void AddRange(IEnumerable<T> items) {
            foreach (var item in items) {
                InnerList.Add(item);
            }
        }
    }
}
