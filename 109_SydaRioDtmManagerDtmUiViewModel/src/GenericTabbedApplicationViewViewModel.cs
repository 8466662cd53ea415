namespace SydaRio.DtmManager.DtmUi.ViewModel
{
    /// <summary>
    /// Represents data associated with a presentation of a generic tabbed application view.
    /// </summary>
    public class GenericTabbedApplicationViewViewModel : TabbedApplicationViewViewModel
    {
    }
}
