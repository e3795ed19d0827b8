// Stand-in for PXTools, the pattern maker's helper library, which can't be had here.
using System.Xml;

namespace PuntoExe.Patterns.PXTools.Helper
{
	public class GlobalConfigGeneral
	{
		public static XmlDocument Document { get; private set; }

		public static void FromXml(XmlDocument document)
		{
			Document = document;
		}
	}
}
