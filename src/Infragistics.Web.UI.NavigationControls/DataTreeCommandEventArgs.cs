/*
 * Event-argument types for the data tree: one carries a command raised for a node, reusing the
 * command name and argument of an existing CommandEventArgs, and the other carries a collection of
 * nodes.
 */
using System;
using System.Web.UI;

namespace Infragistics.Web.UI.NavigationControls
{
    // CLASS: DataTreeCommandEventArgs
    public class DataTreeCommandEventArgs : System.Web.UI.WebControls.CommandEventArgs
    {
        // Private Members
        private object commandSource;
        private DataTreeNode node;

        /// <summary>
        /// originalArgs goes to the base constructor, which takes its CommandName and
        /// CommandArgument from it. node and commandSource are stored as given, with no null
        /// checks.
        /// </summary>
        public DataTreeCommandEventArgs(DataTreeNode node, object commandSource, System.Web.UI.WebControls.CommandEventArgs originalArgs)
            : base(originalArgs)
        {
            this.node = node;
            this.commandSource = commandSource;
        }

        public object CommandSource
        {
            get { return commandSource; }
        }

        public DataTreeNode Node
        {
            get { return node; }
        }
    }

    // CLASS: DataTreeNodeRangeEventArgs
    public class DataTreeNodeRangeEventArgs : System.EventArgs
    {
        // PRIVATE MEMBERS
        private DataTreeNodeCollection _nodes;

        public DataTreeNodeRangeEventArgs(DataTreeNodeCollection nodes)
        {
            _nodes = nodes;
        }

        public DataTreeNodeCollection Nodes
        {
            get { return _nodes; }
        }
    }
}
