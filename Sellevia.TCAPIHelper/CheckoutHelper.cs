/*
 * Checks out an OwnedItem for the current user by polling until it succeeds or a millisecond
 * budget runs out. Each attempt first includes the item for synchronization and refreshes the
 * whole workspace, then calls Checkout only if this user does not already hold the item. A failed
 * attempt logs a retry hint and sleeps a randomized interval. Every failure leaves through an
 * exception built by the caller-supplied delegate, and all messages go to the injected ILogger.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Threading;
using Sellevia.TCAPIObjects.Objects;
using OwnedItem = Sellevia.TCAPIObjects.Objects.OwnedItem;


namespace Sellevia.TCAPIHelper
{
    public class CheckoutHelper
    {
        /// <summary>
        /// Every failure path throws whatever exception type CreateException returns.
        /// </summary>
        public CheckoutHelper(ILogger logger, CreateExceptionDelegate createException)
        {
            Logger = logger;
            CreateException = createException;
        }
        /// <summary>
        /// Shared by all instances; it draws the jitter added to each retry pause.
        /// </summary>
        private static readonly Random Rand = new Random();

        public delegate Exception CreateExceptionDelegate(string exceptionMessage);

        private CreateExceptionDelegate CreateException { get; }
        private ILogger Logger { get; }

        /// <summary>
        /// maxWaitForCheckout is in milliseconds. The method returns normally only when this user
        /// ends up holding the item; otherwise it throws.
        /// </summary>
        public void TryCheckoutWithTimeout(OwnedItem targetOwnedItem, TCWorkspace workspace, int maxWaitForCheckout)
        {
            var stopWatch = new Stopwatch();

            stopWatch.Start();

            var ownedItemDisplayedName = targetOwnedItem.DisplayedName;
            var ownedItemNodePath = targetOwnedItem.NodePath;

            Logger.Info(MethodBase.GetCurrentMethod().DeclaringType, $"Checkout on OwnedItem: {ownedItemDisplayedName}, Nodepath: {ownedItemNodePath}");

            // Because this is a do-while, one attempt runs even when maxWaitForCheckout is zero or
            // negative.
            do
            {
                try
                {
                    // Inclusion and the workspace update run on every pass, so each attempt sees
                    // refreshed state before checking out.
                    IncludeObject(targetOwnedItem);

                    UpdateWorkspace(workspace);

                    if (!targetOwnedItem.IsCheckedOutByMe)
                        targetOwnedItem.Checkout();

                    // Checked again after the Checkout call; only this check confirms success and
                    // ends the loop early.
                    if (targetOwnedItem.IsCheckedOutByMe)
                    {
                        Logger.Info(MethodBase.GetCurrentMethod().DeclaringType, $"OwnedItem is checked out.");
                        break;
                    }

                    PrintRetryHint(ownedItemDisplayedName, ownedItemNodePath);

                    // The sleep comes before the deadline check, so total time can overshoot. With
                    // a 10000 ms budget, a pass ending at 9000 ms still starts another attempt and
                    // sleep.
                    RandomSleep();
                }

                catch (TCAPIObjects.Exceptions.TCTaskNotApplicableException)
                {
                    // Treated as transient: pause, then continue to the loop condition, which
                    // still enforces the deadline.
                    PrintRetryHint(ownedItemDisplayedName, ownedItemNodePath);

                    RandomSleep();

                    continue;
                }
                catch (TCAPIObjects.Exceptions.TCApiObjectInvalidatedException ex)
                {
                    Logger.Error(MethodBase.GetCurrentMethod().DeclaringType, ex.ToString());

                    // An invalidated item cannot be retried, so the loop is abandoned at once.
                    throw CreateException($"The OwnedItem '{ownedItemDisplayedName}' has changed. Please make sure it still exists under '{ownedItemNodePath}' and then restart the execution.");
                }
            }
            while (!targetOwnedItem.IsCheckedOutByMe && stopWatch.ElapsedMilliseconds < maxWaitForCheckout);

            stopWatch.Stop();

            // The budget is spent; the message names the lock holder when LockedBy is set.
            if (!targetOwnedItem.IsCheckedOutByMe)
            {
                if (targetOwnedItem.LockedBy != null)
                    throw CreateException($"OwnedItem '{ownedItemDisplayedName}' could not be checked out within '{maxWaitForCheckout}ms'. OwnedItem is checked out by user '{targetOwnedItem.LockedBy.Name}'.");

                throw CreateException($"OwnedItem '{ownedItemDisplayedName}' could not be checked out within '{maxWaitForCheckout}ms'.");
            }
        }

        /// <summary>
        /// When IncludeForSynchronization is already true, it only logs and returns, so repeated
        /// calls are harmless.
        /// </summary>
        public void IncludeObject(OwnedItem obj)
        {
            var objType = obj.GetType().Name;

            if (obj.IncludeForSynchronization)
            {
                Logger.Info(MethodBase.GetCurrentMethod().DeclaringType,
                    $"{objType} '{obj.NodePath}' does not need to be included for synchronization");
                return;
            }

            Logger.Info(MethodBase.GetCurrentMethod().DeclaringType,
                $"Including {objType} '{obj.NodePath}' for synchronization");

            obj.IncludeItemForSynchronization();

            Logger.Info(MethodBase.GetCurrentMethod().DeclaringType,
                $"{objType} '{obj.NodePath}' has been included for synchronization");
        }

        /// <summary>
        /// Refreshes the entire workspace, not just one item.
        /// </summary>
        public void UpdateWorkspace(TCWorkspace workspace)
        {
            Logger.Debug(MethodBase.GetCurrentMethod().DeclaringType, $"Updating workspace...");

            workspace.UpdateAll();

            Logger.Debug(MethodBase.GetCurrentMethod().DeclaringType, $"Updating workspace finished.");
        }

        private void RandomSleep()
        {
            // The pause lasts 5300 to 7999 ms, because the upper bound of 3000 passed to Next is
            // exclusive.
            Thread.Sleep(5000 + Rand.Next(300, 3000));
        }

        private void PrintRetryHint(string ownedItemDisplayedName, string ownedItemNodePath)
        {
            Logger.Info(MethodBase.GetCurrentMethod().DeclaringType, "Could not checkout OwnedItem '" + ownedItemDisplayedName + "'. (Nodepath: " + ownedItemNodePath + "). Retrying in a few seconds unless timeout is reached.");
        }

    }
}
