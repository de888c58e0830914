// Stand-in for the Parse SDK and the ConsoliDLL assembly: src/ItemsPanelsHandler.cs and
// src/ShopPanel.cs import these namespaces (`using Parse;`, `using ConsoliDLL;`) and use nothing
// from them. A namespace exists in an assembly only through a type declared in it, so each holds
// one empty internal marker type; internal is enough for `using` to compile in another assembly.
namespace Parse
{
	internal static class NamespaceMarker
	{
	}
}

namespace ConsoliDLL
{
	internal static class NamespaceMarker
	{
	}
}
