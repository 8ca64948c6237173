/*
 * Checks how ExecutionEntryGetter flattens a tree of execution list items into the entries to run.
 * Folders are opened depth-first in list order. Disabled entries, disabled folders with everything
 * under them, entries without a test case, and plain items are all left out.
 */
using System.Linq;
using Sellevia.CI.CIBase;
using Sellevia.TCAPIObjects.Objects;
using Xunit;

namespace Sellevia.Tests
{
	public class CIBaseTests
	{
		private static ExecutionEntry Entry(string name, bool disabled = false) =>
			new ExecutionEntry { TestCase = new TestCase { Name = name }, Disabled = disabled };

		[Fact]
		public void EntriesAreFlattenedDepthFirstInListOrder()
		{
			var inner = new ExecutionEntryFolder();
			inner.Items.Add(Entry("b"));
			var folder = new ExecutionEntryFolder();
			// The inner folder comes before c, so its b is taken first, giving a, b, c, d.
			folder.Items.AddRange(new ExecutionListItem[] { inner, Entry("c") });

			var entries = ExecutionEntryGetter.GetEntriesForExecution(new ExecutionListItem[] { Entry("a"), folder, Entry("d") });

			Assert.Equal(new[] { "a", "b", "c", "d" }, entries.Select(entry => entry.TestCase.Name));
		}

		[Fact]
		public void DisabledItemsAndEntriesWithoutTestCaseAreLeftOut()
		{
			var disabledFolder = new ExecutionEntryFolder { Disabled = true };
			disabledFolder.Items.Add(Entry("under disabled folder"));

			// Of these five items only "kept" survives. The entry under the disabled folder is
			// dropped even though it is enabled itself.
			var entries = ExecutionEntryGetter.GetEntriesForExecution(new ExecutionListItem[]
			{
				Entry("disabled", true), disabledFolder, new ExecutionEntry(), new ExecutionListItem(), Entry("kept")
			});

			Assert.Equal("kept", Assert.Single(entries).TestCase.Name);
		}
	}
}
