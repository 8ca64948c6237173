using System;
using System.Collections.Generic;
using Sellevia.Common.Collection.List.Interfaces;
using Sellevia.Common.DotNetServices;

namespace Sellevia.Common.Collection.List.Implementation
{
	/// <summary>
	/// List of objects of any kind. Using equals and gethashocde of contained objects for <see cref="Equals" /> and <see cref="GetHashCode" />.
	/// </summary>
	/// <typeparam name="T"> Type of objects in Collection</typeparam>
	public partial class ListServicesEqAnyTypeReadOnly<T> : ListServicesReadOnly<T>, IListServicesEqAnyTypeReadOnly<T>
	{
		// ######### internalizing of Equals an GetHashCode necessary as contained objects may be of any type and not
		//           necessarily implement IMustImplementEqualsAndGetHashcode

		/// <summary>
		///     Initializes collection with indicated <see cref="items" />
		/// </summary>
		/// <param name="items">All objects to put in this collection</param>
		public ListServicesEqAnyTypeReadOnly(params T[] items) : base(items)
		{
		}

		/// <summary>
		///     <para>
		///         See <see cref="object.Equals(object)" />
		///     </para>
		/// </summary>
		/// <param name="obj"> Object to compare. </param>
		/// <returns>true, if likeness, otherwise false</returns>
		public override bool Equals(object obj)
		{
			// Equals and GetHashCode both route through the Overriden methods, so the object
			// overrides and the IMustImplementEqualsAndGetHashcode members always give the same
			// results.
			return EqualsOverriden(obj);
		}

		/// <summary>
		///     <para>
		///         See <see cref="object.GetHashCode()" />
		///     </para>
		/// </summary>
		/// <returns>Hashcode of this collection which is xor of hashcodes of contained objects.</returns>
		public override int GetHashCode()
		{
			return GetHashCodeOverriden();
		}

		/// <summary>
		///     Returns Hashcode of this collection which is xor of hashcodes of contained objects.
		/// </summary>
		/// <returns></returns>
		public int GetHashCodeOverriden()
		{
			// An empty list hashes to this seed, 41.
			var result = 41;

			// XOR ignores order, so lists holding the same items in any order hash alike.
			foreach (var obj in this)
			{
				// Null items add 0 and leave the hash unchanged.
				result ^= obj == null ? 0 : obj.GetHashCode();
			}

			return result;
		}
	}
}
