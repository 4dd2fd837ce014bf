/*
 * Holds the filter for one grid column: a column key, the column's client type id, and one
 * FilteringNode condition kept as element zero of a list. Setting the key resolves the type id and
 * creates a default rule node for that type, but only when a grid with a matching field is
 * reachable. GetDatabaseCondition maps the key to the bound data field name and asks the condition
 * for a filter string in the form the grid's data adapter takes. View state saves the condition's
 * full type name ahead of its state, so loading can rebuild the node by reflection. The owning
 * ColumnFilters collection is tracked through the ICollectionObject callbacks and, once set,
 * supplies the grid.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Web.UI;
using System.Text;
using Infragistics.Web.UI.Framework.Data;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.GridControls
{
	/// <summary>
	/// Column filter.
	/// </summary>
	public class ColumnFilter : ObjectBase, ICollectionObject
	{
		#region Static Members
		/// <summary>
		/// Short view-state keys: TYPE_ID holds the resolved client type id and COLUMN_KEY_ID holds
		/// the column key.
		/// </summary>
		private const string TYPE_ID = "P0";
		private const string COLUMN_KEY_ID = "P1";
		#endregion

		#region Private Members
		/// <summary>
		/// Used only while no owner collection is set; see Grid.
		/// </summary>
		private WebDataGrid _grid;
		private ColumnFilters _ownerCollection;
		/// <summary>
		/// Backing list for ConditionWrapper; Condition reads and replaces only element zero.
		/// </summary>
		private List<FilteringNode> _nodes = new List<FilteringNode>(1); 
		#endregion

		#region Constructor
		/// <summary>
		/// Initializes a new instance of <see cref="ColumnFilter"/> class.
		/// </summary>
		public ColumnFilter()
		{
		}
	
		/// <summary>
		/// Initializes a new instance of <see cref="ColumnFilter"/> class.
		/// </summary>
		/// <param name="grid"></param>
		public ColumnFilter(WebDataGrid grid)
		{
			this._grid = grid;
		}

		/// <summary>
		/// Initializes a new instance of <see cref="ColumnFilter"/> class.
		/// </summary>
		/// <param name="grid"></param>
		/// <param name="columnKey"></param>
		public ColumnFilter(WebDataGrid grid, string columnKey)
		{
			this._grid = grid;
			this.ColumnKey = columnKey;
		} 
		#endregion

		#region ICollectionObject Members

		string ICollectionObject.GetObjectType()
		{
			// Type id with dots turned into tildes, e.g.
			// "Infragistics~Web~UI~GridControls~ColumnFilter".
			return this.GetType().FullName.Replace('.', '~');
		}

		void ICollectionObject.OnRemovedFromCollection(ObjectCollection owner)
		{
			// Reference comparison, so removal from a collection other than the current owner
			// leaves the link in place.
			if ((object)this._ownerCollection == (object)owner)
				this._ownerCollection = null;
		}
		void ICollectionObject.OnAddedToCollection(ObjectCollection owner)
		{
			// The first collection to add this filter stays its owner; later adds don't replace
			// it.
			if (this._ownerCollection == null)
				this._ownerCollection = owner as ColumnFilters;
			// If the collection already tracks view state, the filter starts tracking and marks
			// every existing value dirty so they are saved with the collection.
			if (((IStateManager)owner).IsTrackingViewState)
			{
				TrackViewState();
				(this as ICollectionObject).SetDirty();
			}
		}
		void ICollectionObject.SetDirty()
		{
			foreach (string key in this.ViewState.Keys)
				this.ViewState.SetItemDirty(key, true);
		}
		int ICollectionObject.Index
		{
			get
			{
				// Position in the owner collection, or -1 when the filter has no owner.
				if (this._ownerCollection != null)
					return this._ownerCollection.IndexOf(this);
				return -1;
			}
		}
		#endregion

		#region Protected Properties

		/// <summary>
		/// Gets the current Grid for the column.
		/// </summary>
		protected WebDataGrid Grid
		{
			get
			{
				// The owner collection's grid takes precedence over the grid given to the
				// constructor.
				if ( this.OwnerCollection != null )
					return this.OwnerCollection.Grid;
				return this._grid;
			}
		}

		/// <summary>
		/// Gets the <see cref="ColumnFilter"/> collection that belongs to this instance.
		/// </summary>
		protected internal ColumnFilters OwnerCollection
		{
			get
			{
				return this._ownerCollection;
			}
		}
		#endregion
		#region Overrides
		protected override int PropCount
		{
			get
			{
				return 2;
			}
		} 
		#endregion
		#region Public Properties

		/// <summary>
		/// Gets or sets the key for the column the filter is applied to.
		/// </summary>
		[DefaultValue("")]
		[Editor("Infragistics.Web.UI.Design.ColumnFilterColumnKeyEditor,Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[LocalizedDescription("LD_P_ColumnKey")]
		public string ColumnKey
		{
		    get
		    {
		        return this.GetValue<string>(COLUMN_KEY_ID, "");
		    }
		    set
		    {
				// Changing to a key that another filter in the same collection already uses
				// throws; setting the current key again is allowed.
				if (!this.GetValue<string>(COLUMN_KEY_ID, "").Equals(value) &&  this._ownerCollection != null && this._ownerCollection.Contains(value))
				{
					throw new Exception(String.Format(SR.GetString("WDG_F_CF_SetKey"), this.GetValue<string>(COLUMN_KEY_ID, value)));
				}

		        SetValue(COLUMN_KEY_ID, value);
			    // With no grid, or no field for the key, only the key is stored and the type id
			    // and condition are left as they were.
			    if (this.Grid != null)
			    {
			        ControlDataField fieldColumn =  this.Grid.Fields.FromKey(value);
			        if (fieldColumn != null)
			        {
			            this.SetValue(TYPE_ID, new JsTypeResolver().ResolveTypeId(this.Grid.Fields.FromKey(value).Type));

						// Only fills a missing condition; an existing one is kept even if the
						// column type changed.
						this.initializeRuleFilterCondition();
			        }
			    }			 
            }
		}

		/// <summary>
		/// Returns the type of the column that this object is applied to.
		/// </summary>
		[Browsable(false)]
		[LocalizedDescription("LD_P_CF_ColumnType")]
		public string ColumnType 
		{
			// Internal setter, so outside code gets the type only as resolved from the field.
			internal set
			{
				SetValue(TYPE_ID, value);
			}
			get
			{
            return GetValue<string>(TYPE_ID, "");
			}
		}
		/// <summary>
		/// Gets or sets the <see cref="FilteringConditionNode"/> used to filter this column.
		/// </summary>
		[TypeConverter(typeof(ExpandableObjectConverter)),
		PersistenceMode(PersistenceMode.InnerProperty),
		Editor("Infragistics.Web.UI.Design.FilteringConditionTypeEditor,Fensarix.Web.Design.v14.1, Version=14.1.20141.2011, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor)),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		LocalizedDescription("LD_CF_Condition") ]
		public FilteringNode Condition
		{
			get
			{
				// Null when the list is empty.
				if (this.ConditionWrapper != null && this.ConditionWrapper.Count > 0)
					return this.ConditionWrapper[0];

				return null;
			}
			set
			{
				// Clearing first keeps a single node; assigning null leaves one null entry, which
				// the getter returns as null.
				this.ConditionWrapper.Clear();
				this.ConditionWrapper.Add(value);
			}
		}

		[EditorBrowsable(EditorBrowsableState.Never),Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		PersistenceMode(PersistenceMode.InnerProperty)]
		public List<FilteringNode> ConditionWrapper
		{
			get
			{
				// Re-created on demand, e.g. after Clone nulls it on the copy.
				if (this._nodes == null)
					this._nodes = new List<FilteringNode>(1);
				return this._nodes;
			}
		}
		#endregion //Public Properties
		#region Public Methods

		/// <summary>
		/// Gets the filter expression for the data source.
		/// </summary>
		/// <returns>The filter expression, or an empty string when there is no condition.</returns>
		public string GetDatabaseCondition()
		{
			if (this.Condition != null)
			{
				// A grid with no fields binds first so the key can be found among its fields; if
				// fields are still empty, FindColumn is used instead.
				if(Grid != null && Grid.Fields.Count == 0)
					Grid.EnsureDataBoundInternal();				
				ControlDataField column = Grid.Fields.Count > 0 ? Grid.Fields.FromKey(this.ColumnKey) : Grid.FindColumn(this.ColumnKey);
				
				string columnKey = this.ColumnKey;
				if(column != null)
				{
					if(column.GetType() == typeof(BoundDataField))
						columnKey = ((BoundDataField)column).DataFieldName;
					else if(column.GetType() == typeof(AutoGeneratedDataField))
					{
						columnKey = ((AutoGeneratedDataField)column).DataFieldName;
					}
					else if(column.GetType() == typeof(BoundCheckBoxField))
					{
						columnKey = ((BoundCheckBoxField)column).DataFieldName;
					}
				}

                // Queryable adapters that don't need a filterable collection get a LINQ-style
                // string that honours the case-sensitivity setting.
                if (Grid != null && Grid.GetDataView().DataAdapter.RequireFilterableCollection == false && Grid.GetDataView().DataAdapter is IQueryableDataSourceAdapter)                
                {
					return this.Condition.GetFilterRuleStringLQ(columnKey, Grid.Behaviors.Filtering.CaseSensitive);

                }
                else if (Grid != null && Grid.GetDataView().DataAdapter.RequireFilterableCollection == false && Grid.GetDataView().DataAdapter is DynamicDataSourceAdapter && Grid.Behaviors.Filtering.CaseSensitive == false)
                {
                    // Dynamic adapters get the entity form, and only when filtering is
                    // case-insensitive.
                    return this.Condition.GetFilterRuleStringEntity(columnKey);
                }
                else
                {
					// Every other case uses the general rule string, flagged when the filter type
					// is Excel-style.
					return this.Condition.GetFilterRuleString(columnKey, (Grid.Behaviors.Filtering.FilterType == FilteringType.ExcelStyleFilter));
                }
			}

			// No condition yields an empty string, meaning no filter for this column.
			return "";
							
		}
		#endregion
		#region Implementation

		/// <summary>
		/// Creates a default condition matching the column type when none is set.
		/// </summary>
		private void initializeRuleFilterCondition()
		{
			if (this.Condition == null)
			{

				// The type ids "number", "date" and "boolean" get matching rule nodes; any other
				// value, including the empty default when no type was resolved, gets a text rule.
				switch (this.ColumnType)
				{
					case "number":
						this.Condition = new RuleNumberNode();
						break;
					case "date":
						this.Condition = new RuleDateNode();
						break;
					case "boolean":
						this.Condition = new RuleBoolNode();
						break;
					default:
						this.Condition = new RuleTextNode();
						break;
				}
			}
		}
		#endregion
		#region Client Object Load/Save

		/// <summary>
		/// Saves any client side collections on the WebDataGrid that should be available to the client side objects
		/// during initialization.
		/// </summary>
		/// <param name="propertyObjectList">A list of IClientState objects</param>
		protected override void SaveClientObjects(System.Collections.ArrayList propertyObjectList)
		{
			// The condition is the single client object, matching LoadClientObjects, which reads
			// objects[0] and reports one entry consumed.
			propertyObjectList.Add(this.Condition);
			base.SaveClientCollections(propertyObjectList);
		}

		protected override int LoadClientObjects(object[] objects)
		{
			if (this.Condition != null)
			{
				((IClientState)this.Condition).LoadClientState(objects[0] as object[]);
			}
			// Number of entries of the client object array used by this filter.
			return 1;
		}
		#endregion
		#region ViewState

		protected override void LoadClientObjectsTransactionList()
		{
			((IClientState)this.Condition).LoadTransationList(false);
		}

		protected override object SaveViewState()
		{
			// Makes sure a condition exists before saving, so a default node is persisted too.
			initializeRuleFilterCondition();
			ArrayList bags = new ArrayList();
			bags.Add(base.SaveViewState());
            if (this.Condition != null)
			{
                // The full type name goes before the node's state so LoadViewState can create the
                // same node type.
                bags.Add(this.Condition.GetType().FullName);
                bags.Add(((IStateManager)this.Condition).SaveViewState());
			}
			return bags;
		}

		/// <summary>
		/// Loads the ViewState.
		/// </summary>
		/// <param name="savedState">Saved state bag.</param>
		protected override void LoadViewState(object savedState)
		{
			ArrayList savedStateBag = ((ArrayList)savedState);
			base.LoadViewState( savedStateBag[ 0 ] );

			// More than one entry means a condition was saved: index 1 holds its type name and
			// index 2 its state.
			if ( savedStateBag.Count > 1 )
			{
				string c = (string)savedStateBag[1];
				// The type name is looked up in the assembly that defines FilteringNode.
				this.Condition = Activator.CreateInstance(typeof(FilteringNode).Assembly.GetType(c)) as FilteringNode;
				((IStateManager)this.Condition).LoadViewState(savedStateBag[2]);
			}
		}
		#endregion

		#region Client side properties
		protected override void SaveClientProperties()
		{
			// Key and type are sent to the client object as "cfk" and "cft".
			this.WriteClientOnlyProperty("cfk", this.ColumnKey);
			this.WriteClientOnlyProperty("cft", this.ColumnType);
			
			base.SaveClientProperties();
			
		}
		#endregion //Client side properties
		#region Public methods
		#region Clone
		/// <summary>
		/// Clones the current instance of <see cref="ColumnFilter"/> class.
		/// </summary>
		/// <returns>The clone of the current instance of <see cref="ColumnFilter"/> </returns>
		public override object Clone()
		{
			if (this.ColumnKey == null)
                Debug.WriteLine(String.Format(SR.GetString("WDG_F_CF_CloneKeyNull"), this._grid.ClientID));
 			
			// The copy is detached from the owner and given no node list, so ConditionWrapper
			// builds a fresh one when the cloned condition is assigned.
			ColumnFilter newColumnEdit = (ColumnFilter)base.Clone();
			newColumnEdit._ownerCollection = null; newColumnEdit._nodes = null;
			if (this.Condition != null)
				newColumnEdit.Condition = (FilteringNode)this.Condition.Clone();

			return newColumnEdit;

		} 
		#endregion
		#endregion
	}
}
