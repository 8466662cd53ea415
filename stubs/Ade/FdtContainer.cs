// Stand-in for Ade.Fdt.Container and Ade.Fdt.Container.XmlWrapper of the frame component "Ade"
// that 048 (ALROTRA.Wizard) plugs into: the frame's FDT container with its DTM catalogue and the
// proxies of the DTM types and instances. Only the members 048 calls.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Ade.Fdt.Container.XmlWrapper;

namespace Ade.Fdt.Container.XmlWrapper
{
    /// <summary>A bus category of a DTM (FDT DtmDeviceType BusCategory): its UUID value.</summary>
    public interface IBusCategory
    {
        string BusCategoryValue { get; }
    }
}

namespace Ade.Fdt.Container
{
    public enum DtmType
    {
        Device,
        Comm,
        Host,
        Gateway
    }

    /// <summary>A DTM type in the catalogue, or a DTM instance in the project topology.</summary>
    public interface IDtmProxy
    {
        string ProgId { get; }
        string Name { get; }
        string Version { get; }
        string Vendor { get; }
        System.Drawing.Icon Icon { get; }
        DtmType DtmType { get; }
        /// <summary>False for the DTMs shipped with the frame, which cannot be instantiated.</summary>
        bool IsUserCatalogObject { get; }
        ReadOnlyCollection<IBusCategory> BusCategories { get; }
        IDtmProxy ParentDtm { get; }
        ReadOnlyCollection<IDtmProxy> DtmChildren { get; }
        void InvokeDefaultStandardFunction();
    }

    public interface IDtmCatalog
    {
        IList<IDtmProxy> DtmTypes { get; }
    }

    public interface IAdeFdtContainer
    {
        IDtmCatalog DtmCatalog { get; }
    }
}
