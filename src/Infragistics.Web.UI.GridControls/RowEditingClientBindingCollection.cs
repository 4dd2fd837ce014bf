using System;
using System.Collections.Generic;

namespace Infragistics.Web.UI.GridControls
{
	using Infragistics.Web.UI.Framework;
	using System.Web.UI;
    using System.Collections;
    using System.Web.UI.WebControls;
	/// <summary>
	/// Provides a collection of client value bindings.
	/// This collection is part of the RowEditingTemplate behavior.
	/// </summary>
	public class RowEditingClientBindingCollection : Framework.ObjectCollection
	{
		/// <summary>
		/// Both maps are keyed by a control type's full name. The supported map stores a row index
		/// into _supportedControls and the excluded map stores an index into _excludedControls.
		/// Lookups only test whether a key is present or read that index.
		/// </summary>
		private static Hashtable _supportedControlMap;
		private static Hashtable _excludedControlMap;
		
		/// <summary>
		/// Owner of the collection; stays null when the parameterless constructor is used.
		/// </summary>
		private RowEditingTemplate _editRow=null;
		
		/// <summary>
		/// Initializes a new instance of the RowEditingClientBindingCollection class.
		/// </summary>
		public RowEditingClientBindingCollection():base()
		{
			InitStaticFields();
		}

