namespace SydaRio.DtmManager.DtmUi.WinFormsControls
{
    using System.CodeDom.Compiler;

    [GeneratedCode("Visual Studio", "9.0.0.0")]
    public partial class FdtBitEnumeratedControl
    {
        #region Private Fields

        private System.ComponentModel.IContainer _components;

        #endregion

        #region Public Methods

        protected override void Dispose(bool disposing)
        {
            if (disposing && (_components != null))
            {
                _components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Private Methods

        private void InitializeComponent()
        {
            this._components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }

        #endregion
    }
}
