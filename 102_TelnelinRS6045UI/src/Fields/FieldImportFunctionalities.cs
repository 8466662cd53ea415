namespace Telnelin.RS6045UI.Fields
{
    using Telnelin.FieldEditor;
    using Telnelin.FieldEditor.Utils;
    using Telnelin.Geometric;
    using Telnelin.RS6045.FieldEditor;
    using Telnelin.RS6045.FieldEditorImpl;
    using Telnelin.RS6045.FieldEditorImpl.MouseActions;
    using Telnelin.RS6045UI.Properties;
    using Telnelin.Services;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Enthält die Funktionen zum Verändern der bestehenden Felder
    /// </summary>
    public class FieldImportFunctionalities
    {
        #region Private-Felder

        /// <summary>
        /// Enthält die Liste mit allen <see cref="ListItem"/>
        /// </summary>
        private readonly List<ListItem> _listOfListItems = new List<ListItem>();

        /// <summary>
        /// Feldwechsler Instanz
        /// </summary>
        private IChangeHandler _changeHandler;

        /// <summary>
        /// Enthält das selektierte Feld
        /// </summary>
        private Field _selectedField;

        /// <summary>
        /// Enthält den Punkt-Array des aktuellen selektierten <see cref="Field"/>
        /// </summary>
        private PointD[] _pointsSI;

        /// <summary>
        /// Enthält alle geänderten Punkte
        /// </summary>
        private FieldBeams _changedBeams;

        /// <summary>
        /// Enthält die Strahlen einer bestehenden Beam-Layer-Definition.
        /// </summary>
        private IBeamMapping _beamLayer;

        /// <summary>
        /// Beinhaltet die Rechte des aktuellen Benutzers auf die bestehenden Felder.
        /// </summary>
        private FieldAccessProfile _fieldAccessProfile;

        #endregion

        #region Konstruktoren

        /// <summary>
        /// Initializes a new instance of the <see cref="FieldImportFunctionalities"/> class.
        /// Initialisiert eine neue Instanz der Klasse <see cref="FieldImportFunctionalities"/>
        /// </summary>
        /// <param name="changeHandler">Change Handler Instanz</param>
        /// <param name="lookup">Serviceverzeichnis</param>
        public FieldImportFunctionalities(IChangeHandler changeHandler, Lookup lookup)
        {
            // Without a lookup the access profile stays null and FieldBeams is created with null.
            if (lookup != null)
            {
                _fieldAccessProfile = lookup.LookFor<FieldAccessProfile>();
            }

            _changeHandler = changeHandler;
            _changedBeams = new FieldBeams(_fieldAccessProfile);
            // changeHandler must not be null here, because its beam layer is read right away.
            _beamLayer = changeHandler.BeamLayer;
        }

        #endregion

        #region Methoden

        /// <summary>
        /// Startet das Verändern der bestehenden Punkte
        /// </summary>
        public void StartChange()
        {
            // This also refreshes _pointsSI, which InitializeList depends on.
            _selectedField = GetSelectedField();
            // Clears the changes from the previous round so that beams which are not copied below
            // start from their reset values.
            _changedBeams.Reset();

            if (_selectedField != null)
            {
                _changedBeams.MinRadius = _selectedField.MinRadius;
                _changedBeams.MaxRadius = _selectedField.MaxRadius;

                // The loop is bounded by both arrays, so a field and a change buffer of different
                // lengths never go out of range.
                for (var i = 0; i < _selectedField.BeamData.Length && i < _changedBeams.Length; i++)
                {
                    // Beams already changed are copied in full and flagged again. All other beams
                    // take over only their status.
                    if (_selectedField.BeamData[i].Changed)
                    {
                        _selectedField.BeamData[i].CopyTo(_changedBeams[i]);
                        _changedBeams[i].Changed = true;
                    }
                    else
                    {
                        _changedBeams[i].Status = _selectedField.BeamData[i].Status;
                    }
                }
            }
        }

        /// <summary>
        /// Initialisiert die Liste mit <see cref="ListItem"/>
        /// </summary>
        public void InitializeList()
        {
            // StartChange or GetSelectedField must run first. They set _selectedField and
            // _pointsSI together, so a non-null field means the points are set.
            if (_selectedField != null)
            {
                var beams = _selectedField.BeamData;
                for (var i = 0; i < _pointsSI.Length && i < beams.Length; i++)
                {
                    // Only beams in the System state become list entries.
                    if (beams[i].CheckState(BeamStates.System))
                    {
                        ListItem listItem = GetItemByIndex(i);
                        // An existing entry for the same beam index is kept, so calling this again
                        // adds no duplicates.
                        if (listItem == null)
                        {
                            listItem = new ListItem(_beamLayer);
                            // A fresh entry has no user input yet, so the user position equals the
                            // field position.
                            listItem.UserXPos = listItem.XPos = _pointsSI[i].X;
                            listItem.UserYPos = listItem.YPos = _pointsSI[i].Y;
                            listItem.BeamValue.Index = i;
                            listItem.BeamValue.Radius = beams[i].Radius;

                            _listOfListItems.Add(listItem);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Holt das selektierte Feld.
        /// </summary>
        public Field GetSelectedField()
        {
            Field field = null;

            if (_changeHandler != null && _changeHandler.FieldCollection != null && _changeHandler.FieldCollection.SelRecord != null)
            {
                field = _changeHandler.FieldCollection.SelRecord.SelField;
            }

            // Reset first so _pointsSI never points at the previous field's points when nothing is
            // selected.
            _pointsSI = null;
            if (field != null)
            {
                _pointsSI = field.PointsSI;
            }

            return field;
        }

        /// <summary>
        /// Verändert den entsprechenden Punkt in Liste
        /// </summary>
        /// <param name="byPolar">Gibt an, ob die Strahlen nach Polar oder X/Y ausgerechnet werden müssen</param>
        /// <param name="xIndex">Polar: Winkel oder X: X-Wert</param>
        /// <param name="yRadius">Polar: Distanz oder Y: Y-Wert</param>
        public ListItem UpdateListItem(bool byPolar, double xIndex, double yRadius)
        {
            // Returns null when no field is selected. The list holds at most one entry per beam
            // index, and a new point on an existing index overwrites that entry.
            ListItem listItem = null;
            bool added = false;

            if (!byPolar)
            {
                var pointD = new PointD(xIndex, yRadius);

                if (_selectedField != null)
                {
                    PointD pointTelnelin;

                    // The entered point is snapped to a beam and a limited radius. The stored X/Y
                    // is the position on that beam, while UserXPos/UserYPos keep the value as
                    // entered.
                    var beamValue = this.CalculateBeamValue(pointD);
                    pointTelnelin = _beamLayer.Convert2XY(beamValue.Index, beamValue.Radius);

                    listItem = this.GetItemByIndex(beamValue.Index);
                    if (listItem == null)
                    {
                        listItem = new ListItem(_beamLayer);
                        added = true;
                    }

                    listItem.UserXPos = pointD.X;
                    listItem.UserYPos = pointD.Y;
                    listItem.XPos = pointTelnelin.X;
                    listItem.YPos = pointTelnelin.Y;

                    listItem.BeamValue.Index = beamValue.Index;
                    listItem.BeamValue.Radius = beamValue.Radius;

                    listItem.CalculateDiff();
                }
            }
            else
            {
                // The angle is converted from Telnelin degrees to a beam index. The distance is cut to
                // a whole ushort, so 1234.9 becomes 1234.
                PointD userPoint = _beamLayer.Convert2XY(_beamLayer.BeamAngles.IndexAtDeg(PolarPointTelnelin.ConvertFromTelnelinDeg(xIndex)), (ushort)yRadius);
                PointD telnelinPoint = PointD.Empty;

                if (_selectedField != null)
                {
                    var beamValue = this.CalculateBeamValue(userPoint);
                    telnelinPoint = _beamLayer.Convert2XY(beamValue.Index, beamValue.Radius);

                    listItem = this.GetItemByIndex(beamValue.Index);
                    if (listItem == null)
                    {
                        listItem = new ListItem(_beamLayer);
                        added = true;
                    }

                    listItem.UserXPos = userPoint.X;
                    listItem.UserYPos = userPoint.Y;
                    listItem.XPos = telnelinPoint.X;
                    listItem.YPos = telnelinPoint.Y;

                    listItem.BeamValue.Index = beamValue.Index;
                    listItem.BeamValue.Radius = beamValue.Radius;

                    listItem.CalculateDiff();
                }
            }

            if (listItem != null)
            {
                if (added)
                {
                    // The entry is added only after all its values are filled in.
                    _listOfListItems.Add(listItem);
                }
            }

            return listItem;
        }

        /// <summary>
        /// Aktualisiert die Position bei diesem Punkt
        /// </summary>
        /// <param name="listItem">Der aktuelle <see cref="ListItem"/></param>
        public void UpdatePos(ListItem listItem)
        {
            // -1 is the start value handed to GetEnclosingMarks for both neighbours.
            var next = -1;
            var prev = -1;

            // _selectedField must be set. The new point is connected to its enclosing marks inside
            // _changedBeams.
            HandleMarkAction.GetEnclosingMarks(_selectedField.BeamData, listItem.BeamValue.Index, ref prev, ref next);
            HandleMarkAction.ConnectMarks(
                _beamLayer,
                _selectedField.BeamData,
                _changedBeams,
                listItem.BeamValue,
                prev,
                next);

            // Commit first, then reload. StartChange resets the buffer, so the reverse order would
            // discard the connected beams.
            FinishChange();
            StartChange();
        }

        /// <summary>
        /// Beendet das Verändern der Position(en)
        /// </summary>
        public void FinishChange()
        {
            // Requires a selected field.
            var ident = _selectedField.Ident;
            _changeHandler.FinishPartialFieldChange(ident, _changedBeams, true);
        }

        /// <summary>
        /// Holt für diesen Punkt den <see cref="BeamValue"/>
        /// </summary>
        /// <param name="pos">Der Punkt als <see cref="PointD"/></param>
        /// <returns>Den <see cref="BeamValue"/> als Rückgabe</returns>
        private BeamValue CalculateBeamValue(PointD pos)
        {
            BeamValue beamValue = new BeamValue();
            _beamLayer.MapPoint2Beam(pos, ref beamValue);
            // Limits the radius using the rules of the selected field, so a field must be
            // selected.
            _selectedField.RestrictRadius(ref beamValue.Radius);

            return beamValue;
        }

        /// <summary>
        /// Linear search that returns the first entry with this beam index, or null.
        /// </summary>
        private ListItem GetItemByIndex(int index)
        {
            foreach (ListItem listItem in _listOfListItems)
            {
                if (listItem.BeamValue.Index == index)
                {
                    return listItem;
                }
            }

            return null;
        }
        #endregion
    }
}
