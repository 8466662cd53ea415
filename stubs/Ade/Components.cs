// Stand-in for Ade.Components of the frame component "Ade" that 048 (ALROTRA.Wizard) plugs into:
// the services the wizard asks its ISite for (configuration, resource strings), the base class of
// its configuration objects and the interface of its wizard pages. Only the members 048 calls.
namespace Ade.Components
{
    /// <summary>Base class of a component's configuration object (serialized as XML by the frame).</summary>
    public abstract class AdeComponentConfiguration
    {
    }

    /// <summary>Reads a stored configuration by its key (null when none is stored).</summary>
    public interface IAdeConfigurationService
    {
        object ReadConfiguration(string key);
    }

    /// <summary>Resource strings by "Key@ResourceSet" name.</summary>
    public interface ICommonResourceService2
    {
        string GetString(string name);
    }

    /// <summary>A page of a frame wizard: its issue is the page's title text.</summary>
    public interface ISelectControl
    {
        string Issue { get; }
    }
}
