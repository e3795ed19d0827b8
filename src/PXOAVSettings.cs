/*
 * Stores a settings XML document as a model object; Get returns the model's first such object, or
 * a new one around an empty document.
 */
using System.Linq;
using System.Xml;

using Artech.Architecture.Common.Objects;

namespace PuntoExe.Patterns.PXOAV
{
	public class PXOAVSettings : KBObject
	{
		private XmlDocument m_Document;

		public PXOAVSettings(XmlDocument document)
		{
			m_Document = document;
		}

		public static PXOAVSettings Get(KBModel model)
		{
			return model.Objects.OfType<PXOAVSettings>().FirstOrDefault() ?? new PXOAVSettings(new XmlDocument());
		}

		public XmlDocument ToXmlDocument()
		{
			return m_Document;
		}
	}
}
