/*
 * Generates the XML definition of one attribute object for a pattern instance. RenderCode loads
 * the instance and its settings, feeds those settings into the global configuration, finds the
 * configured system attribute for ordered values in the model, and resolves its domain, through
 * its supertype when it has one. It then writes an Object element whose name, title and domain
 * reference come from those lookups. The template's inputs live in a property table keyed by name,
 * and Instance and Element must be set before RenderCode runs. A small factory turns the template
 * name into a new template.
 */
using System;
using System.IO;

using Artech.Architecture.Common.Objects;
using Artech.Common.Framework.Domain;
using Artech.Common.Framework.Options;
using Artech.Common.Helpers;
using Artech.Common.Helpers.FileSystem;
using Artech.Common.Helpers.Printer;
using Artech.Common.Helpers.Structure;
using Artech.Common.Properties;
using Artech.Compression;
using Artech.Data;
using Artech.Genexus.Common;
using Artech.Genexus.Common.CoreSpecific.Compiler.Engine;
using Artech.Genexus.Common.CoreSpecific.Deploy;
using Artech.Genexus.Common.CoreSpecific.GxMessages;
using Artech.Genexus.Common.CoreSpecific.Iterators;
using Artech.Genexus.Common.CoreSpecific.KnownSourceModels;
using Artech.Genexus.Common.CoreSpecific.MetadataCache;
using Artech.Genexus.Common.CoreSpecific.MSBuild;
using Artech.Genexus.Common.CoreSpecific.Search;
using Artech.Genexus.Common.CoreSpecific.Visualization.Common;
using Artech.Genexus.Common.CoreSpecific.WebServices;
using Artech.Genexus.Common.CoreSpecific.WebServices.SOAP;
using Artech.Genexus.Common.Internal.Enfins;
using Artech.Genexus.Common.Interop;
using Artech.Genexus.Common.Objects;
using Artech.Genexus.Common.Parts;
using Artech.Genexus.Common.Parts.Connectors;
using Artech.Genexus.Common.Parts.Events;
using Artech.Genexus.Common.Parts.Rules;
using Artech.Genexus.Common.Parts.SDT;
using Artech.Genexus.Common.Parts.Source.Generic;
using Artech.Genexus.Common.Parts.WWP;
using Artech.Genexus.Common.Parts.Xml;
using Artech.Genexus.Common.Tasks;
using Artech.Genexus.Common.Types;
using Artech.Helper;
using Artech.Packages.DomainSearcher;
using Artech.Packages.Patterns;
using Artech.Packages.Patterns.Objects;
using Artech.Packages.Patterns.PatternDetector;
using Artech.Packages.Patterns.PatternDetector.GXAggregator;
using Artech.TemplateEngine;
using Artech.Udm.Framework;
using Artech.Udm.Framework.Dependencies;
using Artech.Udm.Framework.Options;
using Artech.Udm.Framework.References;

using PuntoExe.Patterns.PXOAV;
using PuntoExe.Patterns.PXOAV.Helpers;
using PuntoExe.Patterns.PXTools.Helper;

namespace Artech.TemplateEngine
{ 
	[Serializable()]
	public class OAVAttributeOrderedValues : Artech.TemplateEngine.Template, ITemplateInterface, ITemplateInfoInterface, IMainTemplateInterface
	{	
		private static string myDirectoryName = "P:\\Patterns\\PuntoExe\\5.0\\for XTilo\\DktCompiler\\PXOAV\\";
		public static string myLanguageString = "C#";
		public static string myDescription = "";
		public static string myTargetLanguage = "GX";

		#region Constructor

		public OAVAttributeOrderedValues()
		{
		}

		#endregion

		#region Template properties

		public virtual bool IsMainTemplate { get { return true; } }
		/// <summary>
		/// The four descriptive properties read and write static fields, so a setter called on one
		/// template changes the value seen by every instance of the class.
		/// </summary>
		public virtual string DirectoryName
		{
			get { return myDirectoryName; }
			set { myDirectoryName = value; }
		}

		public virtual string LanguageString
		{
			get { return myLanguageString; }
			set { myLanguageString = value; }
		}

