// Same class as 108's (Pluto UI) first-commit NumChangeField.cs, the base of 102's NumReduceField; copied into RS6045UI's namespace.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;

using Telnelin.RS6045.FieldEditorImpl;
using Telnelin.RS6045.FieldEditor;
using Telnelin.Services;
using Telnelin.I18N;
using Telnelin.FieldEditor;
using log4net;
using Ixmerix.UIControlLibrary;

namespace Telnelin.RS6045UI.Fields
{
    //#####################################################################
    /// <summary>
    /// Base class for numerical entry of protective field vertices
    /// </summary>
    internal class NumChangeField : ExtendedForm
    {
        #region Data members

        protected ITransformVP m_transformVP;  // interface to view port
        protected IUpdateVP m_updateVP;            // interface to view port
        protected IChangeHandler m_changeHandler;  // interface to field editor change handler
        protected IBeamMapping m_beamLayer;       // interface to beam layer
        protected Lookup m_lookup;           // service lookup functionality
        protected CultureSwitcher m_cultureSwitcher; // culture switcher
        protected ILog m_logger;             // logger

        protected FieldBeams m_changedBeams;

        protected Field m_selectedField;
        protected FieldAccessProfile m_fieldAccessProfile;
        protected ParameterAccessProfile m_parameterAccessProfile;

        #endregion

        #region Constructors

        public NumChangeField() { }

        /// <summary>
        /// All view-port, beam-layer and access-profile members come from changeHandler, so it must
        /// not be null; lookup may be null, and then no culture switcher or logger is set.
        /// </summary>
        public NumChangeField(Lookup lookup, IChangeHandler changeHandler)
            : base(lookup)
        {
            m_changeHandler = changeHandler;
            m_transformVP = changeHandler.Canvas;
            m_updateVP = changeHandler.Canvas;
            m_beamLayer = changeHandler.BeamLayer;
            m_fieldAccessProfile = changeHandler.FieldAccessProfile;
            m_parameterAccessProfile = changeHandler.ParameterAccessProfile;

            m_lookup = lookup;
            if (m_lookup != null)
            {
                m_cultureSwitcher = m_lookup.LookFor<CultureSwitcher>(); // for language switching
                m_logger = m_lookup.LookFor<Telnelin.LogService.ILogService>().GetLogger(this.GetType().Name);
            }

            // the changed beams
            m_changedBeams = new FieldBeams(m_fieldAccessProfile);

            HelpSupport.BindHelpToControl(this);
            // Runs last so an overriding GetSelectedField in a subclass sees every member above
            // already set.
            GetSelectedField();
        }

        #endregion
        #region Methods

        //****************************************************************
        /// <summary>Determine the currently selected field</summary>
        //****************************************************************        
        public virtual Field GetSelectedField()
        {
            // Cleared first so a handler without a collection or selected record leaves no stale
            // field behind.
            m_selectedField = null;
            if ((m_changeHandler != null) && (m_changeHandler.FieldCollection != null) && (m_changeHandler.FieldCollection.SelRecord != null))
            {
                m_selectedField = m_changeHandler.FieldCollection.SelRecord.SelField;
            }
            return m_selectedField;
        }

        //****************************************************************
        /// <summary>Start a change operation and create a backup copy of
        /// the field beam values, which can be reset to the original values
        /// after changes are cancelled.</summary>
        //****************************************************************        
        public virtual void StartChange()
        {
            // The selection is refreshed before the backup copy so the copy always belongs to the
            // field selected now.
            GetSelectedField();

            // new operation on same beam list
            m_changedBeams.Reset();

            if (m_selectedField != null)
            {
                // copy only modified beam values
                m_changedBeams.MinRadius = m_selectedField.MinRadius;
                m_changedBeams.MaxRadius = m_selectedField.MaxRadius;
                // Stops at the shorter of the two beam lists so different lengths cannot index
                // past either one.
                for (int i = 0; (i < m_selectedField.BeamData.Length) && (i < m_changedBeams.Length); i++)
                {
                    if (m_selectedField.BeamData[i].Changed)
                    {
                        m_selectedField.BeamData[i].CopyTo(m_changedBeams[i]);
                        m_changedBeams[i].Changed = true;
                    }
                    else
                    {
                        // Unchanged beams carry only their status over, not their values.
                        m_changedBeams[i].Status = m_selectedField.BeamData[i].Status;
                    }
                }
            }
        }

        //****************************************************************
        /// <summary>Finish a change operation by transfering the changed 
        /// beam values to the currently selected field.</summary>
        //****************************************************************        
        public virtual void FinishChange()
        {
            // Assumes a selected field; with m_selectedField null this throws before anything is
            // transferred.
            FieldIdent ident = m_selectedField.Ident;
            m_changeHandler.FinishPartialFieldChange(ident, m_changedBeams, false);
        }
        
        #endregion
        #region Windows Form Designer generated code

        //****************************************************************
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        //****************************************************************
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // NumChangeField
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 266);
            this.ControlBox = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NumChangeField";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);

        }
        #endregion
    }

}
