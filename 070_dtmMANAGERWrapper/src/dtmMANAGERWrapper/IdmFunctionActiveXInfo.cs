/*
 * Supplies a ProgID string through GetProgId.
 */
namespace dtmMANAGERWrapper
{
using System;
using System.Runtime.CompilerServices;


public interface IdmFunctionActiveXInfo
{
  String GetProgId();
    }


} // namespace dtmMANAGERWrapper
