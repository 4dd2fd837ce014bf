using System;

namespace Infragistics.Web.UI.Framework
{
	/// <summary>
	/// The easing of an animation.
	/// </summary>
	public enum AnimationEquationType
	{
		/// <summary>Eases in and out.</summary>
		EaseInOut = 3
	}

	/// <summary>
	/// The flags of slot 0 of the client properties.
	/// </summary>
	[Flags]
	public enum ClientUIFlags
	{
		/// <summary>Enabled.</summary>
		Enabled = 1,
		/// <summary>Visible.</summary>
		Visible = 2,
		/// <summary>Selectable.</summary>
		Selectable = 4,
		/// <summary>Selected.</summary>
		Selected = 8,
		/// <summary>Hoverable.</summary>
		Hoverable = 16,
		/// <summary>Draggable.</summary>
		Draggable = 32,
		/// <summary>Droppable.</summary>
		Droppable = 64
	}

	/// <summary>
	/// How a client flag is read.
	/// </summary>
	public enum ClientUIFlagType
	{
		/// <summary>As a boolean.</summary>
		Boolean,
		/// <summary>As a DefaultableBoolean.</summary>
		DefaultableBoolean
	}

	/// <summary>
	/// The positional indexes of the client properties of list items.
	/// </summary>
	public enum StructureFlags
	{
		/// <summary>The tool tip (slot 0 holds the client flags).</summary>
		ToolTip = 1,
		/// <summary>The key.</summary>
		Key,
		/// <summary>The navigate url.</summary>
		NavigateUrl,
		/// <summary>The target.</summary>
		Target,
		/// <summary>The text.</summary>
		Text,
		/// <summary>The value.</summary>
		Value,
		/// <summary>Disabled.</summary>
		Disabled,
		/// <summary>Selected.</summary>
		Selected,
		/// <summary>Activated.</summary>
		Activated,
		/// <summary>A custom value.</summary>
		IsCustom
	}

	/// <summary>
	/// The state of an app-styling role.
	/// </summary>
	public enum RoleState
	{
		/// <summary>Static.</summary>
		Static = 0,
		/// <summary>Dynamic.</summary>
		Dynamic = 1
	}
}
