using System;
using System.Collections.Generic;
using Sellevia.TCAPIHelper;
using Sellevia.TCAPIObjects.Objects;
using Xunit;

namespace Sellevia.Tests
{
	public class CheckoutHelperTests
	{
		private class ListLogger : ILogger
		{
			public readonly List<string> Messages = new List<string>();

			public void Info(Type type, string message) => Messages.Add(message);
			public void Error(Type type, string message) => Messages.Add(message);
			public void Debug(Type type, string message) => Messages.Add(message);
			public void Warn(Type type, string message) => Messages.Add(message);
		}

		private readonly ListLogger logger = new ListLogger();
		private readonly TCWorkspace workspace = new TCWorkspace("ada");

		/// <summary>
		/// Each access builds a new helper, but all share this instance's logger, so every message
		/// of one test lands in the same list.
		/// </summary>
		private CheckoutHelper Helper => new CheckoutHelper(logger, message => new InvalidOperationException(message));

		[Fact]
		public void FreeItemIsIncludedAndCheckedOutForTheWorkspaceUser()
		{
			var item = new OwnedItem(workspace, "Module", "/Modules/Module");

			// Even with a 0 ms limit, a free item is included for synchronization and locked for
			// ada.
			Helper.TryCheckoutWithTimeout(item, workspace, 0);

			Assert.True(item.IncludeForSynchronization);
			Assert.True(item.IsCheckedOutByMe);
			Assert.Equal("ada", item.LockedBy.Name);
		}

		[Fact]
		public void ItemAlreadyCheckedOutByMeNeedsNoRetry()
		{
			var item = new OwnedItem(workspace, "Module", "/Modules/Module");
			item.IncludeItemForSynchronization();
			item.Checkout();

			Helper.TryCheckoutWithTimeout(item, workspace, 0);

			Assert.Contains("OwnedItem is checked out.", logger.Messages);
			// No "Could not checkout" message means the helper saw the item as already checked out
			// and did not try again.
			Assert.DoesNotContain(logger.Messages, message => message.StartsWith("Could not checkout"));
		}

		[Fact]
		public void ItemHeldByAnotherUserFailsAfterTheTimeLimitNamingThatUser()
		{
			var otherWorkspace = new TCWorkspace("bob");
			var item = new OwnedItem(workspace, "Module", "/Modules/Module");
			// This second view of the item shares its lock, so bob's checkout also holds the item
			// seen from ada's workspace.
			new OwnedItem(otherWorkspace, item).Checkout();

			var exception = Assert.Throws<InvalidOperationException>(() => Helper.TryCheckoutWithTimeout(item, workspace, 0));

			// The message names the time limit in ms and the user holding the lock.
			Assert.Equal("OwnedItem 'Module' could not be checked out within '0ms'. OwnedItem is checked out by user 'bob'.", exception.Message);
			Assert.Contains(logger.Messages, message => message.StartsWith("Could not checkout OwnedItem 'Module'"));
		}

		[Fact]
		public void RemovedItemEndsAtOnce()
		{
			var item = new OwnedItem(workspace, "Module", "/Modules/Module");
			item.Remove();

			var exception = Assert.Throws<InvalidOperationException>(() => Helper.TryCheckoutWithTimeout(item, workspace, 60000));

			Assert.StartsWith("The OwnedItem 'Module' has changed.", exception.Message);
		}
	}
}
