namespace SydaRio.DtmManager.DtmUi.WinFormsControls
{
    /// <summary>
    /// Contains the Windows Forms controls of the DTM user interface.
    /// </summary>
    class NamespaceDoc
    {
    }
}
