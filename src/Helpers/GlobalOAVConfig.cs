/*
 * Reads named settings from a static document that FromXml must set first; each lookup takes the
 * Value of the first element of a kind whose Name matches, else a fallback.
 */
using System.Xml;

namespace PuntoExe.Patterns.PXOAV.Helpers
{
	public class GlobalOAVConfig
	{
		private XmlDocument m_Document;

		public static GlobalOAVConfig Config { get; private set; }

		public static void FromXml(PXOAVSettings settings)
		{
			Config = new GlobalOAVConfig();
			Config.m_Document = settings.ToXmlDocument();
		}

		public string SystemAttribute(string name)
		{
			return Value("SystemAttribute", name) ?? name;
		}

		public string Suffix(string name, string prefix)
		{
			string value = Value("Suffix", name);
			// A Value of "{0}Def" with prefix "Inv" gives "InvDef"; no matching Suffix element
			// gives the prefix unchanged.
			return value == null ? prefix : string.Format(value, prefix);
		}

		public string SystemSubtypeAttribute(string name, string suffix)
		{
			return SystemAttribute(name) + suffix;
		}

		private string Value(string element, string name)
		{
			XmlNode node = m_Document.SelectSingleNode("//" + element + "[@Name='" + name + "']/@Value");
			return node == null ? null : node.Value;
		}
	}
}
