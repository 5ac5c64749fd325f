// Namespaces that files of this part name in a using and that hold nothing they use.
namespace Selrelix.SOLLALIO.EmbeddedORB.Client { }
namespace Selrelix.SOLLALIO.EmbeddedORB.BaseTypes { }
namespace Selrelix.SOLLALIO.EmbeddedORB.CRTTypes { }
