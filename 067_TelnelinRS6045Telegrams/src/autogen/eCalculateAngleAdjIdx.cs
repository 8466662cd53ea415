/*
 * Indexes numbered 1 to 4; zero matches no member.
 */
namespace Telnelin.RS6045.Telegrams.autogen
{
    public enum eCalculateAngleAdjIdx : uint
    {
        Target1 = 1,
        Target2 = 2,

        ZeroImpulsDelay = 3,
        ZeroImpulsDuration = 4
    };
}
