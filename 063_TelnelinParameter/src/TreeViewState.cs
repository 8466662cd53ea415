/*
 * Declares a callback signature that passes only the sender, with no event arguments.
 */
namespace Telnelin.Parameter
{
    public delegate void StructureChanged(object sender);
}
