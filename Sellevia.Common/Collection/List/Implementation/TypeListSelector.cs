using System;
using Sellevia.Common.Collection.List.Interfaces;

namespace Sellevia.Common.Collection.List.Implementation
{
    /// <summary>
    /// Selects items whose runtime type is SelectedType or derives from it. Null items never match,
    /// because "is" is false for null.
    /// </summary>
    public class TypeListSelector<T, SelectedType> : IListSelector<T>
    {
        #region IListSelector<T> Members

        /// <summary>
        ///     Implements a filter, which filters references of given type.
        /// </summary>
        /// <param name="objectToMatch"> Object to match for reference type. </param>
        /// <returns> true, if object macthes givne type. </returns>
        public bool IsSearchedObject(T objectToMatch)
        {
            return objectToMatch is SelectedType;
        }

        #endregion
    }
}
