/*
 * Returns documentation text for a given function call string.
 */
namespace dtmMANAGERWrapper
{
    public interface IdmDTMDocumentation
    {
        // Methods
        string GetDocumentation(string functionCall);
    }
}
