/*
 * Flattens a tree of execution list items into the enabled entries that have a test case,
 * recursing into enabled folders and skipping disabled items along with everything beneath them.
 */
using System.Collections.Generic;
using Sellevia.TCAPIObjects.Objects;

namespace Sellevia.CI.CIBase
{
	public static class ExecutionEntryGetter
	{
		public static IList<ExecutionEntry> GetEntriesForExecution(IEnumerable<ExecutionListItem> items)
		{
			List<ExecutionEntry> allEntries = new List<ExecutionEntry>();

			foreach (var item in items)
			{
				if (!item.Disabled)
				{
					ExecutionEntry executionEntry = item as ExecutionEntry;
					ExecutionEntryFolder executionFolder = item as ExecutionEntryFolder;
					if (IsValidExecutionEntry(executionEntry))
					{
						allEntries.Add(executionEntry);
					}
					else if(executionFolder != null)
					{
						// Recursion keeps list order, so entries come back depth-first as they
						// appear in the tree.
						allEntries.AddRange(GetEntriesForExecution(executionFolder.Items));
					}
				}
			}

			return allEntries;
		}

		private static bool IsValidExecutionEntry(ExecutionEntry executionEntry)
		{
			return executionEntry != null && executionEntry.TestCase != null;
		}
	}
}
