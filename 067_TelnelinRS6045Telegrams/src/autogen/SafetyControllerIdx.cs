/*
 * Destination indexes starting at 1; a default zero value matches no named member.
 */
namespace Telnelin.RS6045.Telegrams.autogen
{
    public enum SafetyControllerIdx : uint
    {
        DestDAC = 1,

        DestFS = 2
    };
}
