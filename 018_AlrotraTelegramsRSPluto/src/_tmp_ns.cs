namespace Alrotra.Telegrams.RS.Core { }
namespace Alrotra.Pluto.UDP { }
