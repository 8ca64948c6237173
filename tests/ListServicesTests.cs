/*
 * Checks the list classes of Sellevia.Common.Collection.List.Implementation. Covered are the
 * long-indexed ListServices with head, tail and reverse, the lazy list that pulls its source only
 * on demand, and CachedEnumerator. The item-by-item equality and hash of the Eq lists are checked,
 * along with the selectors and checkers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sellevia.Common.Collection.List.Implementation;
using Sellevia.Common.DotNetServices;
using Xunit;

namespace Sellevia.Tests
{
	public class ListServicesTests
	{
		[Fact]
		public void ListServicesAddsIndexesRemovesSelectsAndReverses()
		{
			// Indices are long. Traced: a,1 plus b gives a,1,b; AddRange gives a,1,b,c,2; setting
			// index 1 gives a,x,b,c,2; removing index 4 leaves a,x,b,c.
			var list = new ListServices<object>("a", 1L);
			list.Add("b");
			list.AddRange(new object[] { "c", 2L });
			list[1L] = "x";
			list.RemoveAt(4L);

			Assert.Equal(4L, list.Count);
			Assert.Equal("a,x,b,c", list.GetAsStringSeparatedList(","));
			// Reverse, Tail and Select return sequences, so each is wrapped in a new ListServices
			// to compare as an array.
			Assert.Equal(new object[] { "c", "b", "x", "a" }, new ListServices<object>(list.Reverse).ToArray());
			Assert.Equal("a", list.Head);
			Assert.Equal(new object[] { "x", "b", "c" }, new ListServices<object>(list.Tail).ToArray());
			Assert.Equal(new object[] { "b" }, new ListServices<object>(list.Select(new EqualityListSelector<object>("b"))).ToArray());
			// Index 4 equals Count, one past the last item.
			Assert.Throws<ArgumentOutOfRangeException>(() => list[4L]);
		}

		[Fact]
		public void TailOfEmptyListThrows()
		{
			// The empty tail throws only once enumeration starts, not when Tail is read. A
			// one-item list has an empty tail.
			Assert.Throws<IndexOutOfRangeException>(() => new ListServices<string>().Tail.GetEnumerator());
			Assert.Empty(new ListServices<string>("only").Tail.Cast<string>());
		}

		[Fact]
		public void LazyListPullsFromItsSourceOnlyAsFarAsAsked()
		{
			var pulled = new List<int>();
			IEnumerable<int> Source()
			{
				for (var i = 0; i < 5; i++)
				{
					pulled.Add(i);
					yield return i * 10;
				}
			}

			var lazy = new ListServicesReadOnlySelectableLazy<int>(Source());

			// Reading index 2 pulls items 0 to 2 only. They stay cached, so index 1 and the first
			// three items pull nothing new.
			Assert.Equal(20, lazy[2]);
			Assert.Equal(new[] { 0, 1, 2 }, pulled);
			Assert.Equal(10, lazy[1]);
			Assert.Equal(new[] { 0, 10, 20 }, lazy.DotNetEnumerable.Take(3));
			Assert.Equal(3, pulled.Count);

			// Select pulls nothing until the selection is enumerated, which then reads the rest.
			// Count afterwards covers all five items, and index 5 is out of range.
			var selected = lazy.Select(new EqualityListSelector<int>(30));
			Assert.Equal(3, pulled.Count);
			Assert.Equal(new[] { 30 }, selected.Cast<int>());
			Assert.Equal(5L, lazy.Count);
			Assert.Equal(new[] { 0, 1, 2, 3, 4 }, pulled);
			Assert.Throws<ArgumentOutOfRangeException>(() => lazy[5]);
		}

		[Fact]
		public void CachedEnumeratorReplaysAfterResetAndRefusesCurrentOutsideItems()
		{
			var source = new ListServices<string>("a", "b");
			// Current throws before the first MoveNext and after the last one. Reset starts over
			// at the first item.
			var enumerator = new CachedEnumerator<string>(source.GetEnumerator());

			Assert.Throws<InvalidOperationException>(() => enumerator.Current);
			Assert.True(enumerator.MoveNext());
			Assert.True(enumerator.MoveNext());
			Assert.False(enumerator.MoveNext());
			Assert.Throws<InvalidOperationException>(() => enumerator.Current);

			enumerator.Reset();
			Assert.True(enumerator.MoveNext());
			Assert.Equal("a", enumerator.Current);
		}

		[Fact]
		public void EqualityListsCompareItemsInOrder()
		{
			// Null items are compared too. Order, length and list class all matter.
			var list = new ListServicesEqAnyType<object>("a", null, 1);
			var same = new ListServicesEqAnyType<object>("a", null, 1);

			Assert.True(list.Equals(same));
			Assert.Equal(list.GetHashCode(), same.GetHashCode());
			Assert.False(list.Equals(new ListServicesEqAnyType<object>(1, null, "a")));
			Assert.False(list.Equals(new ListServicesEqAnyType<object>("a", null)));
			Assert.False(list.Equals(new ListServices<object>("a", null, 1)));
			// The hash is 41 XOR each item's hash; for a and 1 that is 41 ^ hash(a) ^ hash(1). XOR
			// ignores order, so a,1 and 1,a share this hash though they are unequal.
			Assert.Equal(41 ^ "a".GetHashCode() ^ 1.GetHashCode(), new ListServicesEqAnyTypeReadOnly<object>("a", 1).GetHashCode());

			var eq = new ListServicesEq<StringEquatable>();
			eq.Add(new StringEquatable("x"));
			var eqSame = new ListServicesEq<StringEquatable>();
			eqSame.Add(new StringEquatable("x"));
			Assert.True(eq.Equals(eqSame));
			Assert.Equal(eq.GetHashCode(), eqSame.GetHashCode());
			// An empty list is not equal to one holding x.
			Assert.False(eq.Equals(new ListServicesEqReadOnly<StringEquatable>()));
		}

		[Fact]
		public void SelectorsCheckersAndContains()
		{
			var mixed = new ListServices<object>("a", 1, "b");

			// TypeListSelector keeps only items of its second type argument, in order.
			Assert.Equal(new object[] { "a", "b" }, new ListServices<object>(mixed.Select(new TypeListSelector<object, string>())).ToArray());
			// A newly boxed 1 is found, so Contains compares by value, not by reference.
			Assert.True(new ListContainsHelper<object>().Contains(1, mixed));
			Assert.False(new ListContainsHelper<object>().Contains("c", mixed));

			// An empty list counts as all equal.
			Assert.True(new ListServicesReadOnlyAllItemsEqualChecker<string>(new ListServices<string>()).AllItemsEqual);
			Assert.True(new ListServicesReadOnlyAllItemsEqualChecker<string>(new ListServices<string>("a", "a", "a")).AllItemsEqual);
			Assert.False(new ListServicesReadOnlyAllItemsEqualChecker<string>(new ListServices<string>("a", "a", "b")).AllItemsEqual);
		}
	}
}
