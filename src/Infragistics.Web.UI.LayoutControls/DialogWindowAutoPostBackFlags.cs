/*
 * Holds the dialog window's postback settings for moving, resizing and window-state changes. Each
 * value goes through the ObjectBase store as an int under a one-letter key and is cast back to
 * AutoPostBackFlag on read, with 0 when unset. IsEmpty folds the three together, and ToString
 * relies on it to show either nothing or a has-data marker.
 */
using System.ComponentModel;


using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.LayoutControls
{
	public class DialogWindowAutoPostBackFlags : ObjectBase
	{
		public DialogWindowAutoPostBackFlags( bool trackViewState )
			: base( trackViewState )
		{
		}

		[LocalizedDescription( "LD_DialogWindowAutoPostBackFlags_P_Moved" )]
		[DefaultValue( AutoPostBackFlag.Off )]
		[NotifyParentProperty( true )]
		public AutoPostBackFlag Moved
		{
			get
			{
				return (AutoPostBackFlag)GetValue( MovedID, 0 );
			}
			set
			{
				SetValue( MovedID, (int)value );
			}
		}

		[LocalizedDescription( "LD_DialogWindowAutoPostBackFlags_P_Resized" )]
		[DefaultValue( AutoPostBackFlag.Off )]
		[NotifyParentProperty( true )]
		public AutoPostBackFlag Resized
		{
			get
			{
				return (AutoPostBackFlag)GetValue( ResizedID, 0 );
			}
			set
			{
				SetValue( ResizedID, (int)value );
			}
		}

		[LocalizedDescription( "LD_DialogWindowAutoPostBackFlags_P_WindowStateChange" )]
		[DefaultValue( AutoPostBackFlag.Off )]
		[NotifyParentProperty( true )]
		public AutoPostBackFlag WindowStateChange
		{
			get
			{
				return (AutoPostBackFlag)GetValue( WindowStateChangeID, 0 );
			}
			set
			{
				SetValue( WindowStateChangeID, (int)value );
			}
		}

		public override bool IsEmpty
		{
			get
			{
				// When the base reports that no data is possible, the flags count as empty without
				// being read.
				if ( !IsDataPossible )
				{
					return true;
				}
				return Moved == AutoPostBackFlag.Off && Resized == AutoPostBackFlag.Off && WindowStateChange == AutoPostBackFlag.Off;
			}
		}

		public override string ToString()
		{
			if ( IsEmpty )
			{
				return string.Empty;
			}
			string text = SR.GetString( "LD_HasData" );
			// A null or empty localized resource falls back to the fixed English text below.
			if ( !string.IsNullOrEmpty( text ) )
			{
				return text;
			}
			return "(Has Data)";
		}

		/// <summary>
		/// These are the store keys. Each must differ from the others, or two properties would
		/// share one stored value.
		/// </summary>
		private const string WindowStateChangeID = "W";

		private const string MovedID = "M";

		private const string ResizedID = "R";
	}
}
