/*
 * Declares the callback that Transformation invokes after its zoom, origin or axis-inversion
 * settings change.
 */
namespace Telnelin.Geometric {
    public interface IRefreshable {
        void Refresh();
    }
}
