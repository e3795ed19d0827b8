/*
 * Wraps a pattern instance with a definition whose AttributesPrefix Load copies from the
 * Definition child of its pattern part's root element.
 */
using System.Xml;

using Artech.Packages.Patterns;
using Artech.Packages.Patterns.Objects;

namespace PuntoExe.Patterns.PXOAV
{
	public class PXOAVInstance
	{
		public PatternInstance Instance { get; private set; }
		public PXOAVDefinition Definition { get; private set; }

		public static PXOAVInstance Load(PatternInstance instance)
		{
			XmlDocument document = ((PatternBasePart) instance.PatternPart).ToXmlDocument();
			PXOAVInstance oavinstance = new PXOAVInstance();
			oavinstance.Instance = instance;
			oavinstance.Definition = new PXOAVDefinition();
			// Without a Definition child this line throws; without the attribute the prefix is
			// empty.
			oavinstance.Definition.AttributesPrefix = document.DocumentElement["Definition"].GetAttribute("AttributesPrefix");
			return oavinstance;
		}
	}

	public class PXOAVDefinition
	{
		public string AttributesPrefix { get; set; }
	}
}
