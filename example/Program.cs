// Does GeneXus's part: a model holding a domain and the OAVAttributes transaction's attribute, the instance
// and settings read from the files that the arguments name, then the template rendered to the console.
using System.IO;
using System.Xml;

using Artech.Architecture.Common.Objects;
using Artech.Genexus.Common.Objects;
using Artech.Packages.Patterns;
using Artech.Packages.Patterns.Objects;
using Artech.TemplateEngine;

using PuntoExe.Patterns.PXOAV;

// The template fails with an ApplicationException unless this attribute, or its supertype, is
// based on a domain.
KBModel model = new KBModel();
Domain domain = new Domain { Id = 12, Name = "OAVValue" };
model.Objects.Add(domain);
model.Objects.Add(new Attribute { Name = "OAVAttributeOrderedValues", Title = "Ordered values", DomainBasedOn = domain });

// args[0] names the instance XML file; with no arguments this throws IndexOutOfRangeException.
PatternBasePart part = new PatternBasePart(File.ReadAllText(args[0]));
PatternInstance instance = new PatternInstance { Model = model, PatternPart = part };
// Settings are optional; without them the template uses its default names.
if (args.Length > 1)
{
	XmlDocument settings = new XmlDocument();
	settings.Load(args[1]);
	model.Objects.Add(new PXOAVSettings(settings));
}

ITemplateInterface template = (ITemplateInterface) TemplatesClassesFactory.GetTemplateInstance("OAVAttributeOrderedValues");
template.PropertiesObject["Instance"] = instance;
// The path is the root element's name, so "<PXOAV>" gives "/PXOAV".
template.PropertiesObject["Element"] = new PatternInstanceElement { InternalPath = "/" + part.ToXmlDocument().DocumentElement.Name };
try
{
	template.RenderCode(System.Console.Out);
}
catch (System.ApplicationException e)
{
	System.Console.Error.WriteLine(e.Message);
	return 1;
}
return 0;
