/*
 * Declares framing setup: prefix and postfix string lists plus an integer BCC mode.
 */
using System.Collections.ObjectModel;
namespace Alrotra.ProtocolInterface
{
    public interface IFramingProtocol
    {
        void SetPrefix(Collection<string> prefixList);
        void SetPostfix(Collection<string> postfixList);
        void SetBCC(int bccMode);
    }
}
