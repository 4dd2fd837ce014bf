// Band.cs imports the Visual Studio automation namespace but uses none of its types: the namespace only has to exist.

namespace EnvDTE
{
	internal static class NamespaceDoc
	{
	}
}
