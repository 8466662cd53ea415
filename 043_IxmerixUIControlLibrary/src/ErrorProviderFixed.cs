using System.ComponentModel;
using System.Windows.Forms;

namespace Ixmerix.UIControlLibrary
{
	/// <summary>Provider which display error message.
	/// BUG:ToolTip of ErrorProvider no autoPopDelay
	/// http://stackoverflow.com/questions/9237062/erroprovider-tooltip-shows-permanently
	/// http://blogs.msdn.com/b/dotnetinterop/archive/2008/03/01/fixing-the-tooltip-lifetime-problem-with-nativewindow.aspx
	/// </summary>
	public class ErrorProviderFixed : ErrorProvider
	{
		/// <summary>
		/// Created by every constructor; Dispose uses it without a null check.
		/// </summary>
		private ErrorProviderFixManager mToolTipFix;

		/// <summary>
		/// Initializes a new instance of the <see cref="ErrorProviderFixed"/> class.
		/// </summary>
		public ErrorProviderFixed()
		{
			mToolTipFix = new ErrorProviderFixManager(this);
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ErrorProviderFixed"/> class.
		/// </summary>
		/// <param name="parentControl"></param>
		public ErrorProviderFixed(ContainerControl parentControl)
			: base(parentControl)
		{
			mToolTipFix = new ErrorProviderFixManager(this);
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ErrorProviderFixed"/> class.
		/// </summary>
		/// <param name="container"></param>
		public ErrorProviderFixed(IContainer container)
			: base(container)
		{
			mToolTipFix = new ErrorProviderFixManager(this);
		}

		protected override void Dispose(bool disposing)
		{
			// The manager is disposed before the base provider, on every Dispose call.
			mToolTipFix.Dispose();
			base.Dispose(disposing);
		}
	}
}
