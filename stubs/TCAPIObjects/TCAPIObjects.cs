// Stand-in for the host application's object API (TCAPI), which can't be had here: only the types
// and members that Sellevia.CI.CIBase and Sellevia.TCAPIHelper call, plus what a caller needs to
// set them up. All state lives in memory and changes only through calls.
using System;
using System.Collections.Generic;

namespace Sellevia.TCAPIObjects.Objects
{
    public class TestCase
    {
        public string Name { get; set; }
    }

    public class ExecutionListItem
    {
        public bool Disabled { get; set; }
    }

    public class ExecutionEntry : ExecutionListItem
    {
        public TestCase TestCase { get; set; }
    }

    public class ExecutionEntryFolder : ExecutionListItem
    {
        public List<ExecutionListItem> Items { get; } = new List<ExecutionListItem>();
    }

    public class TCUser
    {
        public TCUser(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }

    /// <summary>
    /// A user's open workspace; its user is the one that checkouts from it lock for.
    /// </summary>
    public class TCWorkspace
    {
        public TCWorkspace(string userName)
        {
            User = new TCUser(userName);
        }

        public TCUser User { get; }

        /// <summary>
        /// Nothing to synchronise: every workspace reads the same in-memory objects.
        /// </summary>
        public void UpdateAll()
        {
        }
    }

    /// <summary>
    /// One object as seen from one workspace; views of the same object share its lock and removal.
    /// </summary>
    public class OwnedItem
    {
        private class SharedState
        {
            public TCUser LockedBy;
            public bool Removed;
        }

        private readonly TCWorkspace workspace;
        private readonly SharedState state;
        private bool includeForSynchronization;

        public OwnedItem(TCWorkspace workspace, string displayedName, string nodePath)
            : this(workspace, displayedName, nodePath, new SharedState())
        {
        }

        /// <summary>
        /// The same object opened in another workspace.
        /// </summary>
        public OwnedItem(TCWorkspace workspace, OwnedItem sameObject)
            : this(workspace, sameObject.DisplayedName, sameObject.NodePath, sameObject.state)
        {
        }

        private OwnedItem(TCWorkspace workspace, string displayedName, string nodePath, SharedState state)
        {
            this.workspace = workspace;
            this.state = state;
            DisplayedName = displayedName;
            NodePath = nodePath;
        }

        public string DisplayedName { get; }

        public string NodePath { get; }

        public bool IncludeForSynchronization => Valid().includeForSynchronization;

        public TCUser LockedBy => Valid().state.LockedBy;

        public bool IsCheckedOutByMe => LockedBy == workspace.User;

        public void IncludeItemForSynchronization()
        {
            Valid().includeForSynchronization = true;
        }

        /// <summary>
        /// Takes a free lock for the workspace's user; a lock held by another user refuses.
        /// </summary>
        public void Checkout()
        {
            if (LockedBy != null && !IsCheckedOutByMe)
            {
                throw new Exceptions.TCTaskNotApplicableException($"'{DisplayedName}' is checked out by '{LockedBy.Name}'.");
            }

            state.LockedBy = workspace.User;
        }

        /// <summary>
        /// Deletes the object; every view of it is invalidated.
        /// </summary>
        public void Remove()
        {
            Valid().state.Removed = true;
        }

        private OwnedItem Valid()
        {
            if (state.Removed)
            {
                throw new Exceptions.TCApiObjectInvalidatedException($"'{DisplayedName}' has been removed.");
            }

            return this;
        }
    }
}

namespace Sellevia.TCAPIObjects.Exceptions
{
    public class TCTaskNotApplicableException : Exception
    {
        public TCTaskNotApplicableException(string message) : base(message)
        {
        }
    }

    public class TCApiObjectInvalidatedException : Exception
    {
        public TCApiObjectInvalidatedException(string message) : base(message)
        {
        }
    }
}
