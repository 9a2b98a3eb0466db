// Namespace that QcdDcdEditorMain and ASCIIViewerHighlightingStrategy import without using a type from it.

namespace AlvaTra.Editor.TextEditControl { internal class NamespaceHolder { } }
