/*
 * Implements a command that opens the DTM related to the current selection. For a selected DTM it
 * takes the parent or, if there is none, its sole child, invokes that DTM's default standard
 * function and moves the UI selection to it. invokeCommand serves both as a state query and as the
 * action, depending on its flag. Every lookup runs through the Site's IUIFramework2 service.
 */
using System.ComponentModel;
using Ade.Components;
using Ade.UIFramework;
using Ade.Fdt.Container;
using System.Collections.ObjectModel;

namespace ALROTRA.Wizard
{
    /// <summary>
    /// Invokes the MainWindow of the selected DTM. If a device is selected the related comDTM will be selected.
    /// </summary>
    public class InvokeRelatedDTMComponent : System.ComponentModel.Component
    {
        private System.ComponentModel.IContainer components;

        public InvokeRelatedDTMComponent(System.ComponentModel.ISite site)
        {
            Site = site;
            InitializeComponent();
        }

        #region Methods
        /// <summary>
        /// gets the parent DTM, or the only child DTM if there is no parent
        /// </summary>
        private IDtmProxy getComDtmProxy(IDtmProxy dtmProxy)
        {
            // The parent takes priority. A child is used only when there is no parent and exactly
            // one child, so zero or several children give null and leave the command disabled.
            IDtmProxy comDtmProxy = dtmProxy.ParentDtm;
            if (comDtmProxy == null)
            {
                ReadOnlyCollection<IDtmProxy> children = dtmProxy.DtmChildren;
                if (children.Count == 1)
                {
                    comDtmProxy = children[0];
                }
            }
            return comDtmProxy;
        }

        /// <summary>
        /// With onlyCheckCommandState true it only reports Enabled or Disabled; with false it also
        /// runs the invocation. A missing UI framework, a selection that is not an ISelectedObject
        /// holding an IDtmProxy, or no related DTM each return Disabled with no side effects.
        /// </summary>
        internal CommandStates invokeCommand(bool onlyCheckCommandState)
        {
            CommandStates returnValue = CommandStates.Disabled;
            IDtmProxy dtmProxy = null;

            IUIFramework2 uiFramework2 = this.Site.GetService(typeof(IUIFramework2)) as IUIFramework2;
            if (uiFramework2 != null)
            {
                ISelectedObject selectedObject = uiFramework2.SelectedObject as ISelectedObject;

                if (selectedObject != null)
                {
                    dtmProxy = selectedObject.SelectedObject as IDtmProxy;

                    if (dtmProxy != null)
                    {                                            
                        // get comDTM Proxy object
                        IDtmProxy ownerDtmProxy = getComDtmProxy(dtmProxy);
                        if (ownerDtmProxy != null)
                        {
                            if (!onlyCheckCommandState)
                            {
                                ownerDtmProxy.InvokeDefaultStandardFunction();
                                // The selection moves to the related DTM only after its default
                                // function was invoked, and only in the executing mode.
                                uiFramework2.SelectedObject = new SelectionObject(ownerDtmProxy);
                            }
                            returnValue = CommandStates.Enabled;
                        }
                    }
                }
            }
            return returnValue;
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        #endregion
    }
}
