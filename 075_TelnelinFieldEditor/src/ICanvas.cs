namespace Telnelin.FieldEditor
{
    /// <summary>
    /// The editor's drawing surface as the mouse tools and field layers see it: its input events,
    /// the SI/canvas/viewport transforms, repaint and view updates, and zooming.
    /// </summary>
    public interface ICanvas : ICanvasEvents, ITransformVP, IUpdateVP, IZoomVP
    {
    }
}
