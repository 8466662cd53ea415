using SydaRio.DtmManager.DtmUi.ViewModel;

namespace SydaRio.DtmManager.DtmUi.WinFormsControls
{
    /// <summary>
    /// A user interface part that shows a view model element. Through this untyped form a
    /// container releases its parts without knowing their element type.
    /// </summary>
    public interface IDtmUiArea
    {
        /// <summary>
        /// Stops showing the element: the part unhooks from its change notices.
        /// </summary>
        void ReleaseViewModelElement();
    }

    /// <summary>
    /// A user interface part that shows a view model element of type <typeparamref name="T"/>.
    /// </summary>
    /// <typeparam name="T">The type of the view model element shown.</typeparam>
    public interface IDtmUiArea<T> : IDtmUiArea where T : ViewModelElement
    {
        /// <summary>
        /// Gets the element shown, or null when none is attached.
        /// </summary>
        T ViewModelElement { get; }

        /// <summary>
        /// Shows <paramref name="viewModelElement"/>, releasing any element shown before.
        /// </summary>
        void AttachViewModelElement(T viewModelElement);
    }
}
