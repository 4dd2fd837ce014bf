using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.Framework.Data;
using Infragistics.Web.UI.Framework.Transactions;

namespace Infragistics.Web.UI.NavigationControls
{
	/// <summary>
	/// Binds DataTreeNode objects to hierarchical data. For each node it decides whether the
	/// children are bound now or left unbound.
	/// </summary>
	public class DataTreeNodeBinding : NavItemBinding
	{
        #region Private Vars

        private PropertyDescriptor _imageUrlDescriptor;

        #endregion Private Vars

        #region Constructor
        /// <summary>
		/// Initializes a new instance of the DataTreeNodeBinding class.
		/// </summary>
		/// <param name="control"></param>
        public DataTreeNodeBinding( HierarchicalDataBoundControlMain control ) : base(control)
		{
		}
        /// <summary>
		/// Initializes a new instance of the DataTreeNodeBinding class.
		/// </summary>
		public DataTreeNodeBinding() : base()
		{
		}
        #endregion Constructor

        #region Base Class Overrides

        #region HierarchicalDataObjectBinding

        #region OnPreBind
        /// <summary>
        /// Called before data binding the values. Gives the object 
        /// a chance to get references to data field property descriptors 
        /// which can be used for better performance when actual the binding is 
        /// performed.
        /// </summary>
        /// <param name="descriptors"></param>
        protected override void PreBind(PropertyDescriptorCollection descriptors)
        {
            base.PreBind(descriptors);

            if (!string.IsNullOrEmpty(ImageUrlField))
            {
                // The field is looked up once per bind pass, ignoring case. If no property
                // matches, Find returns null and ImageUrl is not bound.
                this._imageUrlDescriptor = descriptors.Find(ImageUrlField, true);
            }
        }
        #endregion OnPreBind

        #region BindValue
        /// <summary>
        /// The next level of the navtive object being bound. Data binding values of the web object are levereaged.
        /// DataTreeNodeBinding-derived instances override this methods to associate the web object and data object 
        /// with child binding instances.
        /// </summary>
        /// <param name="webObject">The web object.</param>
        /// <param name="value">The value.</param>
        protected override void BindValue(IDataObject webObject, object value)
        {
            Infragistics.Web.UI.NavigationControls.DataTreeNode node =(Infragistics.Web.UI.NavigationControls.DataTreeNode)webObject;

            if (_imageUrlDescriptor != null)
            {
                object imageUrlValue = _imageUrlDescriptor.GetValue(value);
                // A null field value sets ImageUrl to null, not an empty string. This runs before
                // the base binding.
                node.ImageUrl = imageUrlValue != null ? imageUrlValue.ToString() : null;
            }

            base.BindValue(webObject, value);
        }
        #endregion BindValue

