/*
 * Read-only identity of a field pair; FieldPairIdentBase implements it and compares instances only
 * by ProtSet, Bank and Number.
 */
using System;

namespace Telnelin.RS6045.FieldEditor
{
    public interface IFieldPairIdent
    {
        String Id { get; }
        String Name { get; }
        Byte[] EncodedName { get; }
        UInt16 ProtSet { get; }
        Byte Bank { get; }
        Byte Number { get; }
        String ProtSetDisp { get; }
        String NumberDisp { get; }
    }
}
