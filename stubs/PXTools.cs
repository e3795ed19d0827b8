// Stand-in for PXTools, the pattern maker's helper library, which can't be had here.
using System.Xml;

namespace PuntoExe.Patterns.PXTools.Helper
{
	public class GlobalConfigGeneral
	{
		// Nothing in this pattern reads PXTools' general settings, so they are not kept.
		public static void FromXml(XmlDocument document)
		{
		}
	}
}
