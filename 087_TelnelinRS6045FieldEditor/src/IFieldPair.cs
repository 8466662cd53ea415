/*
 * Exposes a pair's SelField and its identity, both read-only.
 */
namespace Telnelin.RS6045.FieldEditor
{
    public interface IFieldPair
    { 
        IField SelField { get; }
        IFieldPairIdent Ident { get; }
    }
}
