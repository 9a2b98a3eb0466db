// Stand-in for two namespaces of the editor library that the QCD/DCD editor's BOIDefinitionView files import
// without using anything from them; they only have to exist.
namespace ICSharpCode.SharpDevelop.Internal.ObjectModel
{
	internal class NamespaceHolder
	{
	}
}

namespace ICSharpCode.SharpDevelop.Gui
{
	internal class NamespaceHolder
	{
	}
}
