/*
 * Lets an object be given a Lookup through which it resolves services.
 */
namespace Telnelin.Services
{
	public interface IAssociatableLookup
	{
		void AssociateLookup(Lookup lookup);
	}
}
