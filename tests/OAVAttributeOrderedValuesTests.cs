/*
 * Checks the text rendered by the OAVAttributeOrderedValues template against a model built fresh
 * for each test, since xUnit creates a new class instance per test. Render adds optional settings
 * to that model, hands the template a pattern instance whose Definition prefix is Inv, and returns
 * everything the template wrote.
 */
using System.IO;
using System.Xml;

using Artech.Architecture.Common.Objects;
using Artech.Genexus.Common.Objects;
using Artech.Packages.Patterns;
using Artech.Packages.Patterns.Objects;
using Artech.TemplateEngine;

using Xunit;

namespace PuntoExe.Patterns.PXOAV.Tests
{
	public class OAVAttributeOrderedValuesTests
	{
		private KBModel m_Model = new KBModel();
		/// <summary>
		/// Id 12 is what the assertions expect to see as Domain:12.
		/// </summary>
		private Domain m_Domain = new Domain { Id = 12 };

		private string Render(string settings)
		{
			if (settings != null)
			{
				XmlDocument document = new XmlDocument();
				document.LoadXml(settings);
				m_Model.Objects.Add(new PXOAVSettings(document));
			}
			ITemplateInterface template = (ITemplateInterface) TemplatesClassesFactory.GetTemplateInstance("OAVAttributeOrderedValues");
			template.PropertiesObject["Instance"] = new PatternInstance { Model = m_Model, PatternPart = new PatternBasePart("<PXOAV><Definition AttributesPrefix=\"Inv\" /></PXOAV>") };
			template.PropertiesObject["Element"] = new PatternInstanceElement { InternalPath = "/PXOAV" };
			StringWriter writer = new StringWriter();
			template.RenderCode(writer);
			return writer.ToString();
		}

		[Fact]
		public void RendersTheSubtypeOfTheSystemAttribute()
		{
			m_Model.Objects.Add(new Attribute { Name = "OAVAttributeOrderedValues", Title = "Ordered values", DomainBasedOn = m_Domain });
			string xml = Render("<Settings><Suffix Name=\"DefinitionAttributes\" Value=\"{0}Def\" /></Settings>");
			// The expected name joins the system attribute name with the Suffix value {0}Def
			// formatted with prefix Inv, giving OAVAttributeOrderedValuesInvDef.
			Assert.Contains("<Name>Name</Name><Value>OAVAttributeOrderedValuesInvDef</Value>", xml);
			Assert.Contains("<Name>Title</Name><Value>Ordered values</Value>", xml);
			Assert.Contains("<Name>idBasedOn</Name><Value>Domain:12</Value>", xml);
		}

		[Fact]
		public void TakesTheSupertypesDomainAndTheDefaultsWithoutSettings()
		{
			Attribute supertype = new Attribute { DomainBasedOn = m_Domain };
			// This attribute has no domain of its own, so the expected Domain:12 must come through
			// its supertype.
			m_Model.Objects.Add(new Attribute { Name = "OAVAttributeOrderedValues", SuperType = supertype });
			string xml = Render(null);
			// With no settings the expected suffix is the bare prefix Inv.
			Assert.Contains("<Name>Name</Name><Value>OAVAttributeOrderedValuesInv</Value>", xml);
			Assert.Contains("<Value>Domain:12</Value>", xml);
		}

		[Fact]
		public void FailsForAMissingSystemAttributeOrOneWithoutDomain()
		{
			m_Model.Objects.Add(new Attribute { Name = "OAVAttributeOrderedValues" });
			Assert.Equal("Attribute \"OAVAttributeOrderedValues\" must be defined Based on a Domain.", Assert.Throws<System.ApplicationException>(() => Render(null)).Message);
			// This second render adds settings to the same model, so the system attribute is
			// renamed to NoSuchAtt, which no attribute in the model matches.
			Assert.Equal("Attribute \"NoSuchAtt\" is not present in OAVAttributes Transaction.", Assert.Throws<System.ApplicationException>(() => Render("<Settings><SystemAttribute Name=\"OAVAttributeOrderedValues\" Value=\"NoSuchAtt\" /></Settings>")).Message);
		}

		[Fact]
		public void FactoryHasNoOtherTemplate()
		{
			// The name OAVAttribute resolves to no template, so the factory is expected to return
			// null for it.
			Assert.Null(TemplatesClassesFactory.GetTemplateInstance("OAVAttribute"));
		}
	}
}
