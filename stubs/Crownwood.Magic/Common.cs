// Stand-in for the UI library's common types and for the namespaces the studio only imports.
namespace Crownwood.Magic.Common
{
	public enum VisualStyle { IDE, Plain }

	public enum Direction { Horizontal, Vertical }
}

namespace Crownwood.Magic.Collections
{
	/// <summary>Only imported by the studio; holds no used type.</summary>
	internal class CollectionsNamespace { }
}

namespace Crownwood.Magic.Resources
{
	/// <summary>Only imported by the studio; holds no used type.</summary>
	internal class ResourcesNamespace { }
}
