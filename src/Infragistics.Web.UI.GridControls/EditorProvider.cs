using System;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.GridControls
{
	/// <summary>
	/// An editor provider seen without its editor type: what the grid and the editing behaviours ask of it.
	/// </summary>
	public interface IEditorProvider
	{
		/// <summary>Gets the ID of the provider, by which column settings name it.</summary>
		string ID { get; }
		/// <summary>Gets the client id of the editor control.</summary>
		string ClientID { get; }
		/// <summary>Gets whether the provider shows values of the type in the cells.</summary>
		bool CanRender(Type type);
		/// <summary>Returns the text of a cell value.</summary>
		string Render(object value);
		/// <summary>Puts the editor control into the container, once.</summary>
		void AddEditorTo(Control container);
	}

	/// <summary>
	/// Base class of the editor providers: it holds one editor control of type T that the grid renders hidden and the client
	/// moves into the cell being edited; the editor is declared as EditorControl and made on first use.
	/// </summary>
	public class EditorProvider<T> : ObjectBase, ICollectionObject, IEditorProvider where T : WebControl, new()
	{
		#region Members

		private const string IDKey = "EP_ID";
		private T _editor;
		private ObjectCollection _owner;

		#endregion

		#region Constructor

		/// <summary>
		/// Creates the provider.
		/// </summary>
		public EditorProvider()
		{
		}

		#endregion

		#region Properties

		/// <summary>
		/// Gets or sets the ID of the provider; the editor control takes it as its own ID.
		/// </summary>
		[DefaultValue("")]
		public string ID
		{
			get { return this.GetValue(IDKey, string.Empty); }
			set
			{
				this.SetValue(IDKey, value);
				if (_editor != null)
					_editor.ID = value;
			}
		}

		/// <summary>
		/// Gets the editor control, made on first use.
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public T EditorControl
		{
			get
			{
				if (_editor == null)
				{
					_editor = this.CreateEditor();
					if (this.ID.Length > 0)
						_editor.ID = this.ID;
					this.InitializeEditor();
				}
				return _editor;
			}
		}

		/// <summary>
		/// Gets the number of client properties (0: the client class).
		/// </summary>
		protected override int PropCount
		{
			get { return 1; }
		}

		/// <summary>
		/// Gets the client class of the provider.
		/// </summary>
		protected virtual string ClientObjectClassName
		{
			get { return "Infragistics.Web.UI.EditorProvider"; }
		}

		#endregion

		#region Virtuals

		/// <summary>
		/// Gets whether the provider edits values of the type.
		/// </summary>
		protected virtual bool CanEditType(Type t)
		{
			return true;
		}

		/// <summary>
		/// Gets whether the provider shows the values of the type in the cells (instead of the column's formatting).
		/// </summary>
		protected virtual bool CanRenderType(Type t)
		{
			return false;
		}

		/// <summary>
		/// Returns the text of a cell value.
		/// </summary>
		protected virtual string RenderValue(object obj)
		{
			return obj == null ? null : obj.ToString();
		}

		/// <summary>
		/// Creates the editor control.
		/// </summary>
		protected virtual T CreateEditor()
		{
			return new T();
		}

		/// <summary>
		/// Sets up the editor control after it is made.
		/// </summary>
		protected virtual void InitializeEditor()
		{
		}

		/// <summary>
		/// Writes the client class (client property 0) and the client id of the editor ("id").
		/// </summary>
		protected override void SaveClientProperties()
		{
			this.SetValue(0, this.ClientObjectClassName);
			this.WriteClientOnlyProperty("id", this.EditorControl.ClientID);
			base.SaveClientProperties();
		}

		#endregion

		#region IEditorProvider

		string IEditorProvider.ClientID
		{
			get { return this.EditorControl.ClientID; }
		}

		bool IEditorProvider.CanRender(Type type)
		{
			return type != null && this.CanRenderType(type);
		}

		string IEditorProvider.Render(object value)
		{
			return this.RenderValue(value);
		}

		void IEditorProvider.AddEditorTo(Control container)
		{
			T editor = this.EditorControl;
			if (editor.Parent == null)
				container.Controls.Add(editor);
		}

		#endregion

		#region ICollectionObject

		string ICollectionObject.GetObjectType()
		{
			return this.GetType().Name;
		}

		int ICollectionObject.Index
		{
			get { return _owner == null ? -1 : _owner.IndexOf(this); }
		}

		void ICollectionObject.OnAddedToCollection(ObjectCollection owner)
		{
			_owner = owner;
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

	/// <summary>
	/// The editor providers of a grid.
	/// </summary>
	public class EditorProviderCollection : ObjectCollection
	{
		/// <summary>
		/// Creates a provider from its type name when view state is loaded.
		/// </summary>
		protected internal override ICollectionObject CreateCollectionObject(string objectType)
		{
			return GridBehaviorCollection.CreateObject(objectType);
		}

		/// <summary>
		/// Gets the provider at the index.
		/// </summary>
		public IEditorProvider this[int index]
		{
			get { return (IEditorProvider)this.List[index]; }
		}

		/// <summary>
		/// Adds a provider (the page parser adds the declared providers through it).
		/// </summary>
		public void Add(IEditorProvider provider)
		{
			this.InternalAdd((ICollectionObject)provider);
		}

		/// <summary>
		/// Returns the provider of the ID, or null.
		/// </summary>
		public IEditorProvider FindProvider(string id)
		{
			if (string.IsNullOrEmpty(id))
				return null;
			foreach (IEditorProvider provider in this.List)
			{
				if (provider.ID == id)
					return provider;
			}
			return null;
		}
	}
}
