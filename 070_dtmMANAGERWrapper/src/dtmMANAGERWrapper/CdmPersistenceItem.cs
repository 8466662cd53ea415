/*
 * Describes one persistence object as registered with the persistence manager: the object plus an
 * optional tag, an import state and an online-parameter state, all fixed at construction and
 * exposed through read-only properties.
 */
namespace dtmMANAGERWrapper
{
	using System.Xml.Serialization;

public class CdmPersistenceItem
{
	/// <summary>
	/// Many aliases share the values 2, 1 and 0, so they cannot be told apart once assigned, and
	/// ToString on a shared value may return any of their names; only Always, Ask and Ignore carry
	/// XmlEnum names, and the aliases are marked XmlIgnore.
	/// </summary>
	public enum eImportState
	{
		[XmlEnum(Name = "Always")]
		Always = 2,
		[XmlEnum(Name = "Ask")]
		Ask = 1,
		[XmlEnum(Name = "Ignore")]
		Ignore = 0,
	    [XmlIgnore] Imported = Always, [XmlIgnore] Readable = Always, [XmlIgnore] Required = Always, [XmlIgnore] eImportState_Save_Restore = Always, [XmlIgnore] LoadedAndChanged = Always, [XmlIgnore] ImportStateUnknown = Ask, [XmlIgnore] DoNotImport = Ignore, [XmlIgnore] NotImportable = Ignore, // the DTMs' names
	    [XmlIgnore] notImportable = Ignore, // 105's name
	    [XmlIgnore] IS_NONE = Ignore, [XmlIgnore] IS_REQUEST = Ask, // 040's names
	}

	/// <summary>
	/// Same aliasing with two values: every alias equals Ask (1) or Ignore (0).
	/// </summary>
	public enum eOnlineParameterState
	{
		[XmlEnum(Name = "Ask")]
		Ask = 1,
		[XmlEnum(Name = "Ignore")]
		Ignore = 0,
	    [XmlIgnore] OPSReadable = Ask, [XmlIgnore] eOP_ENABLE = Ask, [XmlIgnore] Configuration = Ask, [XmlIgnore] OPSUndefined = Ignore, [XmlIgnore] NoChange = Ignore, [XmlIgnore] NotReloadable = Ignore, [XmlIgnore] NotAvailableOnline = Ignore, [XmlIgnore] eOnlineParameterState_None = Ignore, // the DTMs' names
	    [XmlIgnore] nonOnlineRelevantParameters = Ignore, // 105's name
	}

	private string m_tag;

	private CdmPersistenceItem.eImportState m_importState;

	private CdmPersistenceItem.eOnlineParameterState m_onlineParameterState;

	private IdmPersistence m_item;

	public string Tag
	{
		get
		{
			return this.m_tag;
		}
	}

	public CdmPersistenceItem.eImportState ImportState
	{
		get
		{
			return this.m_importState;
		}
	}

	public CdmPersistenceItem.eOnlineParameterState OnlineParameterState
	{
		get
		{
			return this.m_onlineParameterState;
		}
	}

	public IdmPersistence Item
	{
		get
		{
			return this.m_item;
		}
	}

	/// <summary>
	/// With only the object given, the tag is null and both states are Ignore, matching the
	/// defaults the one-argument RegisterPersistentItem passes.
	/// </summary>
	public CdmPersistenceItem(IdmPersistence item)
	{
		this.m_tag = null;
		this.m_importState = CdmPersistenceItem.eImportState.Ignore;
		this.m_onlineParameterState = CdmPersistenceItem.eOnlineParameterState.Ignore;
		this.m_item = item;
	}

	public CdmPersistenceItem(IdmPersistence item, string tag, CdmPersistenceItem.eImportState importState, CdmPersistenceItem.eOnlineParameterState onlineState)
	{
		this.m_tag = tag;
		this.m_importState = importState;
		this.m_onlineParameterState = onlineState;
		this.m_item = item;
	}
}

}
