/*
 * Presents a sequence without its first element. Each GetEnumerator call takes a fresh enumerator
 * from the wrapped sequence and wraps it in a TailEnumerator. That enumerator consumes the first
 * element in its constructor, then passes Current and MoveNext straight through. An empty sequence
 * therefore throws IndexOutOfRangeException from GetEnumerator rather than giving an empty tail.
 */
using System;
using System.Collections;
using Sellevia.Common.List.Template.Interfaces;

namespace Sellevia.Common.Collection.List.Implementation
{
	public class TailEnumerable<T> : Sellevia.Common.List.Template.Interfaces.IEnumerable<T>
	{
		private readonly Sellevia.Common.List.Template.Interfaces.IEnumerable<T> enumerable;

		public TailEnumerable(Sellevia.Common.List.Template.Interfaces.IEnumerable<T> enumerable)
		{
			this.enumerable = enumerable;
		}

		public Sellevia.Common.List.Template.Interfaces.IEnumerable<T> Enumerable
		{
			get { return enumerable; }
		}

		public Sellevia.Common.List.Template.Interfaces.IEnumerator<T> GetEnumerator()
		{
			return new TailEnumerator<T>(enumerable.GetEnumerator());
		}

	    IEnumerator IEnumerable.GetEnumerator()
	    {
	        return GetEnumerator();
	    }
	}

	internal class TailEnumerator<T> : Sellevia.Common.List.Template.Interfaces.IEnumerator<T>
	{
		private readonly Sellevia.Common.List.Template.Interfaces.IEnumerator<T> originalEnumerator;

		public TailEnumerator(Sellevia.Common.List.Template.Interfaces.IEnumerator<T> originalEnumerator)
		{
			this.originalEnumerator = originalEnumerator;
			// Advancing once here leaves the enumerator on the first element, so the caller's
			// first MoveNext lands on the second one.
			if (!originalEnumerator.MoveNext())
			{
				throw new IndexOutOfRangeException();
			}
		}

		public Sellevia.Common.List.Template.Interfaces.IEnumerator<T> OriginalEnumerator
		{
			get { return originalEnumerator; }
		}

		#region IEnumerator<T> Members

		public T Current
		{
			get { return originalEnumerator.Current; }
		}

		object IEnumerator.Current
		{
			get { return Current; }
		}

		public bool MoveNext()
		{
			return originalEnumerator.MoveNext();
		}

		public void Reset()
		{
			originalEnumerator.Reset();
			// Reset skips the first element again so that it stays hidden, and it does not check
			// whether that step succeeded.
			originalEnumerator.MoveNext();
		}

		#endregion
	}
}
