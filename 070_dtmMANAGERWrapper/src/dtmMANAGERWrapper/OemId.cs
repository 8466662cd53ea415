/*
 * OEM identifier enumeration backed by uint; LE, valued 1, is its only member.
 */
namespace dtmMANAGERWrapper
{
    public enum OemId : uint
    {
        LE   = 1,
    }
}
