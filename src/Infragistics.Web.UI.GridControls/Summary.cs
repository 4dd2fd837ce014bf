using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.GridControls
{
    /// <summary>
    /// 	<para class="body">Summarize the values in the Column with a predefined or custom summary.</para>
    ///		<remarks><para class="body">The built-in aggregate <see cref="SummaryType" /> SummaryTypes include Average, Count, Maximum, Minimum, and Sum.
    ///	A Custom summary is identified by its CustomSummaryName.</para>
    ///		</remarks>
    /// </summary>
    public class Summary : ObjectBase, ICollectionObject
    {
        #region Constants
		/// <summary>
		/// These are the keys of the view state entries. Renaming one loses values saved under the
		/// old key.
		/// </summary>
		private const string CSSCLASS = "P0";
        private const string SUMMARYTYPE = "P1";
		private const string FORMATSTRING = "P2";
        private const string SUMMARYNAME = "P3";
        #endregion

        #region Private Members
        private Summaries _ownerCollection;
        /// <summary>
        /// Value and FormatString are plain fields rather than view state entries, so they are not
        /// saved with the view state.
        /// </summary>
        private object _value;
        private string _formatStr;
        #endregion Private Members

        #region Public Properties

        #region SummaryType
		/// <summary>
		/// Gets or sets the summary type. Count is the default value.
		/// </summary>
		/// <value></value>
        [LocalizedDescription( "LD_P_SummaryType" )]
        [System.ComponentModel.DefaultValue( typeof( SummaryType ), "Count" )]
        public SummaryType SummaryType
        {
			get
			{
				return this.GetValue(SUMMARYTYPE, SummaryType.Count);
			}
			set
			{
				this.SetValue(SUMMARYTYPE, value);
			}

        }
        #endregion
		#region CustomSummaryName

		/// <summary>
		/// Gets or sets the name of the custom summary if SummaryType is set to Custom
		/// </summary>
		/// <value></value>
        [LocalizedDescription( "LD_P_CustomSummaryName" )]
        [System.ComponentModel.DefaultValue( "" )]
        public string CustomSummaryName
        {
            get
            {
                return this.GetValue<string>( SUMMARYNAME, string.Empty );
            }
            set
            {
                this.SetValue( SUMMARYNAME, value );
            }
        }

		#endregion

		#region Object model

        #region CssClass
        /// <summary>
        /// Gets or sets the CSS class of the summary.
        /// </summary>
        [System.ComponentModel.DefaultValue( "" )]
        [System.ComponentModel.Browsable( false )]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden), ]
        public string CssClass
        {
            get
            {
                return this.GetValue<string>( CSSCLASS, "" );
            }
            set
            {
                this.SetValue( CSSCLASS, value );
            }
        }
        #endregion CssClass

		private Summaries OwnerCollection { get { return _ownerCollection; } }
		#endregion Object model

		#endregion Public Properties

		#region Internal Properties

		#region Value
		/// <summary>
		/// Gets or sets the summarized value.
		/// </summary>
		internal object Value
		{
			get
			{
				return _value;
			}
			set
			{
				_value = value;
			}
		}

		#endregion //Value

		internal string FormatString
		{
			get { return _formatStr; }
			set { _formatStr = value; }
		}

		#endregion Internal Properties
		#region ICollectionObject

		string ICollectionObject.GetObjectType()
		{
			return "Summary";
		}

		void ICollectionObject.OnRemovedFromCollection(ObjectCollection owner)
		{
			_ownerCollection = null;
		}

		void ICollectionObject.OnAddedToCollection(ObjectCollection owner)
		{
			_ownerCollection = owner as Summaries;

			// When the owner already tracks view state, every entry is marked dirty. Values set
			// before the add are then saved with the collection.
			if (((System.Web.UI.IStateManager)owner).IsTrackingViewState)
			{
				this.TrackViewState();
				((ICollectionObject)this).SetDirty();
			}
		}

		void ICollectionObject.SetDirty()
		{            
			// Every existing key is marked dirty, not only the ones that changed.
			ICollection keys = this.ViewState.Keys;

			foreach (string key in keys)
				this.ViewState.SetItemDirty(key, true);

		}

		int ICollectionObject.Index
		{
			// This is -1 while the summary belongs to no collection.
			get { return this.OwnerCollection?.IndexOf(this) ?? -1; }
		}

		#endregion //ICollectionObject

		#region Overridden Methods

		#region SaveClientProperties
		/// <summary>
		/// Saves the client properties.
		/// </summary>
		protected override void SaveClientProperties()
		{
			this.WriteClientOnlyProperty("type", this.SummaryType);
			this.WriteClientOnlyProperty("cusName", this.CustomSummaryName);			

			// Null and DBNull are both written unchanged, with the date flag false.
			if (this.Value != null && this.Value != DBNull.Value)
			{
				if (typeof(System.DateTime).IsAssignableFrom(this.Value.GetType()) ||
					 typeof(System.Nullable<System.DateTime>).IsAssignableFrom(this.Value.GetType()))
				{
					// The parts are written in the order year, month, day, hour, minute, second,
					// millisecond. The month is 1-based and the DateTime kind is not sent.
					System.DateTime date = (System.DateTime)this.Value;

					// the date parts are passed as a '~' separated string which the client converts back into a date
					string dt = string.Format("{0}~{1}~{2}~{3}~{4}~{5}~{6}", date.Year.ToString(), date.Month.ToString(), date.Day.ToString(), date.Hour.ToString(), date.Minute.ToString(), date.Second.ToString(), date.Millisecond.ToString())                        ;
					// The joined string is serialized as a JSON string, and sumValDtConv tells the
					// client to convert it.
					this.WriteClientOnlyProperty("sumVal", BaseGrid.JavaScriptSerializer.Serialize(dt));
					this.WriteClientOnlyProperty("sumValDtConv", true);
				}
				else
				{
					this.WriteClientOnlyProperty("sumVal", this.Value);
					this.WriteClientOnlyProperty("sumValDtConv", false);
				}
			}
			else
			{
				this.WriteClientOnlyProperty("sumVal", this.Value);
				this.WriteClientOnlyProperty("sumValDtConv", false);
			}

            // This is written for every value type, including when the value is null.
            this.WriteClientOnlyProperty("formStr", this.FormatString);

			// The base properties are written after the client-only ones.
			base.SaveClientProperties();
		}
	
		#endregion //SaveClientProperties

		#endregion Overridden Methods
	} 
}
