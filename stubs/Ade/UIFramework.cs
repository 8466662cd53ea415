// Stand-in for Ade.UIFramework of the frame component "Ade" that 048 (ALROTRA.Wizard) plugs into:
// the frame's selection (the object the user has selected in the project tree) and the state of
// a command. Only the members 048 calls.
namespace Ade.UIFramework
{
    public enum CommandStates
    {
        Disabled,
        Enabled,
        Checked,
        Hidden
    }

    public interface ISelectedObject
    {
        object SelectedObject { get; }
    }

    /// <summary>A selection of one object.</summary>
    public class SelectionObject : ISelectedObject
    {
        private readonly object m_selectedObject;

        public SelectionObject(object selectedObject)
        {
            m_selectedObject = selectedObject;
        }

        public object SelectedObject
        {
            get { return m_selectedObject; }
        }
    }

    public interface IUIFramework2
    {
        object SelectedObject { get; set; }
    }
}
