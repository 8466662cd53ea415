/*
 * Holds two XML models: a serializer-mapped export/import record with tagged persistent items, and
 * LINQ to XML wrappers for a scan response and its device entries. CScanResponseXml loads a
 * document, reads the bus category, the result state and the first ScanIdentification element,
 * which becomes the template. CreateScanIdentification clones that template into a new
 * CScanIdentificationXml, and AddScanIdentification queues the entry. Reading Xml calls SetValues,
 * which writes the attributes back and replaces the children with each queued entry's element
 * after that entry writes its own fields. Every load, parse and write step swallows exceptions, so
 * failed steps leave earlier values in place.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Serialization;
using Telnelin.Xml;
using dtmMANAGERWrapper;
using Telnelin.FDT.Xml.FDTDataTypes;

namespace Telnelin.FDT.XmlProject
{
  /// <summary>
  /// Each public field or property maps to the attribute or element named in its serializer
  /// attribute, and Checksum travels as hex text in the checksum attribute.
  /// </summary>
  [XmlRoot(@"FileExportImport")]
  public class ExportImportXml : IProtectableXml
  {
    /// <summary>
    /// New instances carry this value in Version, while a deserialized instance holds the file's
    /// version attribute when that attribute is present.
    /// </summary>
    public const int VERSION = 1;
    [XmlAttribute(@"version", DataType = "int")]
    public int Version = VERSION;
    [XmlAttribute(@"date", DataType = "string")]
    public string Date;
    [XmlAttribute(@"oemId", DataType = "string")]
    public string OemId;
    [XmlAttribute(@"deviceType", DataType = "string")]
    public string DeviceType;
    [XmlAttribute(@"checksum", DataType = "hexBinary")]
    public byte[] Checksum { get; set; }

    [XmlElement(@"DtmDeviceType")]
    public DtmDeviceType DtmDeviceType;

    /// <summary>
    /// Serialized as a PersistentItems element wrapping one Item element per entry.
    /// </summary>
    [XmlArray(@"PersistentItems")]
    [XmlArrayItem(@"Item")]
    public PersistentItem[] PersistentItems;

    public class PersistentItem
    {
      [XmlAttribute(@"tag", DataType = "string")]
      public string Tag;		// can be null
      /// <summary>
      /// XmlSerializer writes and reads this as the enum member's name.
      /// </summary>
      [XmlAttribute(@"importState")]
      public CdmPersistenceItem.eImportState ImportState;
      [XmlText(DataType = "string")]
      public string Text;

      public PersistentItem(string tag, CdmPersistenceItem.eImportState importState, string text)
      {
        Tag = tag;
        ImportState = importState;
        // An empty text is written as an empty element, which reads back as null: kept as null, so
        // that the exported file's checksum holds when it is read.
        Text = string.IsNullOrEmpty(text) ? null : text;
      }
      /// <summary>
      /// XmlSerializer needs a parameterless constructor to create items while reading.
      /// </summary>
      public PersistentItem() {}
    }

    /// <summary>
    /// Scans in array order and returns the first item whose non-empty tag equals the argument
    /// (case-sensitive), or null if none match; a null or empty argument never matches, and
    /// PersistentItems must be set.
    /// </summary>
    public PersistentItem GetPersistentItemByTag(string tag)
    {
      foreach (PersistentItem pi in PersistentItems)
      {
        if (!String.IsNullOrEmpty(pi.Tag) && pi.Tag.Equals(tag)) return pi;
      }
      return null;
    }
  }

  public class CScanResponseXml
  {
    /// <summary>
    /// Elements use ns, busCategory uses nsFdt, and resultState has no namespace.
    /// </summary>
    public static readonly XNamespace ns = "x-schema:DTMScanIdentSchema.xml";
    public static readonly XNamespace nsFdt = "x-schema:FDTDataTypesSchema.xml";

    /// <summary>
    /// These defaults remain when parsing fails or the attributes are missing.
    /// </summary>
    private Alrotra.StdProtocol.eResultState m_resultState = Alrotra.StdProtocol.eResultState.succeeded;
    private string m_busCategory = "";

    private XElement m_XEle; // The XElement for root element <ScanIdentifications>
    /// <summary>
    /// This element stays in the loaded tree until SetValues removes the children, and it is only
    /// copied, never edited.
    /// </summary>
    private XElement m_xScanIdentTemplate; // The template for the ScanIdentifications

    private List<CScanIdentificationXml> m_scanIdentList = new List<CScanIdentificationXml>(5); // List of ScanIdentifications

    public CScanResponseXml(string uri)
    {
      Load(uri);
    }

    /// <summary>
    /// A failing XElement.Load is swallowed and leaves m_XEle as it was, which is null right after
    /// construction; ParseValues handles its own errors.
    /// </summary>
    public void Load(string uri)
    {
      try
      {
        m_XEle = XElement.Load(uri);
        ParseValues();
      }
      catch (Exception)
      {
      }
    }

    public XElement XElement
    {
      get { return m_XEle; }
    }

    /// <summary>
    /// Each read rewrites the document first, so the text reflects the current fields and the added
    /// entries.
    /// </summary>
    public string Xml
    {
      get
      {
        SetValues();
        return m_XEle.ToString();
      }
    }

    /// <summary>
    /// Write-only, and the value reaches the XML only when SetValues runs.
    /// </summary>
    public Alrotra.StdProtocol.eResultState ResultState
    {
      set { m_resultState = value; }
    }

    public string BusCategory
    {
      set { m_busCategory = value; }
    }

    /// <summary>
    /// Gets a 'template' of a XElement and creates a completely new object. The XML is then inserted, so the template can be reused for additional ScanIdentificationListItems
    /// </summary>
    public CScanIdentificationXml CreateScanIdentification()
    {
      // The constructor performs a deep copy, so edits to the new entry never alter the template.
      // Without a template the entry has no element: its SetValues fails silently, and adding its
      // null element adds nothing. The caller must still pass the entry to AddScanIdentification.
      CScanIdentificationXml newScanIdent = new CScanIdentificationXml();
      if (m_xScanIdentTemplate != null)
      {
        newScanIdent.XElement = new XElement(m_xScanIdentTemplate);
      }
      return newScanIdent;
    }

    public void AddScanIdentification(CScanIdentificationXml scanIdentification)
    {
      m_scanIdentList.Add(scanIdentification);
    }

    /// <summary>
    /// This is the live list, while ScanIdentifications returns a copied array.
    /// </summary>
    public List<CScanIdentificationXml> ScanIdentificationList
    {
      get { return m_scanIdentList; }
    }
    public CScanIdentificationXml[] ScanIdentifications
    {
      get { return m_scanIdentList.ToArray(); }
    }

    public void SetValues()
    {
      try
      {
        XElement scanIdentifications = m_XEle.Element(ns + "ScanIdentifications");
        // If either attribute is missing, the exception ends the method before the children are
        // replaced.
        scanIdentifications.Attribute(nsFdt + "busCategory").SetValue(m_busCategory);
        // Writes the member name, which matches the case-sensitive Enum.Parse in ParseValues.
        scanIdentifications.Attribute("resultState").SetValue(Enum.GetName(typeof(Alrotra.StdProtocol.eResultState), m_resultState));

        // write ScanIdentificationXml back to the xml document
        scanIdentifications.RemoveNodes();
        foreach (CScanIdentificationXml scanIdentXml in m_scanIdentList)
        {
          // Null entries are skipped.
          if (scanIdentXml != null)
          {
            scanIdentXml.SetValues();
            scanIdentifications.Add(scanIdentXml.XElement);
          }
        }
      }
      catch (Exception)
      {
      }
    }

    /// <summary>
    /// Steps run in order, so an error stops the later ones; for example, a missing resultState
    /// attribute leaves the template null.
    /// </summary>
    public void ParseValues()
    {
      try
      {
        XElement scanIdentifications = m_XEle.Element(ns + "ScanIdentifications");
        m_busCategory = scanIdentifications.Attribute(nsFdt + "busCategory").Value;

        string resultStateStr = scanIdentifications.Attribute("resultState").Value;
        // Enum.Parse accepts either a member name or a numeric string.
        m_resultState = (Alrotra.StdProtocol.eResultState)Enum.Parse(typeof(Alrotra.StdProtocol.eResultState), resultStateStr);

        // Only the first entry is kept as a template, so after Load the entry list is still empty.
        m_xScanIdentTemplate = scanIdentifications.Elements(ns + "ScanIdentification").FirstOrDefault<XElement>();
      }
      catch (Exception)
      {
      }

    }

  }

  /// <summary>
  /// Class that represents a Device List Entry inside a ScanResponse
  /// </summary>
  public class CScanIdentificationXml
  {
    /// <summary>
    /// Child elements use ns, and their value attributes use nsIdent.
    /// </summary>
    public static readonly XNamespace ns = "x-schema:DTMScanIdentSchema.xml";
    public static readonly XNamespace nsIdent = "x-schema:DTMIdentSchema.xml";

    private eConfiguredState m_configuredState = eConfiguredState.notApplicable;
    private string m_busProtocol = "";
    private string m_busProtocolVersion = "";
    private string m_address = "";
    private string m_manufacturer = "";
    private string m_typeId = "";
    private string m_softwareRevision = "";
    private string m_hardwareRevision = "";
    private string m_deviceTag = "";
    private string m_serialNumber = "";
    private string m_variante = "";
    private string m_description = "";

    private XElement m_XEle; // The XElement for <ScanIdentification>

    /// <summary>
    /// Setting the element re-parses it, overwriting all nine mirrored fields.
    /// </summary>
    public XElement XElement
    {
      get { return m_XEle; }
      set
      {
        m_XEle = value;
        ParseValues();
      }
    }

    public string Xml
    {
      get
      {
        SetValues();
        return m_XEle.ToString();
      }
      set
      {
        // A malformed string makes Parse throw before the assignment, so the exception reaches the
        // caller and the current element is kept.
        m_XEle = XElement.Parse(value);
        ParseValues();
      }
    }

    public eConfiguredState ConfiguredState
    {
      set { m_configuredState = value; }
    }
    public string BusProtocol
    {
      get { return m_busProtocol; }
      set { m_busProtocol = value; }
    }
    public string BusProtocolVersion
    {
      get { return m_busProtocolVersion; }
      set { m_busProtocolVersion = value; }
    }
    public string Address
    {
      get { return m_address; }
      set { m_address = value; }
    }
    public string Manufacturer
    {
      get { return m_manufacturer; }
      set { m_manufacturer = value; }
    }
    public string TypeId
    {
      get { return m_typeId; }
      set { m_typeId = value; }
    }
    public string SoftwareRevision
    {
      get { return m_softwareRevision; }
      set { m_softwareRevision = value; }
    }
    public string HardwareRevision
    {
      get { return m_hardwareRevision; }
      set { m_hardwareRevision = value; }
    }
    public string DeviceTag
    {
      get { return m_deviceTag; }
      set { m_deviceTag = value; }
    }
    public string SerialNumber
    {
      get { return m_serialNumber; }
      set { m_serialNumber = value; }
    }
    public string Variante
    {
      get { return m_variante; }
      set { m_variante = value; }
    }
    public string Description
    {
      get { return m_description; }
      set { m_description = value; }
    }

    /// <summary>
    /// Writes nine fields into the value attribute of their elements, skipping missing attributes.
    /// A missing element throws instead, and the swallowed exception stops the remaining writes.
    /// For example, without IdAddress only the protocol and its version are written.
    /// </summary>
    public void SetValues()
    {
      // write SchemaAttributes back to the XML doc
      XAttribute attr = null;
      try
      {
        attr = m_XEle.Element(ns + "IdBusProtocol").Attribute(nsIdent + "value");
        if (attr != null) attr.SetValue(m_busProtocol);

        attr = m_XEle.Element(ns + "IdBusProtocolVersion").Attribute(nsIdent + "value");
        if (attr != null) attr.SetValue(m_busProtocolVersion);

        attr = m_XEle.Element(ns + "IdAddress").Attribute(nsIdent + "value");
        if (attr != null) attr.SetValue(m_address);

        attr = m_XEle.Element(ns + "IdManufacturer").Attribute(nsIdent + "value");
        if (attr != null) attr.SetValue(m_manufacturer);

        attr = m_XEle.Element(ns + "IdTypeID").Attribute(nsIdent + "value");
        if (attr != null) attr.SetValue(m_typeId);

        attr = m_XEle.Element(ns + "IdSoftwareRevision").Attribute(nsIdent + "value");
        if (attr != null) attr.SetValue(m_softwareRevision);

        attr = m_XEle.Element(ns + "IdHardwareRevision").Attribute(nsIdent + "value");
        if (attr != null) attr.SetValue(m_hardwareRevision);

        attr = m_XEle.Element(ns + "IdDeviceTag").Attribute(nsIdent + "value");
        if (attr != null) attr.SetValue(m_deviceTag);

        attr = m_XEle.Element(ns + "IdSerialNumber").Attribute(nsIdent + "value");
        if (attr != null) attr.SetValue(m_serialNumber);
      }
      catch (Exception)
      {
      }
    }

    /// <summary>
    /// A missing attribute yields an empty string, but a missing element aborts the method, so that
    /// field and all later fields keep their previous values.
    /// </summary>
    public void ParseValues()
    {
      XAttribute attr = null;
      try
      {
        attr = m_XEle.Element(ns + "IdBusProtocol").Attribute(nsIdent + "value");
        m_busProtocol = attr != null ? attr.Value : "";

        attr = m_XEle.Element(ns + "IdBusProtocolVersion").Attribute(nsIdent + "value");
        m_busProtocolVersion = attr != null ? attr.Value : "";

        attr = m_XEle.Element(ns + "IdAddress").Attribute(nsIdent + "value");
        m_address = attr != null ? attr.Value : "";

        attr = m_XEle.Element(ns + "IdManufacturer").Attribute(nsIdent + "value");
        m_manufacturer = attr != null ? attr.Value : "";

        attr = m_XEle.Element(ns + "IdTypeID").Attribute(nsIdent + "value");
        m_typeId = attr != null ? attr.Value : "";

        attr = m_XEle.Element(ns + "IdSoftwareRevision").Attribute(nsIdent + "value");
        m_softwareRevision = attr != null ? attr.Value : "";

        attr = m_XEle.Element(ns + "IdHardwareRevision").Attribute(nsIdent + "value");
        m_hardwareRevision = attr != null ? attr.Value : "";

        attr = m_XEle.Element(ns + "IdDeviceTag").Attribute(nsIdent + "value");
        m_deviceTag = attr != null ? attr.Value : "";

        attr = m_XEle.Element(ns + "IdSerialNumber").Attribute(nsIdent + "value");
        m_serialNumber = attr != null ? attr.Value : "";
      }
      catch (Exception)
      {
      }
    }

  }

  /// <summary>
  /// Type of the configured state in CScanIdentificationXml, where it defaults to notApplicable.
  /// </summary>
  public enum eConfiguredState
  {
    configuredAndPhysicallyAvailable,
    configuredAndNotPhysicallyAvailable,
    availableButNotConfigured,
    notApplicable
  }
}
