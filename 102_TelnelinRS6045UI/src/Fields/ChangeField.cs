/*
 * Edits the field currently selected in the change handler's field collection by copying its beams
 * into a working FieldBeams buffer and handing that buffer back through FinishFieldChange.
 * StartChange refreshes the selection and fills the buffer, and FinishChange commits it under the
 * field's ident, so StartChange must come first. MirrorField wraps both calls around a loop that
 * rewrites each beam from the beam at the mirrored index.
 */
using System.Collections.Generic;
using Telnelin.Compress;
using Telnelin.RS6045.FieldEditor;
using Telnelin.RS6045.FieldEditorImpl;
using FieldBeam = Telnelin.RS6045.FieldEditor.FieldBeam;

namespace Telnelin.RS6045UI.Fields
{
    public class ChangeField
    {
        private readonly IChangeHandler _changeHandler;
        private Field _selectedField;
        protected FieldBeams _changedBeams;

        public ChangeField(IChangeHandler changeHandler) 
        {
            _changeHandler = changeHandler;
            _changedBeams = new FieldBeams(_changeHandler.FieldAccessProfile);
            GetSelectedField();
        }

        /// <summary>
        /// Clears the cached field first, so if the handler, the collection or the selected record
        /// is missing the result is null rather than an earlier field.
        /// </summary>
        public virtual Field GetSelectedField()
        {
            _selectedField = null;
            if (_changeHandler != null && _changeHandler.FieldCollection != null && _changeHandler.FieldCollection.SelRecord != null)
            {
                _selectedField = _changeHandler.FieldCollection.SelRecord.SelField;
            }
            return _selectedField;
        }

        public virtual void StartChange()
        {
            GetSelectedField();
            // The buffer is reset before copying, and with no selection it stays reset.
            _changedBeams.Reset();
            if (_selectedField != null)
            {
                // copy setting to control elements
                _changedBeams.MinRadius = _selectedField.MinRadius;
                _changedBeams.MaxRadius = _selectedField.MaxRadius;

                // Bounded by both lengths, so a field and a buffer with different beam counts
                // cannot index out of range.
                for (int i = 0; i < _selectedField.BeamData.Length && i < _changedBeams.Length; i++)
                {
                    // Changed beams are copied whole; unchanged ones pass on only their status.
                    if (_selectedField.BeamData[i].Changed)
                    {
                        _selectedField.BeamData[i].CopyTo(_changedBeams[i]);
                    }
                    else
                    {
                        _changedBeams[i].Status = _selectedField.BeamData[i].Status;
                    }
                }
            }
        }

        public virtual void FinishChange()
        {
            // Uses the field captured by the latest StartChange or GetSelectedField call.
            FieldIdent ident = _selectedField.Ident;
            _changeHandler.FinishFieldChange(ident, _changedBeams, true);
        }

        public void MirrorField()
        {
            StartChange();
            // With N beams, output index i takes beam N−i, so index 1 takes beam N−1 and index N−1
            // takes beam 1; index 0 has no partner.
            for (int i = 0; i < _selectedField.BeamData.Beams.Length; i++)
            {
                FieldBeam newBeam = _changedBeams.Beams[i];
                FieldBeam oldBeam;
                if (i == 0)
                {
                    // Index 0 gets a fresh beam, so its radius and status both become 0.
                    oldBeam = new FieldBeam { Changed = true, Radius = 0, Status = 0 };
                    newBeam.Status = oldBeam.Status;
                }
                else
                {
                    oldBeam = _selectedField.BeamData.Beams[_selectedField.BeamData.Beams.Length - i];

                    if (i == _selectedField.BeamData.Beams.Length - 1)
                    {
                        // The last output beam gets status 0x80 instead of the mirrored status,
                        // while its radius still comes from beam 1.
                        newBeam.Status = 0x80;
                    }
                    else
                    {
                        newBeam.Status = oldBeam.Status;
                    }
                }
                newBeam.Radius = oldBeam.Radius;
                newBeam.Changed = true;
                // The CRC is recalculated with the beam's index after its radius and status have
                // been set.
                newBeam.CalcCrc(i);
            }
            FinishChange();
        }
    }
}
