/*
 * Checks the helpers of Sellevia.Common.DotNetServices. These are InvokeHandler.Finally, which
 * runs cleanup after the work and reports both failures together, and SafeUsingBlock.Using. The
 * inherited attribute check, the null-aware equality comparer, StringEquatable and the text of
 * UnexpectedTypeParamAssertException are covered too.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sellevia.Common.DotNetServices;
using Xunit;
using AggregateException = Sellevia.Common.DotNetServices.AggregateException;

namespace Sellevia.Tests
{
	public class DotNetServicesTests
	{
		private class Disposable : IDisposable
		{
			/// <summary>
			/// Counts Dispose calls so the test can see how often SafeUsingBlock disposed it.
			/// </summary>
			public int Disposed;

			public void Dispose() => Disposed++;
		}

		[Fact]
		public void CleanupRunsOnceWhetherOrNotTheWorkFails()
		{
			var calls = new List<string>();
			InvokeHandler.Finally(() => calls.Add("work"), () => calls.Add("cleanup"));
			Assert.Equal(new[] { "work", "cleanup" }, calls);

			// When only the work fails, its own exception comes through and cleanup still runs, as
			// the third entry in calls shows.
			var workFailure = Assert.Throws<ArgumentException>(() =>
				InvokeHandler.Finally(() => throw new ArgumentException("work"), () => calls.Add("cleanup after failure")));
			Assert.Equal("work", workFailure.Message);
			Assert.Equal("cleanup after failure", calls[2]);

			var element = new Disposable();
			// Disposed ends at 2: once when the action threw and once when it succeeded. A null
			// element is skipped, and the action still runs.
			Assert.Throws<ArgumentException>(() => SafeUsingBlock.Using(element, () => throw new ArgumentException()));
			SafeUsingBlock.Using(element, () => { });
			SafeUsingBlock.Using(null, () => calls.Add("without element"));
			Assert.Equal(2, element.Disposed);
			Assert.Equal("without element", calls[3]);
		}

		[Fact]
		public void CleanupFailingAfterTheWorkFailedReportsBoth()
		{
			var both = Assert.Throws<AggregateException>(() =>
				InvokeHandler.Finally(() => throw new ArgumentException("work"), () => throw new InvalidOperationException("cleanup")));

			Assert.Equal(new[] { "work", "cleanup" }, both.Exceptions.Select(exception => exception.Message));
			// The message is a fixed text directly followed by each inner message and a newline:
			// "...same time." + "work" + newline + "cleanup" + newline.
			Assert.Equal("One or more Exception has occured at the same time.work" + Environment.NewLine + "cleanup" + Environment.NewLine, both.Message);
			// If only the cleanup fails, its exception comes through unwrapped.
			Assert.Throws<InvalidOperationException>(() => InvokeHandler.Finally(() => { }, () => throw new InvalidOperationException()));
		}

		private class MarkAttribute : Attribute
		{
		}

		private class SubMarkAttribute : MarkAttribute
		{
		}

		[SubMark]
		private class Marked
		{
		}

		private class DerivedMarked : Marked
		{
		}

		[Fact]
		public void SmallHelpers()
		{
			// DerivedMarked gets SubMark from its base class, and SubMark derives from Mark, so
			// the check follows both inheritance chains.
			Assert.True(AttributeChecker.MemberHasAttributeInherited(typeof(DerivedMarked), typeof(MarkAttribute)));
			Assert.False(AttributeChecker.MemberHasAttributeInherited(typeof(DerivedMarked), typeof(FactAttribute)));

			var comparer = new EqualityComparerObjectEquals<string>();
			// Two nulls count as equal, while null and a value do not. Separate string instances
			// with the same text count as equal.
			Assert.True(comparer.Equals(null, null));
			Assert.False(comparer.Equals(null, "a"));
			Assert.False(comparer.Equals("a", null));
			Assert.True(comparer.Equals("a", new string('a', 1)));

			Assert.True(new StringEquatable("a").Equals(new StringEquatable("a")));
			Assert.Equal("a".GetHashCode(), new StringEquatable("a").GetHashCode());
			// StringEquatable.Equals casts its argument, so a plain string throws
			// InvalidCastException instead of giving false.
			Assert.Throws<InvalidCastException>(() => new StringEquatable("a").Equals("a"));

			Assert.Equal("Type \"System.Object\" is unexpectedly not an ancestor of \"System.String\"",
				new UnexpectedTypeParamAssertException(typeof(object), typeof(string)).Message);
		}
	}
}
