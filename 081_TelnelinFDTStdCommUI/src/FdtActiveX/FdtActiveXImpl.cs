// The FDT control base of this UI in its own namespace. Unlike 043's FdtActiveXImpl (a DtmArea, for views
// that are their own area stack) it is a plain UserControl: DTMBaseView builds and docks its own m_DtmArea,
// and a DtmArea base would lay a second, empty area stack over it.
using System;
using System.Diagnostics.CodeAnalysis;
using System.Threading;
using System.Windows.Forms;
using Jigfdt.Fdt100;

namespace Telnelin.FDT.StdCommUI.FdtActiveX
{
    /// <summary>
    /// Base for a control hosted by an FDT frame; subclasses react through OnInitialize and
    /// OnPrepareToRelease.
    /// </summary>
    public class FdtActiveXImpl : UserControl, IDtmActiveXControl
    {
        protected IDtm Dtm { get; private set; }
        protected string FunctionCall { get; private set; }
        protected string InvokeId { get; private set; }
        protected string ProgId { get; private set; }
        protected WindowsFormsSynchronizationContext SynchronizationContext { get; private set; } 

        protected FdtActiveXImpl(string progId) : this()
        {
            ProgId = progId;
        }

        private FdtActiveXImpl()
        {
            // The context is created on the constructing thread, which should be the UI thread, so
            // later release calls are marshalled onto it.
            SynchronizationContext = new WindowsFormsSynchronizationContext();
        }

        bool IDtmActiveXControl.Init(string invokeId, string functionCall, IDtm dtm)
        {
            // A null DTM, or a function call without the DTMFunctionCallSchema reference, fails
            // Init and leaves the state unset.
            if (dtm == null)
                return false;
            if (!functionCall.Contains("x-schema:DTMFunctionCallSchema.xml"))
                return false;
            Dtm = dtm;
            InvokeId = invokeId;
            FunctionCall = functionCall;
            // OnInitialize runs only after all three properties are set.
            OnInitialize();
            return true;
        }

        bool IDtmActiveXControl.PrepareToRelease()
        {
            // Send blocks until the release has run on the UI thread, so the call always returns
            // true after cleanup is finished.
            SynchronizationContext.Send(SynchronizedPrepareToRelease, null);
            return true;
        }

        private void SynchronizedPrepareToRelease(object state)
        {
            OnPrepareToRelease();
            // The DTM is cleared after the subclass hook, so OnPrepareToRelease can still use it.
            Dtm = null;
        }

        protected virtual void OnInitialize()
        {}

        protected virtual void OnPrepareToRelease()
        {}
    }
}
