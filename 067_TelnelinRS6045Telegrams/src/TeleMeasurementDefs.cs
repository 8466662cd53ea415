/*
 * Shared measurement constants: protection-set identifiers whose values are the character codes of
 * 'A' and 'B', plus the beam count and its highest index.
 */
namespace Telnelin.RS6045.Telegrams
{
public class TeleMeasurementDefs
{

	public enum eProtSetIdent : ushort
	{
		ProtSetA = 'A',
		ProtSetB = 'B',

		// Names other callers use for the values above.
		PROTSET_A = ProtSetA, eProtA = ProtSetA,
		PROG_VECTORS_FP_BANK1_ONLY = ProtSetA, PROG_VECTORS_FP_BANK2_ONLY = ProtSetB,
	}
	public TeleMeasurementDefs ()
	{
	}

	public static ushort BEAM_COUNT = 2700;
	public static ushort BEAM_INDEX_MAX = (ushort) (BEAM_COUNT - 1);
};
}
