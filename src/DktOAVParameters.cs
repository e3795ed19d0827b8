/*
 * Keeps the knowledge base model reached through a PXOAVInstance's wrapped pattern instance.
 */
using System.Xml;

using Artech.Architecture.Common.Objects;

namespace PuntoExe.Patterns.PXOAV
{
	public class DktOAVParameters
	{
		public DktOAVParameters(PXOAVInstance instance, XmlNode element)
		{
			KBModel = instance.Instance.Model;
		}

		public KBModel KBModel { get; private set; }
	}
}
