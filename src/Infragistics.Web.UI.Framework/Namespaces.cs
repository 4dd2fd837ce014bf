// Namespaces that the files import and that hold no type of their own yet.

namespace Infragistics.JScript
{
	/// <summary>
	/// An empty class that gives its namespace a declared type, so using directives that import the
	/// namespace have a type behind them. Static means it can't be instantiated, and internal keeps
	/// it out of the assembly's public types.
	/// </summary>
	internal static class NamespaceDoc
	{
	}
}

namespace Infragistics.Shared.Serialization
{
	/// <summary>
	/// Every one of these classes has the name NamespaceDoc without a clash, because each is
	/// declared in a different namespace. A second one inside the same namespace would be a
	/// duplicate definition.
	/// </summary>
	internal static class NamespaceDoc
	{
	}
}

namespace Infragistics.Web.ComponentModel.Serialization
{
	internal static class NamespaceDoc
	{
	}
}

namespace Infragistics.Web.Shared
{
	internal static class NamespaceDoc
	{
	}
}

namespace Infragistics.WebUI
{
	internal static class NamespaceDoc
	{
	}
}

namespace Infragistics.WebUI.Shared
{
	internal static class NamespaceDoc
	{
	}
}

namespace Infragistics.Web.UI.Design
{
	internal static class NamespaceDoc
	{
	}
}

namespace Infragistics.Web.UI.EmbeddedTypeConverters
{
	internal static class NamespaceDoc
	{
	}
}

namespace Infragistics.Web.UI.Framework.Collections
{
	internal static class NamespaceDoc
	{
	}
}

namespace Infragistics.Web.UI.Framework.ComponentModel.Permissions
{
	internal static class NamespaceDoc
	{
	}
}

namespace Infragistics.Web.UI.Framework.Events
{
	internal static class NamespaceDoc
	{
	}
}

namespace Infragistics.Web.UI.Framework.HTML
{
	internal static class NamespaceDoc
	{
	}
}

namespace Infragistics.Web.UI.Framework.Rendering
{
	internal static class NamespaceDoc
	{
	}
}

namespace Infragistics.Web.UI.Framework.Transactions
{
	internal static class NamespaceDoc
	{
	}
}

namespace Infragistics.Web.UI.Framework.Util
{
	internal static class NamespaceDoc
	{
	}
}

namespace Infragistics.Web.UI.Framework.Utilities
{
	internal static class NamespaceDoc
	{
	}
}

namespace Infragistics.Web.UI.Framework.Web
{
	internal static class NamespaceDoc
	{
	}
}

namespace Infragistics.Web.ClientUI
{
	internal static class NamespaceDoc
	{
	}
}

namespace Infragistics.Web.ClientUtility
{
	internal static class NamespaceDoc
	{
	}
}

namespace Infragistics.Web.UI.Framework.Capabilities
{
	internal static class NamespaceDoc
	{
	}
}

namespace Infragistics.Web.UI.TabControls
{
	internal static class NamespaceDoc
	{
	}
}

namespace Infragistics.Web.UI.ComboControls
{
	internal static class NamespaceDoc
	{
	}
}

namespace Infragistics.Web.UI.GridControls.Design
{
	/// <summary>
	/// Before deleting a class here, check whether any other type is declared in its namespace.
	/// </summary>
	internal static class NamespaceDoc
	{
	}
}
