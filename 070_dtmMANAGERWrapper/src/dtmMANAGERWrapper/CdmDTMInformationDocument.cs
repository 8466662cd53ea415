/*
 * Holds a caller-supplied native DTM information document pointer, which the constructor stores
 * unchanged.
 */
namespace dtmMANAGERWrapper
{
public partial class CdmDTMInformationDocument
{
	private unsafe CDTMInformationDocument* m_pDTMInformationDocument;

	public unsafe CdmDTMInformationDocument(CDTMInformationDocument* pDTMInformationDocument)
	{
		this.m_pDTMInformationDocument = pDTMInformationDocument;
	}
}

}
