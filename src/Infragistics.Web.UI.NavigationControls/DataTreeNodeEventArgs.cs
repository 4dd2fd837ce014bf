using System;
using System.Collections.Generic;

namespace Infragistics.Web.UI.NavigationControls
{
    // CLASS: DataTreeNodeEventArgs
    public class DataTreeNodeEventArgs : EventArgs
    {
        private DataTreeNode _node;

        public DataTreeNodeEventArgs(DataTreeNode node)
        {
            this._node = node;
        }

        public DataTreeNode Node
        {
            get { return this._node; }
        }
    }

    // CLASS: DataTreeNodeClickEventArgs
    public class DataTreeNodeClickEventArgs : DataTreeNodeEventArgs
    {
        private int _button = -1;
        // CONSTRUCTORS
        public DataTreeNodeClickEventArgs(DataTreeNode node, int button) : base(node)
        {
            this._button = button;
        }
        // PUBLIC PROPERTIES
        public int Button
        {
            get { return this._button; }
        }
    }

    // CLASS: DataTreeSelectionEventArgs
    public class DataTreeSelectionEventArgs : EventArgs
    {
        // PRIVATE INSTANCE MEMBERS
        internal List<DataTreeNode> _oldSelectedNodes;
        internal List<DataTreeNode> _newSelectedNodes;

        // CONSTRUCTOR
        public DataTreeSelectionEventArgs()
            :
            base()
        {
            // Both lists start empty, never null, so handlers can enumerate them without a null
            // check; code in this assembly can fill them through the internal fields.
            this._oldSelectedNodes = new List<DataTreeNode>();
            this._newSelectedNodes = new List<DataTreeNode>();
        }

        // PROPERTIES
        // Returns a list containing the nodes that were selected before the selection change
        public List<DataTreeNode> OldSelectedNodes
        {
            // The stored list itself is returned, not a copy, so a handler that edits it changes
            // the list held by whoever raised the event.
            get { return this._oldSelectedNodes; }
        }

        // Returns a list containing the nodes that are selected after the selection change
        public List<DataTreeNode> NewSelectedNodes
        {
            get { return this._newSelectedNodes; }
        }
    }

    // CLASS: DataTreeCheckBoxSelectionEventArgs
    public class DataTreeCheckBoxSelectionEventArgs : EventArgs
    {
        internal List<DataTreeNode> _oldCheckedNodes;
        internal List<DataTreeNode> _newCheckedNodes;

        // CONSTRUCTOR
        public DataTreeCheckBoxSelectionEventArgs()
            :
            base()
        {
            // Same rule as the selection arguments: both lists start empty, never null, and are
            // filled through the internal fields.
            this._oldCheckedNodes = new List<DataTreeNode>();
            this._newCheckedNodes = new List<DataTreeNode>();
        }

        // PROPERTIES
        // Returns a list containing the nodes that were checked before the checked node change
        public List<DataTreeNode> OldCheckedNodes
        {
            // Returns the live list; edits made by a handler are visible to the code that raised
            // the event.
            get { return this._oldCheckedNodes; }
        }

        public List<DataTreeNode> NewCheckedNodes
        {
            get { return this._newCheckedNodes; }
        }
    }

    /// <summary>
    /// Every value is kept exactly as passed, with no null check and no copy, so SourceNodes is the
    /// caller's own list instance.
    /// </summary>
    public class DataTreeNodeDroppedEventArgs : EventArgs
    {
        // PRIVATE INSTANCE MEMBERS
        private WebDataTree _sourceTree;
        private List<DataTreeNode> _sourceNodes;
        private DataTreeNode _destNode;
        private DragDropEffect _dragDropEffect;
        private DragDropPoint _dropPoint;


        // CONSTRUCTOR
        public DataTreeNodeDroppedEventArgs(WebDataTree sourceTree, List<DataTreeNode> sourceNodes, DataTreeNode destNode, 
            DragDropEffect dragDropEffect, DragDropPoint dropPoint) : base()
        {
            this._sourceTree = sourceTree;
            this._sourceNodes = sourceNodes;
            this._destNode = destNode;
            this._dragDropEffect = dragDropEffect;
            this._dropPoint = dropPoint;
        }

        // PROPERTIES

        // Specifies the tree that the drag and drop operation originated from
        public WebDataTree SourceTree
        {
            get { return this._sourceTree; }
        }

        // Specifies a list of nodes that were moved from the SourceTree
        public List<DataTreeNode> SourceNodes
        {
            get { return this._sourceNodes; }
        }

        // Specifies the node on which the drop occurred
        public DataTreeNode DestNode
        {
            get { return this._destNode; }
        }

        // DragDropEffect Specifies one of the drag and drop option
        public DragDropEffect DragDropEffect
        {
            get { return this._dragDropEffect; }
        }

        //DragDropPoint specifies whether drag and drop occurred on a node or between nodes
        public DragDropPoint DragDropPoint
        {
            get { return this._dropPoint; }
        }
    }
}