		public virtual string Description
		{
			get { return myDescription; }
			set { myDescription = value; }
		}

		public virtual string TargetLanguage
		{
			get { return myTargetLanguage; }
			set { myTargetLanguage = value; }
		}

		/// <summary>
		/// Each instance starts with its own table holding the four specs built by
		/// CreatePropertiesTable. The typed properties below store and read their values in it by
		/// key name.
		/// </summary>
		protected Artech.Helper.PropertyTable m_Properties = CreatePropertiesTable();
		public virtual Artech.Helper.PropertyTable PropertiesObject
		{
			get { return m_Properties; }
			set { m_Properties = value; }
		}
		[System.ComponentModel.Description("")]
		public virtual Artech.Architecture.Common.Objects.KBObject Object
		{
			// The stored value is cast on each read, so storing a value of another type under this
			// key makes the getter throw InvalidCastException.
			get { return (Artech.Architecture.Common.Objects.KBObject) m_Properties["Object"]; }
			set { m_Properties["Object"] = value; }
		}
		[System.ComponentModel.Description("")]
		public virtual Artech.Architecture.Common.Objects.KBObjectPart Part
		{
			get { return (Artech.Architecture.Common.Objects.KBObjectPart) m_Properties["Part"]; }
			set { m_Properties["Part"] = value; }
		}
		[System.ComponentModel.Description("")]		
		public virtual Artech.Packages.Patterns.Objects.PatternInstance Instance
		{
			get { return (Artech.Packages.Patterns.Objects.PatternInstance) m_Properties["Instance"]; }
			set { m_Properties["Instance"] = value; }
		}
		[System.ComponentModel.Description("")]		
		public virtual Artech.Packages.Patterns.Objects.PatternInstanceElement Element
		{
			get { return (Artech.Packages.Patterns.Objects.PatternInstanceElement) m_Properties["Element"]; }
			set { m_Properties["Element"] = value; }
		}
		#endregion

		#region Template methods

		public virtual void CreateEmptyPropertiesTable ()
		{
			// Replaces the whole table, so values set earlier through Object, Part, Instance or
			// Element are no longer visible.
			m_Properties = CreatePropertiesTable();
		}

