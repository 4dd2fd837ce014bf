using System.ComponentModel;

namespace Infragistics.Web.UI.ListControls
{
	/// <summary>
	/// Represents the <see cref="Infragistics.Web.UI.ListControls.WebDropDown.DropDownValueDisplay"/> instance contained in the WebDropDown control.
	/// </summary>
	public class DropDownValueDisplay : Infragistics.Web.UI.Framework.UIObject
    {
        #region Constructor
        /// <summary>
        /// Internal, so only this assembly creates instances. trackViewState is handed to UIObject
        /// unchanged.
        /// </summary>
        internal DropDownValueDisplay( bool trackViewState )
            : base( trackViewState)
        {
        }
        #endregion //Constructor

        #region Member Variables

        /// <summary>
        /// ReadOnly lives in a plain field. Nothing shown here writes it to view state, and nothing
        /// in this class reads it.
        /// </summary>
        private bool _readOnly;

		#endregion // Member Variables

		#region Properties
        /// <summary>
		/// Gets/sets whether an end user may interact with the inner text field of the WebComboBox when the list or combo editor are displayed.  
		/// </summary>
		/// <remarks>
		/// <p class="body">This property is valid only when the <see cref="WebDropDown.DropDownStyle"/> property is set to: <b>DropmDownList</b>.  If set to true, end users can select an item from the list but may not edit the text in the editable portion of the control.</p>
		/// </remarks>
		/// <seealso cref="WebDropDown.Editable"/>
		/// <seealso cref="WebDropDown.DropDownStyle"/>
		/// <seealso cref="WebDropDown.DropDownList"/>
		/// <seealso cref="WebDropDown.InputDisplay"/>        
		public bool ReadOnly
		{
			get
			{
				return this._readOnly;
			}
			set
			{
				this._readOnly = value;
			}
		}

		#endregion // Properties
	}
}
