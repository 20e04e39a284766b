// prova names these plug-in namespaces but calls nothing in them, so they stand here empty.
namespace MiniJSON { }
namespace AssemblyCSharp { }
