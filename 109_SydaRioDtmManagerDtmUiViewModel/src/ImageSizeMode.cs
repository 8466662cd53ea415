/*
 * Image sizing choices are normal, stretched, centered or zoomed; Normal is the default.
 */
namespace SydaRio.DtmManager.DtmUi.ViewModel
{
    public enum ImageSizeMode
    {
        Normal,
        Stretch,
        Center,
        Zoom
    }
}
