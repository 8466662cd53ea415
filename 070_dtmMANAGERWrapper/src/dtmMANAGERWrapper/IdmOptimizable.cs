/*
 * Contract to hold and later release a proxy, with no return values.
 */
namespace dtmMANAGERWrapper
{
    public interface IdmOptimizable
    {
        void HoldProxy();
        void ReleaseProxy();
    }
}
