/*
 * Pairs a system tag string with content of any type, both fixed at construction.
 */
namespace Telnelin.FDT.StdCommInterfaceBLUI
{
	public class UpdateDetails<T>
	{
		public readonly string SystemTag;
		public readonly T Content;

		public UpdateDetails(string systemTag, T content)
		{
			SystemTag = systemTag;
			Content = content;
		}
	}
}