        #region ShouldBindToNextLevel
        /// <summary>
        /// Represents the hierarchical binding being done. Can refrain from graph traversal and data binding based on custom logic.
        /// </summary>
        /// <param name="webObject">Webobject that fromthe current node based on the data object.</param>
        /// <param name="hierarchyData">Represents data hierarchy of a particular part of the bound data structure.</param>
        /// <returns>Whether the data binding has to going to continue or not.</returns>
        protected override bool ShouldBindToNextLevel(IHierarchicalDataObject webObject, IHierarchyData hierarchyData)
		{
			DataTreeNode node = (DataTreeNode)webObject;
			WebDataTree control = (WebDataTree)node.NavControl;

			// -1 disables this check. Otherwise expanding deeper than the initial bind depth
			// throws. A bind depth of 2 with an expand depth of 3 throws.
			if ( control.InitialDataBindDepth != -1 && control.InitialExpandDepth > control.InitialDataBindDepth)
			{
				throw new Exception(SR.GetString("DT_DTNB_Exception"));
			}

			// -1 means no limit. At or past the limit the node is bound as a leaf. With a limit of
			// 2, level 2 nodes get no children.
			if ( control.MaxDataBindDepth > -1 && node.Level >= control.MaxDataBindDepth)
			{
				node.IsEmptyParent = false;
				return false;
			}

			
			if ( control.EnableAjax )
			{
				IHierarchicalEnumerable children = hierarchyData.GetChildren();
				System.Collections.IEnumerator enumerator = children.GetEnumerator();
				// A data item with no children returns here without marking the node as an empty
				// parent.
				if ( !enumerator.MoveNext())
					return false;

				node.IsEmptyParent = true;

                // During internal data binding inside a callback, children are never bound at this
                // point.
                if (control.IsInsideCallback && control.IsInternalDataBinding)
                {
                    return false;
                }
                
                // Within the initial bind depth, where -1 means all levels, children are bound
                // now. Nodes shallower than InitialExpandDepth start expanded; the rest start
                // collapsed.
                if (control.InitialDataBindDepth == -1 || control.InitialDataBindDepth > node.Level)
				{
					if (node.Level < control.InitialExpandDepth)
					{
						node.Expanded = true;
						node.IsEmptyParent = false;
					}
					else
					{
						node.Expanded = false;
						node.IsEmptyParent = true;
					}

					return true;
				}

				// Beyond the initial data binding depth, test if the node has
				// been expanded by the user, by looking through the control state
				// and the transactions journal.
				//
                if ( control.ControlState != null )
                {
                    Pair state = (Pair)control.ControlState;
                    List<Pair> nodes = (List<Pair>)state.First;

                    // ControlState.First holds pairs of address and expanded flag. A node recorded
                    // as expanded has its children bound.
                    foreach ( Pair expandedNodeInfo in nodes )
                    {
                        if ( node.FullAddress == (string)expandedNodeInfo.First &&
                             (bool)expandedNodeInfo.Second )
                        {
                            return true;
                        }
                    }

                    DataTreeBot bot = ((IControlMain)control).RunBot as DataTreeBot;
                    if ( bot.TransactionListsInternal != null )
                    {
                        // Each entry holds an address, a type and a property. A type 9 entry for
                        // this address with property 1 binds the children.
                        object[] transactionLists = (object[])bot.TransactionListsInternal[1];
                        Dictionary<string, object> dict = (Dictionary<string, object>)transactionLists[0];
                        foreach ( KeyValuePair<string, object> kvp in dict )
                        {
                            object[] info = (object[])kvp.Value;
                            string fullIndex = (string)info[0];
                            int type = (int)info[1];
                            if ( type == 9 && node.FullAddress == fullIndex )
                            {
                                int prop = (int)info[2];
                                if ( prop == 1 )
                                {
                                    return true;
                                }
                            }
                        }
                    }
                }
                

                return false;
			}
			else
			{
				// Without AJAX every level is bound. An InitialExpandDepth of 2 expands levels 0
				// and 1.
				if (control.InitialExpandDepth > 0 && node.Level < control.InitialExpandDepth )
				{
					node.Expanded = true;
				}

				return true;
			}
		}
		#endregion ShouldBindToNextLevel
		#endregion HierarchicalDataObjectBinding

		#endregion Base Class Overrides

        #region Properties

        #region Public Propperties

        #region ImageUrlField
        /// <summary>
        /// Returns or sets the name of the data field that supplies the image url of the bound nodes
        /// </summary>
        [TypeConverter("System.Web.UI.Design.DataSourceViewSchemaConverter, System.Design, Version=2.0.3600.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [DefaultValue("")]
        public string ImageUrlField
        {
            get
            {
                return this.GetValue(ImageUrlFieldID, string.Empty);
            }

            set
            {
                this.SetValue(ImageUrlFieldID, value);
            }
        }

        private const string ImageUrlFieldID = "node1";
        #endregion ImageUrlField
        #endregion Public Propperties
        #endregion Properties
    }
}
