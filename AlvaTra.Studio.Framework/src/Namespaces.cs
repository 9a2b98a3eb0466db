// Namespaces the studio's parts import without using a type from them.

namespace AlvaTra.Studio.Framework.Components { internal class NamespaceHolder { } }
namespace AlvaTra.Studio.Framework.Configuration { internal class NamespaceHolder { } }
namespace AlvaTra.Studio.Framework.PlugInEvents { internal class NamespaceHolder { } }
namespace AlvaTra.Studio.Framework.DataTypes { internal class NamespaceHolder { } }
namespace AlvaTra.Studio.Framework.CodeCompilation { internal class NamespaceHolder { } }
namespace AlvaTra.Studio.Framework.Plugins.Importers { internal class NamespaceHolder { } }
namespace AlvaTra.Studio.Framework.FileWorkflow { internal class NamespaceHolder { } }
namespace AlvaTra.Studio.Tools { internal class NamespaceHolder { } }
