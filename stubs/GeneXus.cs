// Stand-in for the GeneXus SDK (the Artech.* namespaces), which GeneXus, the host that loads this pattern, supplies.
// It holds only what the template and the example call.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;

namespace Artech.Architecture.Common.Objects
{
	public class KBModel
	{
		public List<KBObject> Objects { get; } = new List<KBObject>();
	}

	public class KBObject
	{
		public int Id { get; set; }
		public string Name { get; set; }
		public KBModel Model { get; set; }
	}

	public class KBObjectPart
	{
	}
}

namespace Artech.Packages.Patterns
{
	public class PatternBasePart : Artech.Architecture.Common.Objects.KBObjectPart
	{
		private string m_Xml;

		public PatternBasePart(string xml)
		{
			m_Xml = xml;
		}

		public XmlDocument ToXmlDocument()
		{
			XmlDocument document = new XmlDocument();
			document.LoadXml(m_Xml);
			return document;
		}
	}
}

namespace Artech.Packages.Patterns.Objects
{
	public class PatternInstance : Artech.Architecture.Common.Objects.KBObject
	{
		public Artech.Architecture.Common.Objects.KBObjectPart PatternPart { get; set; }
	}

	public class PatternInstanceElement
	{
		public string InternalPath { get; set; }
	}
}

namespace Artech.Genexus.Common.Objects
{
	public class Domain : Artech.Architecture.Common.Objects.KBObject
	{
	}

	public class Attribute : Artech.Architecture.Common.Objects.KBObject
	{
		public string Title { get; set; }
		public Attribute SuperType { get; set; }
		public Domain DomainBasedOn { get; set; }

		public static Attribute Get(Artech.Architecture.Common.Objects.KBModel model, string name)
		{
			return model.Objects.OfType<Attribute>().FirstOrDefault(att => att.Name == name);
		}
	}
}

namespace Artech.Helper
{
	public class PropertySpec
	{
		public PropertySpec(string name, System.Type type, string category, string description)
		{
		}
	}

	public class PropertyTable
	{
		private Dictionary<string, object> m_Values = new Dictionary<string, object>();

		public List<PropertySpec> Properties { get; } = new List<PropertySpec>();

		public object this[string name]
		{
			get { return m_Values.GetValueOrDefault(name); }
			set { m_Values[name] = value; }
		}
	}
}

namespace Artech.TemplateEngine
{
	public class Template
	{
		protected void Write(TextWriter writer, object value)
		{
			writer.Write(value);
		}
	}

	public interface ITemplateInterface
	{
		Artech.Helper.PropertyTable PropertiesObject { get; }
		void RenderCode(TextWriter writer);
	}

	public interface ITemplateInfoInterface
	{
	}

	public interface IMainTemplateInterface
	{
	}
}

// The other namespaces that the template imports, each held by a placeholder.
namespace Artech
{
	namespace Common
	{
		namespace Framework.Domain { internal class Placeholder { } }
		namespace Framework.Options { internal class Placeholder { } }
		namespace Helpers.FileSystem { internal class Placeholder { } }
		namespace Helpers.Printer { internal class Placeholder { } }
		namespace Helpers.Structure { internal class Placeholder { } }
		namespace Properties { internal class Placeholder { } }
	}
	namespace Compression { internal class Placeholder { } }
	namespace Data { internal class Placeholder { } }
	namespace Genexus.Common
	{
		namespace CoreSpecific
		{
			namespace Compiler.Engine { internal class Placeholder { } }
			namespace Deploy { internal class Placeholder { } }
			namespace GxMessages { internal class Placeholder { } }
			namespace Iterators { internal class Placeholder { } }
			namespace KnownSourceModels { internal class Placeholder { } }
			namespace MetadataCache { internal class Placeholder { } }
			namespace MSBuild { internal class Placeholder { } }
			namespace Search { internal class Placeholder { } }
			namespace Visualization.Common { internal class Placeholder { } }
			namespace WebServices.SOAP { internal class Placeholder { } }
		}
		namespace Internal.Enfins { internal class Placeholder { } }
		namespace Interop { internal class Placeholder { } }
		namespace Parts
		{
			namespace Connectors { internal class Placeholder { } }
			namespace Events { internal class Placeholder { } }
			namespace Rules { internal class Placeholder { } }
			namespace SDT { internal class Placeholder { } }
			namespace Source.Generic { internal class Placeholder { } }
			namespace WWP { internal class Placeholder { } }
			namespace Xml { internal class Placeholder { } }
		}
		namespace Tasks { internal class Placeholder { } }
		namespace Types { internal class Placeholder { } }
	}
	namespace Packages
	{
		namespace DomainSearcher { internal class Placeholder { } }
		namespace Patterns.PatternDetector.GXAggregator { internal class Placeholder { } }
	}
	namespace Udm.Framework
	{
		namespace Dependencies { internal class Placeholder { } }
		namespace Options { internal class Placeholder { } }
		namespace References { internal class Placeholder { } }
	}
}
