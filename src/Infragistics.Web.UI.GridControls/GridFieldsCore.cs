using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.GridControls
{
	/// <summary>
	/// An object with a place among its visible siblings.
	/// </summary>
	public interface IVisibleItem
	{
		/// <summary>Gets or sets the place of the object; the explicit setter stores it without moving the siblings.</summary>
		int VisibleIndex { get; set; }
	}

	#region ControlDataField

	/// <summary>
	/// Base class of the grid's columns: key, type, place, visibility, header and footer captions, and the formatting of values.
	/// </summary>
	public class ControlDataField : ObjectBase, IVisibleItem, ICollectionObject
	{
		#region Members

		private const string KeyID = "CDF0";
		private const string VisibleIndexID = "CDF1";
		private const string HiddenID = "CDF2";
		private const string HiddenCssClassID = "CDF3";
		private const string CssClassID = "CDF4";
		private const string TypeID = "CDF5";

		private GridFieldCollection _owner;
		private Type _type;
		private GridFieldCaption _header;
		private GridFieldCaption _footer;

		#endregion

		#region Constructors

		/// <summary>Creates a column.</summary>
		public ControlDataField()
		{
		}

		/// <summary>Creates a column that tracks view state at once when asked.</summary>
		public ControlDataField(bool trackViewState) : base(trackViewState)
		{
		}

		#endregion

		#region Properties

		/// <summary>
		/// Gets or sets the key of the column, unique in its collection.
		/// </summary>
		[DefaultValue("")]
		public string Key
		{
			get { return this.GetValue(KeyID, string.Empty); }
			set { this.SetValue(KeyID, value); }
		}

		/// <summary>
		/// Gets or sets the type of the column's values.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual Type Type
		{
			get
			{
				if (_type == null)
				{
					string name = this.GetValue(TypeID, string.Empty);
					_type = name.Length == 0 ? typeof(string) : (Type.GetType(name, false) ?? typeof(string));
				}
				return _type;
			}
			set
			{
				_type = value;
				this.SetValue(TypeID, value == null || value == typeof(string) ? null : value.AssemblyQualifiedName);
			}
		}

		/// <summary>
		/// Gets whether the column's values may be null.
		/// </summary>
		[Browsable(false)]
		public virtual bool IsNullable
		{
			get { return !this.Type.IsValueType || Nullable.GetUnderlyingType(this.Type) != null; }
		}

		/// <summary>
		/// Gets or sets the place of the column among the visible columns; setting it moves the siblings.
		/// </summary>
		[DefaultValue(-1)]
		public int VisibleIndex
		{
			get
			{
				int index = this.GetValue(VisibleIndexID, -2);
				if (index == -2)
					return _owner == null ? -1 : _owner.IndexOf(this);
				return index;
			}
			set
			{
				if (_owner == null || this.GetValue(VisibleIndexID, -2) == -1)
				{
					this.SetValue(VisibleIndexID, value);
					return;
				}
				_owner.MoveVisible(this, value);
			}
		}

		int IVisibleItem.VisibleIndex
		{
			get { return this.VisibleIndex; }
			set { this.SetValue(VisibleIndexID, value); }
		}

		/// <summary>
		/// Gets or sets whether the column is hidden.
		/// </summary>
		[DefaultValue(false)]
		public bool Hidden
		{
			get { return this.HiddenInternal == DefaultableBoolean.True; }
			set { this.SetValue(HiddenID, value ? DefaultableBoolean.True : DefaultableBoolean.False); }
		}

		/// <summary>
		/// Gets whether Hidden has been set.
		/// </summary>
		internal DefaultableBoolean HiddenInternal
		{
			get { return this.GetValue(HiddenID, DefaultableBoolean.NotSet); }
		}

		/// <summary>
		/// Gets or sets the class that hides the column's cells.
		/// </summary>
		[Browsable(false)]
		public string HiddenCssClass
		{
			get { return this.GetValue(HiddenCssClassID, string.Empty); }
			set { this.SetValue(HiddenCssClassID, value); }
		}

		/// <summary>
		/// Gets or sets the class of the column's cells.
		/// </summary>
		[DefaultValue("")]
		public string CssClass
		{
			get { return this.GetValue(CssClassID, string.Empty); }
			set { this.SetValue(CssClassID, value); }
		}

		/// <summary>
		/// Gets the caption of the column's header.
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[NotifyParentProperty(true)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public GridFieldCaption Header
		{
			get
			{
				if (_header == null)
					_header = new GridFieldCaption(this.IsTrackingViewState);
				return _header;
			}
		}

		/// <summary>
		/// Gets the caption of the column's footer.
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[NotifyParentProperty(true)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public GridFieldCaption Footer
		{
			get
			{
				if (_footer == null)
					_footer = new GridFieldCaption(this.IsTrackingViewState);
				return _footer;
			}
		}

		/// <summary>
		/// Gets the grid of the column; null for a column of a band.
		/// </summary>
		[Browsable(false)]
		public WebDataGrid Grid
		{
			get { return _owner == null ? null : _owner.Grid; }
		}

		/// <summary>
		/// Gets the collection of the column.
		/// </summary>
		[Browsable(false)]
		public GridFieldCollection OwnerCollection
		{
			get { return _owner; }
		}

		/// <summary>
		/// Gets the index of the column in its collection.
		/// </summary>
		[Browsable(false)]
		public int Index
		{
			get { return _owner == null ? -1 : _owner.IndexOf(this); }
		}

		#endregion

		#region Methods

		/// <summary>
		/// Copies the column's settings to another column.
		/// </summary>
		public virtual void CopyPropertiesTo(ControlDataField field)
		{
			this.CopyPropertiesTo(field, true);
		}

		internal virtual void CopyPropertiesTo(ControlDataField field, bool track)
		{
			this.CopyTo(field);
			field._type = _type;
			if (_header != null)
				_header.CopyTo(field.Header);
			if (_footer != null)
				_footer.CopyTo(field.Footer);
		}

		/// <summary>
		/// Returns the value as HTML when the column formats it; null when the value is shown as it is.
		/// </summary>
		public virtual string FormatValue(object value)
		{
			return this.FormatValue(value, true);
		}

		internal virtual string FormatValue(object value, bool htmlEncode)
		{
			return null;
		}

		/// <summary>
		/// Returns the text of the header: its caption, else the key.
		/// </summary>
		internal string HeaderText
		{
			get
			{
				string text = _header == null ? string.Empty : _header.Text;
				return text.Length > 0 ? text : this.Key;
			}
		}

		#endregion

		#region View state

		/// <summary>
		/// Saves the column and its captions.
		/// </summary>
		protected override object SaveViewState()
		{
			object own = base.SaveViewState();
			object header = _header == null ? null : ((IStateManager)_header).SaveViewState();
			object footer = _footer == null ? null : ((IStateManager)_footer).SaveViewState();
			return own == null && header == null && footer == null ? null : new Triplet(own, header, footer);
		}

		/// <summary>
		/// Loads the column and its captions.
		/// </summary>
		protected override void LoadViewState(object savedState)
		{
			Triplet state = savedState as Triplet;
			if (state == null)
				return;
			base.LoadViewState(state.First);
			_type = null;
			if (state.Second != null)
				((IStateManager)this.Header).LoadViewState(state.Second);
			if (state.Third != null)
				((IStateManager)this.Footer).LoadViewState(state.Third);
		}

		/// <summary>
		/// Tracks the column and its captions.
		/// </summary>
		protected override void TrackViewState()
		{
			base.TrackViewState();
			if (_header != null)
				((IStateManager)_header).TrackViewState();
			if (_footer != null)
				((IStateManager)_footer).TrackViewState();
		}

		/// <summary>
		/// Writes the client-only properties: the key.
		/// </summary>
		protected override void SaveClientProperties()
		{
			this.WriteClientOnlyProperty("key", this.Key);
			base.SaveClientProperties();
		}

		#endregion

		#region ICollectionObject

		string ICollectionObject.GetObjectType()
		{
			return this.GetType().Name;
		}

		int ICollectionObject.Index
		{
			get { return this.Index; }
		}

		void ICollectionObject.OnAddedToCollection(ObjectCollection owner)
		{
			_owner = owner as GridFieldCollection;
		}

		void ICollectionObject.OnRemovedFromCollection(ObjectCollection owner)
		{
			_owner = null;
		}

		void ICollectionObject.SetDirty()
		{
			this.SetAllDirty();
		}

		#endregion
	}

	#endregion

	#region GridField

	/// <summary>
	/// A column of the grid with a width.
	/// </summary>
	public class GridField : ControlDataField
	{
		private const string WidthID = "GF0";

		/// <summary>Creates a column.</summary>
		public GridField()
		{
		}

		/// <summary>Creates a column that tracks view state at once when asked.</summary>
		public GridField(bool trackViewState) : base(trackViewState)
		{
		}

		/// <summary>
		/// Gets or sets the width of the column.
		/// </summary>
		[DefaultValue(typeof(Unit), "")]
		public Unit Width
		{
			get { return this.GetValue(WidthID, Unit.Empty, true); }
			set { this.SetValue(WidthID, value.IsEmpty ? null : (object)value); }
		}

		/// <summary>
		/// Gets the width the column takes: its own, else the default column width of its band or grid.
		/// </summary>
		[Browsable(false)]
		public Unit WidthResolved
		{
			get
			{
				if (!this.Width.IsEmpty)
					return this.Width;
				IBand band = this.OwnerCollection == null ? null : this.OwnerCollection.Band;
				if (band is Band)
					return ((Band)band).DefaultColumnWidth;
				if (band is WebHierarchicalDataGrid)
					return ((WebHierarchicalDataGrid)band).DefaultColumnWidth;
				return this.Grid == null ? Unit.Empty : this.Grid.DefaultColumnWidth;
			}
		}
	}

	/// <summary>
	/// A column whose cells come from a template; exporters leave it out.
	/// </summary>
	public class TemplateDataField : GridField
	{
	}

	/// <summary>
	/// A column that formats its values: format string, HTML encoding and line breaks.
	/// </summary>
	public class FormattedGridField : GridField
	{
		private const string DataFormatStringID = "FGF0";
		private const string HtmlEncodeID = "FGF1";
		private const string EnableMultilineID = "FGF2";

		/// <summary>Creates a column.</summary>
		public FormattedGridField()
		{
		}

		/// <summary>Creates a column that tracks view state at once when asked.</summary>
		public FormattedGridField(bool trackViewState) : base(trackViewState)
		{
		}

		/// <summary>
		/// Gets or sets the format string of the values, e.g. "{0:c}".
		/// </summary>
		[DefaultValue("")]
		public string DataFormatString
		{
			get { return this.GetValue(DataFormatStringID, string.Empty); }
			set { this.SetValue(DataFormatStringID, value); }
		}

		/// <summary>
		/// Gets or sets whether the values are HTML-encoded.
		/// </summary>
		[DefaultValue(true)]
		public bool HtmlEncode
		{
			get { return this.GetValue(HtmlEncodeID, true); }
			set { this.SetValue(HtmlEncodeID, value); }
		}

		/// <summary>
		/// Gets or sets whether line breaks of the values are shown.
		/// </summary>
		[DefaultValue(false)]
		public bool EnableMultiline
		{
			get { return this.GetValue(EnableMultilineID, false); }
			set { this.SetValue(EnableMultilineID, value); }
		}
	}

	/// <summary>
	/// The caption of a column's header or footer.
	/// </summary>
	public class GridFieldCaption : ObjectBase
	{
		/// <summary>Creates a caption.</summary>
		public GridFieldCaption()
		{
		}

		/// <summary>Creates a caption that tracks view state at once when asked.</summary>
		public GridFieldCaption(bool trackViewState) : base(trackViewState)
		{
		}

		/// <summary>Gets or sets the text.</summary>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		public string Text
		{
			get { return this.GetValue("Text", string.Empty); }
			set { this.SetValue("Text", value); }
		}

		/// <summary>Gets or sets the class.</summary>
		[DefaultValue("")]
		[NotifyParentProperty(true)]
		public string CssClass
		{
			get { return this.GetValue("CssClass", string.Empty); }
			set { this.SetValue("CssClass", value); }
		}
	}

	#endregion

	#region GridFieldCollection

	/// <summary>
	/// The columns of a grid or a band, saved with their type names.
	/// </summary>
	public class GridFieldCollection : ObjectCollection
	{
		private IBand _band;
		private WebDataGrid _grid;

		/// <summary>Creates a collection.</summary>
		public GridFieldCollection()
		{
		}

		/// <summary>Creates the collection of a grid's fields.</summary>
		internal GridFieldCollection(WebDataGrid grid)
		{
			_grid = grid;
		}

		/// <summary>Gets or sets the band of the columns.</summary>
		public IBand Band
		{
			get { return _band; }
			set { _band = value; }
		}

		/// <summary>Gets the grid of the columns; null for a band's columns.</summary>
		public WebDataGrid Grid
		{
			get { return _grid; }
		}

		/// <summary>Gets the column at the index.</summary>
		public GridField this[int index]
		{
			get { return (GridField)this.List[index]; }
		}

		/// <summary>Gets the column of the key, or null.</summary>
		public GridField this[string key]
		{
			get { return this.FromKey(key); }
		}

		/// <summary>Returns the column of the key, or null.</summary>
		public GridField FromKey(string key)
		{
			foreach (GridField field in this.List)
			{
				if (field.Key == key)
					return field;
			}
			return null;
		}

		/// <summary>Adds a column.</summary>
		public int Add(GridField field)
		{
			return this.InternalAdd(field);
		}

		/// <summary>
		/// Returns the columns in their visible order.
		/// </summary>
		public List<GridField> GetVisibleOrder()
		{
			List<GridField> fields = new List<GridField>();
			foreach (GridField field in this.List)
				fields.Add(field);
			List<GridField> ordered = new List<GridField>(fields);
			ordered.Sort(delegate(GridField a, GridField b)
			{
				int result = a.VisibleIndex.CompareTo(b.VisibleIndex);
				return result != 0 ? result : fields.IndexOf(a).CompareTo(fields.IndexOf(b));
			});
			return ordered;
		}

		/// <summary>
		/// Moves the column to the visible index and numbers the columns again from 0.
		/// </summary>
		internal void MoveVisible(ControlDataField field, int visibleIndex)
		{
			List<GridField> ordered = this.GetVisibleOrder();
			ordered.Remove((GridField)field);
			ordered.Insert(Math.Max(0, Math.Min(visibleIndex, ordered.Count)), (GridField)field);
			for (int i = 0; i < ordered.Count; i++)
				((IVisibleItem)ordered[i]).VisibleIndex = i;
		}

		/// <summary>
		/// Creates a column from its type name when view state is loaded.
		/// </summary>
		protected internal override ICollectionObject CreateCollectionObject(string objectType)
		{
			return GridBehaviorCollection.CreateObject(objectType);
		}
	}

	#endregion
}