		public virtual void RenderCode(System.IO.TextWriter writer)
		{
			// Instance is dereferenced here and in the lines below, so rendering with no Instance
			// set fails before any output is written.
			PXOAVInstance oavinstance = PXOAVInstance.Load (this.Instance);

			PXOAVSettings pxoavsettings = PXOAVSettings.Get (this.Instance.Model );
			// The configuration must be loaded from the settings before GlobalOAVConfig.Config is
			// queried for the suffix and the system attribute names below.
			GlobalOAVConfig.FromXml(pxoavsettings);
			GlobalConfigGeneral.FromXml (pxoavsettings.ToXmlDocument());
			System.Xml.XmlDocument patternxml = ((PatternBasePart) this.Instance.PatternPart).ToXmlDocument();

			// The element's InternalPath is used as an XPath query against the pattern part's XML.
			// SelectSingleNode returns null when nothing matches, and that null is passed on into
			// the parameters object.
			System.Xml.XmlNode element = patternxml.SelectSingleNode (this.Element.InternalPath);

			PuntoExe.Patterns.PXTools.Helper.GlobalConfigGeneral.FromXml(pxoavsettings.ToXmlDocument());

			DktOAVParameters paramsobj = new DktOAVParameters (oavinstance, element);
			string prefix = oavinstance.Definition.AttributesPrefix;

			// The suffix is derived from the definition's attributes prefix and is later combined
			// with the attribute key to build the subtype's name.
			string suffixForDefinitionAttributes = GlobalOAVConfig.Config.Suffix("DefinitionAttributes", prefix);

			string attname = "OAVAttributeOrderedValues";

			// Looks up the model attribute whose name the configuration maps to this template's
			// key. If the model has no such attribute, rendering stops with an exception that
			// names it.
			Artech.Genexus.Common.Objects.Attribute systematt = Artech.Genexus.Common.Objects.Attribute.Get (paramsobj.KBModel, GlobalOAVConfig.Config.SystemAttribute (attname));
			if (systematt == null)
				throw new ApplicationException ("Attribute \"" + GlobalOAVConfig.Config.SystemAttribute (attname) + "\" is not present in OAVAttributes Transaction.");
			
			Artech.Genexus.Common.Objects.Attribute basedonatt;
			// For a subtype, the domain is taken from its supertype. For example, if the system
			// attribute is a subtype of attribute X, X's domain is used. Otherwise the attribute's
			// own domain is used.
			if (systematt.SuperType != null)
				basedonatt = systematt.SuperType;
			else
				basedonatt = systematt;

			Artech.Genexus.Common.Objects.Domain dom = basedonatt.DomainBasedOn;
			// The output references the domain by id, so an attribute with no domain cannot be
			// rendered.
			if (dom == null)
				throw new ApplicationException ("Attribute \"" + basedonatt.Name + "\" must be defined Based on a Domain.");
			

			// The subtype name is written twice, as the element's name attribute and as the Name
			// property. The title is copied from the system attribute itself, not from its
			// supertype.
			base.Write(writer, "<Object Type=\"Attribute\" Id=\"OAVAttributeSubtypeOrderedValues\" name=\"");

			base.Write(writer, PuntoExe.Patterns.PXOAV.Helpers.GlobalOAVConfig.Config.SystemSubtypeAttribute (attname, suffixForDefinitionAttributes));

			base.Write(writer, "\" >\r\n      <Properties><Property><Name>Name</Name><Value>");

			base.Write(writer, PuntoExe.Patterns.PXOAV.Helpers.GlobalOAVConfig.Config.SystemSubtypeAttribute (attname, suffixForDefinitionAttributes));

			base.Write(writer, "</Value></Property><Property><Name>Title</Name><Value>");

			base.Write(writer, systematt.Title);

			base.Write(writer, "</Value></Property><Property><Name>idBasedOn</Name><Value>Domain:");

			// The domain id is written after the "Domain:" prefix to form the idBasedOn value.
			base.Write(writer, dom.Id);

			// IsDefault is always written as False, and this closes the Properties and Object
			// elements opened above.
			base.Write(writer, "</Value></Property><Property><Name>IsDefault</Name><Value>False</Value></Property></Properties>\t\r\n</Object>\r\n");

		}

		public virtual void DisposeDomain ()
		{
		}
		#endregion

		/// <summary>
		/// The spec names must match the keys used by the typed property accessors, or those
		/// accessors would read and write entries that no spec declares.
		/// </summary>
		private static Artech.Helper.PropertyTable CreatePropertiesTable()
		{
			Artech.Helper.PropertyTable t = new Artech.Helper.PropertyTable();
			Artech.Helper.PropertySpec prop;
			prop = new Artech.Helper.PropertySpec("Object", typeof(Artech.Architecture.Common.Objects.KBObject), "", "");
			t.Properties.Add(prop);
			prop = new Artech.Helper.PropertySpec("Part", typeof(Artech.Architecture.Common.Objects.KBObjectPart), "", "");
			t.Properties.Add(prop);
			prop = new Artech.Helper.PropertySpec("Instance", typeof(Artech.Packages.Patterns.Objects.PatternInstance), "", "");
			t.Properties.Add(prop);
			prop = new Artech.Helper.PropertySpec("Element", typeof(Artech.Packages.Patterns.Objects.PatternInstanceElement), "", "");
			t.Properties.Add(prop);
			return t;

        }

	}

    [Serializable()]
    public class TemplatesClassesFactory
    {
        /// <summary>
        /// The private constructor means the factory is reached only through its static method.
        /// </summary>
        private TemplatesClassesFactory() { }
        
        public static Artech.TemplateEngine.Template GetTemplateInstance(string templateName)
        {
		// Matching is an exact, case-sensitive string comparison. Any other name, including null,
		// returns null rather than throwing.
		if (templateName == "OAVAttributeOrderedValues")
            return new OAVAttributeOrderedValues();
            return null;
        }
        
    }

}//end of namespace Artech.TemplateEngine