		/// <summary>
		/// Initializes a new instance of the RowEditingClientBindingCollection class.
		/// </summary>
		public RowEditingClientBindingCollection(RowEditingTemplate editRow)
		{
			_editRow=editRow;
			InitStaticFields();
		}
		/// <summary>
		/// Returns the owner reference.
		/// </summary>
		public RowEditingTemplate RowEditing
		{
			get
			{
				return _editRow;
			}
		}
		/// <summary>
		/// Builds each lookup map once, the first time it is null; every constructor and static
		/// lookup calls this before reading the maps.
		/// </summary>
		private static void InitStaticFields()
		{
			if(_supportedControlMap==null)
			{
				_supportedControlMap=new Hashtable(10);
				for(int i=0;i<_supportedControls.Length;i++)
				{
					// A type name listed twice would map to its last row.
					_supportedControlMap[_supportedControls[i][0]]=i;
				}
			}
			if(_excludedControlMap==null)
			{
				_excludedControlMap=new Hashtable(10);
				for(int i=0;i<_excludedControls.Length;i++)
				{
					_excludedControlMap[_excludedControls[i]]=i;
				}
			}
		}
		/// <summary>
		/// Each row is {type full name, getter script, setter script}. Indexes 1 and 2 are read by
		/// JavaScriptGetter and JavaScriptSetter, so every row must keep exactly this shape.
		/// {ClientID}, {UniqueID} and {value} are placeholders in the script text. The
		/// RadioButtonList getter returns the checked input's value, or null when none is checked.
		/// Its setter sets each input's checked state in turn and stops at the first whose value
		/// equals {value}.
		/// </summary>
		private static string[][] _supportedControls=new string[][]{
			new string[]{"System.Web.UI.WebControls.TextBox","$get({ClientID}).value","$get({ClientID}).value={value} == null ? '' : {value}"},
			new string[]{"System.Web.UI.WebControls.CheckBox","$get({ClientID}).checked","$get({ClientID}).checked={value}"},
			new string[]{"System.Web.UI.WebControls.Calendar","$get({ClientID}).value","$get({ClientID}).value={value}"},
			new string[]{"System.Web.UI.WebControls.DropDownList","$get({ClientID}).value","$get({ClientID}).value={value}"},
			new string[]{"System.Web.UI.WebControls.ListBox","$get({ClientID}).value","$get({ClientID}).value={value}"},
			new string[]{"System.Web.UI.WebControls.RadioButtonList","(function(){\r\n\tvar r_b_elems=document.getElementsByName({UniqueID});\r\n\tfor(var i=0;i<r_b_elems.length;i++)\r\n\t\tif(r_b_elems[i].checked)\r\n\t\t\treturn r_b_elems[i].value;\r\n\treturn null;\r\n})()","{\r\n\tvar $rbl$=document.getElementsByName({UniqueID});\r\n\tfor(var $i$=0;$i$<$rbl$.length;$i$++)\r\n\t\tif($rbl$[$i$].checked=($rbl$[$i$].value=={value} ? true : false))\r\n\t\t\tbreak;\r\n}"},

			new string[]{"Infragistics.WebUI.WebCombo.WebCombo","igcmbo_getComboById({ClientID}).getValue()","igcmbo_getComboById({ClientID}).setValue({value})"},

			new string[]{"Infragistics.WebUI.WebDataInput.WebTextEdit","igedit_getById({ClientID}).getValue()","igedit_getById({ClientID}).setValue({value})"},
			new string[]{"Infragistics.WebUI.WebDataInput.WebNumericEdit","igedit_getById({ClientID}).getValue()","igedit_getById({ClientID}).setValue({value})"},
			new string[]{"Infragistics.WebUI.WebDataInput.WebCurrencyEdit","igedit_getById({ClientID}).getValue()","igedit_getById({ClientID}).setValue({value})"},
			new string[]{"Infragistics.WebUI.WebDataInput.WebDateTimeEdit","igedit_getById({ClientID}).getValue()","igedit_getById({ClientID}).setValue({value})"},
			new string[]{"Infragistics.WebUI.WebDataInput.WebMaskEdit","igedit_getById({ClientID}).getValue()","igedit_getById({ClientID}).setValue({value})"},
			new string[]{"Infragistics.WebUI.WebDataInput.WebPercentEdit","igedit_getById({ClientID}).getValue()","igedit_getById({ClientID}).setValue({value})"},
			new string[]{"Infragistics.WebUI.WebSchedule.WebDateChooser","igdrp_getComboById({ClientID}).getValue()","igdrp_getComboById({ClientID}).setValue({value})"},
			
			new string[]{"Infragistics.Web.UI.EditorControls.WebTextEditor","$find({ClientID}).get_value()","$find({ClientID}).set_value({value})"},
			new string[]{"Infragistics.Web.UI.EditorControls.WebMaskEditor","$find({ClientID}).get_value()","$find({ClientID}).set_value({value})"},
			new string[]{"Infragistics.Web.UI.EditorControls.WebNumericEditor","$find({ClientID}).get_value()","$find({ClientID}).set_value({value})"},
			new string[]{"Infragistics.Web.UI.EditorControls.WebPercentEditor","$find({ClientID}).get_value()","$find({ClientID}).set_value({value})"},
			new string[]{"Infragistics.Web.UI.EditorControls.WebCurrencyEditor","$find({ClientID}).get_value()","$find({ClientID}).set_value({value})"},
			new string[]{"Infragistics.Web.UI.EditorControls.WebDateTimeEditor","$find({ClientID}).get_value()","$find({ClientID}).set_value({value})"},
			new string[]{"Infragistics.Web.UI.EditorControls.WebDatePicker","$find({ClientID}).get_value()","$find({ClientID}).set_value({value})"},
			new string[]{"Infragistics.Web.UI.EditorControls.WebMonthCalendar","$find({ClientID}).get_value()","$find({ClientID}).set_value({value})"},
			new string[]{"Infragistics.Web.UI.EditorControls.WebRating","$find({ClientID}).get_value()","$find({ClientID}).set_value({value})"},
			};
		/// <summary>
		/// Types listed here never get a script, even if they are also in _supportedControls.
		/// Matching is exact on the full name, so subclasses of these types are not excluded.
		/// </summary>
		private static string[] _excludedControls=new string[]{
			"System.Web.UI.WebControls.Label",
			"System.Web.UI.WebControls.BaseDataList",
			"System.Web.UI.WebControls.Button",
			"System.Web.UI.WebControls.TableRow",
			"System.Web.UI.WebControls.Table",
			"System.Web.UI.WebControls.TableCell",
			"System.Web.UI.WebControls.Image",
			"System.Web.UI.WebControls.LinkButton",
			"System.Web.UI.WebControls.DataListItem",
			"System.Web.UI.WebControls.FileUpload",
			"System.Web.UI.WebControls.HyperLink",
			"System.Web.UI.WebControls.LoginName",
			"System.Web.UI.WebControls.Panel",
			"System.Web.UI.WebControls.SiteMapNodeItem",
			"System.Web.UI.WebControls.ValidationSummary",
			};
		/// <summary>
		/// Generates the JavaScript for a client-side binding by specifying its type.
		/// </summary>
		/// <param name="controlType">The type of the control (eg. typeof(Infragistics.Web.UI.EditorControls.WebTextEditor))</param>
		public static string JavaScriptGetter(Type controlType)
		{
			// A null type yields an empty script instead of throwing.
			if(controlType==null)
				return string.Empty;
			return JavaScriptGetter(controlType.FullName);
		}
		/// <summary>
		/// Generates the JavaScript for a client-side binding by specifying the full name of the type.
		/// </summary>
		/// <param name="controlTypeName">The full name of the type (eg. "Infragistics.Web.UI.EditorControls.WebTextEditor")</param>
		public static string JavaScriptGetter(string controlTypeName)
		{
			InitStaticFields();
			// Exclusion wins over support; an unknown or excluded name returns string.Empty. A
			// null name throws ArgumentNullException from the Hashtable indexer.
			if(_excludedControlMap[controlTypeName]==null && _supportedControlMap[controlTypeName]!=null)
			{
				// For "System.Web.UI.WebControls.CheckBox" the map gives row 1, so this returns
				// "$get({ClientID}).checked".
				return _supportedControls[(int)_supportedControlMap[controlTypeName]][1];
			}
			return string.Empty;
		}
		/// <summary>
		/// Generates a client-side setter javascript for a client-side binding by specifying the control type.
		/// </summary>
		/// <param name="controlType">The type of the control (eg. typeof(Infragistics.Web.UI.EditorControls.WebTextEditor))</param>
		public static string JavaScriptSetter(Type controlType)
		{
			if(controlType==null)
				return string.Empty;
			return JavaScriptSetter(controlType.FullName);
		}
		/// <summary>
		/// Generates a client-side setter javascript for a client-side binding by specifying the control type.
		/// </summary>
		/// <param name="controlTypeName">The full name of the type (eg. "Infragistics.Web.UI.EditorControls.WebTextEditor")</param>
		public static string JavaScriptSetter(string controlTypeName)
		{
			InitStaticFields();
			// Same rule as the getter, but this returns column 2, the setter script.
			if(_excludedControlMap[controlTypeName]==null && _supportedControlMap[controlTypeName]!=null)
			{
				return _supportedControls[(int)_supportedControlMap[controlTypeName]][2];
			}
			return string.Empty;
		}
		public void SyncWithControls(System.Web.UI.ControlCollection controls)
		{
		}
		/// <summary>
		/// Flattens the control tree depth-first in document order. It recurses into every control,
		/// including excluded ones, so children of an excluded Panel are still collected; only
		/// WebControl instances are added.
		/// </summary>
		private void StraightenControlCollection(System.Web.UI.ControlCollection controls,List<WebControl> list)
		{
			foreach(Control control in controls)
			{
				if(control is WebControl && _excludedControlMap[control.GetType().FullName]==null)
				{
					list.Add(control as WebControl);
				}
				StraightenControlCollection(control.Controls,list);
			}
		}
		/// <summary>
		/// Finds the position of the binding for the control specified by the parameter.
		/// </summary>
		protected internal int GetControlPosition(WebControl control)
		{
			// Matches on ID only and returns the first hit, or -1 when none matches. A null
			// control throws.
			for(int i=0;i<Count;i++)
			{
				if(this[i].ControlID==control.ID)
				{
					return i;
				}
			}
			return -1;
		}
		#region ObjectCollection Creator
		/// <summary>
		/// Only the type name "RowEditingClientBinding" produces an item; any other name returns
		/// null.
		/// </summary>
		protected internal override ICollectionObject CreateCollectionObject(string objectType)
		{
			if (objectType == "RowEditingClientBinding")
				return new RowEditingClientBinding();
			return null;
		}
        #region ObjectCollection Override
		/// <summary>
        /// Appends the <see cref="RowEditingClientBinding">RowEditingClientBinding</see> to the collection.
		/// </summary>
        /// <param name="item">The <see cref="RowEditingClientBinding">RowEditingClientBinding</see> to add.</param>
        /// <returns>The index at which the <see cref="RowEditingClientBinding">RowEditingClientBinding</see> is inserted.</returns>
        public virtual int Add(RowEditingClientBinding item)
		{
            // The item is stored first. It starts tracking view state only if the collection
            // already does, so later changes to it are persisted. Only then is it told which
            // collection owns it.
            int index = InternalAdd(item);

			if (((IStateManager)this).IsTrackingViewState)
				((IStateManager)item).TrackViewState();

			((ICollectionObject)item).OnAddedToCollection(this);
			return index;
		}

		/// <summary>
		/// Gets or sets the <see cref="RowEditingClientBinding">RowEditingClientBinding</see> at the specified index.
		/// </summary>
		public RowEditingClientBinding this[int index]
		{
			get
			{
                return (RowEditingClientBinding)List[index];
			}
			set
			{
                List[index] = value;
			}
		}
        #endregion ObjectCollection Override
		#endregion ObjectCollection Creator
        /// <summary>
        /// Gets the <see cref="RowEditingClientBinding">RowEditingClientBinding</see> with the specified columnKey.
        /// </summary>
        public RowEditingClientBinding this[string columnKey]
		{
			get
			{
				// Linear, case-sensitive search; the first binding with the key wins, and null
				// means no match.
				for ( int i = 0; i < Count; i++ )
				{
					if (this[i].ColumnKey == columnKey)
					{
						return this[i];
					}
				}
					
				return null;
			}
		}
    }
}
