/*
 * Lazily created singleton factory; Nested's static constructor builds the instance and calls Init
 * on first use of Instance.
 */
namespace Wrapper.CodeUtil2
{
	public sealed class CodeService : CodeDeviceFactory
	{
		public static CodeService Instance { get { return Nested.Instance; } }

		private CodeService() { }

		class Nested
		{
			static Nested()
			{
				Instance.Init();
			}
			// ReSharper disable once MemberHidesStaticFromOuterClass
			internal static readonly CodeService Instance = new CodeService();
		}
	}
}
