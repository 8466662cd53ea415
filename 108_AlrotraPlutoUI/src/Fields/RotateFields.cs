/*
 * A dialog that rotates the protection (OSSD) and warning fields of the selected record by an
 * angle the user enters. The constructor builds one checkbox per field. Checking a box adds that
 * field to m_selectedFields. Each change to the selection or the angle clamps the angle with
 * GetActualRotationAngle and redraws rotated previews as the editor's ProposedFields. OK, after a
 * confirmation prompt, runs StartChange, RotateField and FinishChange for each selected field.
 * GetSelectedField(i) sets the shared m_selectedField that RotateField reads, so it must be called
 * first each time.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telnelin.FieldEditor;
using Telnelin.FieldEditorImpl.CanvasLayer;
using Telnelin.Geometric;
using Telnelin.RS6045.FieldEditor;
using Telnelin.RS6045.FieldEditorImpl;
using Telnelin.Services;
using Ixmerix.UIControlLibrary;

namespace Alrotra.PlutoUI.Fields
{
    using Math = System.Math;
	internal class RotateFields : NumChangeField
	{
		private RS6045Editor m_sFEditor;
		/// <summary>
		/// The last angle accepted by RotationValidation, starting at 0. GetActualRotationAngle
		/// compares against it to tell which way the user moved the angle.
		/// </summary>
		private decimal LastValidRotationValue;

		private IContainer components;
		private GroupBox m_gbFieldSelection;
		private GroupBox m_gbRotation;
		private NumericUpDownExt m_numRotation;
		private Label m_lblRotation;
		private Button m_btnCancel;
		private Button m_btnOK;
		private FlowLayoutPanel m_flpCheckBoxes;

		/// <summary>
		/// Fields in the order their boxes were checked. A field is appended on check and removed
		/// on uncheck.
		/// </summary>
		private List<Field> m_selectedFields = new List<Field>();
		/// <summary>
		/// Filled by CreateCheckBoxes and used to find the field behind a checkbox in the
		/// CheckedChanged handler and in SetCheckedField.
		/// </summary>
		private Dictionary<CheckBox, Field> m_fieldCheckBoxes = new Dictionary<CheckBox, Field>();

		public RotateFields()
		{}

		public RotateFields(Lookup lookup, RS6045Editor changeHandler)
			: base(lookup, changeHandler)
		{
			// Must run before CreateCheckBoxes, because the checkboxes go into m_flpCheckBoxes,
			// which is created here.
			InitializeComponent();
			CreateCheckBoxes();

			// Must be set before SetCheckedField. Checking a box fires m_checkBox_CheckedChanged
			// and AutoZoomOut, and both use m_sFEditor.
			m_sFEditor = changeHandler;

			m_sFEditor.DisplayMode = eDisplayMode.ProposedFields;
			SetCheckedField();
			SetOKButtonEnabledState();
			m_cultureSwitcher.ApplyLanguage(this);
		}

		private void SetCheckedField()
		{
			FieldCollection fcollection = m_changeHandler.FieldCollection;
			if (fcollection.SelRecord == null)
			{
				return;
			}
			foreach(KeyValuePair<CheckBox, Field> entry in m_fieldCheckBoxes)
			{
				if(fcollection.SelRecord.SelField == entry.Value)
				{
					// A box is checked only if it is enabled, which means the field has a
					// configured beam. Assigning false to an unchecked box fires no event.
					entry.Key.Checked = entry.Key.Enabled;
					break;
				}
			}
			
		}

		/// <summary>
		/// OK is enabled when at least one box is checked. m_numRotation_TextBoxTextChanged may
		/// disable it again afterwards.
		/// </summary>
		private void SetOKButtonEnabledState()
		{
			// True means no box has been found checked yet.
			bool checkState = true;

			foreach (KeyValuePair<CheckBox, Field> entry in m_fieldCheckBoxes)
			{
				if(entry.Key.CheckState.Equals(CheckState.Checked))
				{
					checkState = false;
				}
			}
			if (checkState)
			{
				m_btnOK.Enabled = false;
			}
			else
			{
				m_btnOK.Enabled = true;
			}
		}

		private void CreateCheckBoxes()
		{
			FieldCollection fcollection = m_changeHandler.FieldCollection;
			if (fcollection.SelRecord == null)
			{
				return;
			}
			// The counter runs across both loops, so boxes 2, 4, 6 and so on get a flow break,
			// giving two boxes per row.
			int i = 1;
			foreach (ProtectionField pField in fcollection.SelRecord.Fields[eFieldType.OSSD])
			{
				CheckBox m_checkBox = new CheckBox();
				m_checkBox.Text = pField.Ident.Name;
				m_checkBox.Enabled = CheckFieldExistence(pField);
				m_checkBox.CheckedChanged += new EventHandler(m_checkBox_CheckedChanged);
				m_checkBox.CheckedChanged += new EventHandler(AutoZoomOut);

				m_fieldCheckBoxes.Add(m_checkBox, pField);
				m_flpCheckBoxes.Controls.Add(m_checkBox);
				
				if(i++ % 2 == 0)
				{
					m_flpCheckBoxes.SetFlowBreak(m_checkBox, true);
				}
			}
			foreach (WarningField wField in fcollection.SelRecord.Fields[eFieldType.Warning])
			{
				CheckBox m_checkBox = new CheckBox();
				m_checkBox.Text = wField.Ident.Name;
				m_checkBox.Enabled = CheckFieldExistence(wField);
				m_checkBox.CheckedChanged += new EventHandler(m_checkBox_CheckedChanged);
				m_checkBox.CheckedChanged += new EventHandler(AutoZoomOut);

				m_fieldCheckBoxes.Add(m_checkBox, wField);
				m_flpCheckBoxes.Controls.Add(m_checkBox);

				if(i++ % 2 == 0)
				{
					m_flpCheckBoxes.SetFlowBreak(m_checkBox, true);
				}
			}

		}

		/// <summary>
		/// A field counts as existing when any of its beams is Configured. An empty beam list gives
		/// false.
		/// </summary>
		private bool CheckFieldExistence(Field field)
		{
			foreach(FieldBeam fbeam in field.BeamData.Beams)
			{
				if(fbeam.CheckState(BeamStates.Configured))
				{
					return true;
				}
			} 
			return false;

		}

		private void m_btnOK_Click(object sender, EventArgs e)
		{
			string warning = Alrotra.PlutoUI.Properties.Resources.ResourceManager.GetString("RotateShiftFieldWarn",
				   m_cultureSwitcher.Language);
			// Choosing Cancel in the prompt keeps the dialog open with the preview still shown.
			if (MessageBox.Show(@warning, @"Warning",
				MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) == DialogResult.OK)
			{
				// Same sequence as the preview loop in DrawPropositionOfSelectedFields, with
				// FinishChange added, which the preview leaves out.
				for (int i = 0; i < m_selectedFields.Count; i++)
				{
					GetSelectedField(i);
					StartChange();
					RotateField();
					FinishChange();
				}
				// Also reached when the form closes, through RotateFields_FormClosing, so it runs
				// twice on OK and on Cancel.
				m_sFEditor.OptimizeZoom();
				EndDialog();
				Close();
			}
		}
		private void m_btnCancel_Click(object sender, EventArgs e)
		{
			EndDialog();
			Close();
		}

		private void EndDialog()
		{
			m_sFEditor.DisplayMode = eDisplayMode.Normal;
			m_sFEditor.ProposedFields = null;
			m_sFEditor.AutoContObjects = null;
			if (m_sFEditor.DisplayMode != eDisplayMode.Normal)
			{
				m_sFEditor.DisplayMode = eDisplayMode.Normal;
			}
			m_sFEditor.Canvas.Invalidate();
		}

		/// <summary>
		/// Each configured beam's point is shifted by its beam offset, rotated about that offset,
		/// shifted back, and mapped to a beam index and radius. The radius is clamped to the
		/// field's MinRadius and MaxRadius and stored in m_changedBeams. Example: 90 degrees gives
		/// -π/2, cos 0 and sin -1, so the relative point (1,0) becomes (0,-1).
		/// </summary>
		private void RotateField()
		{
			double rotationAngleDegree = (double) m_numRotation.Value;
			double cosseningOfRot =  -1 * rotationAngleDegree * Math.PI / 180.0;
			List<BeamValue> rotatedBeams = new List<BeamValue>();

			for (int iBeamIndex = 0; iBeamIndex < m_selectedField.BeamData.Length; iBeamIndex++)
			{
				if (m_selectedField.BeamData[iBeamIndex].CheckState(BeamStates.Configured))
				{
					// The point is read at the index adjusted by CheckBeamIndex, while the offsets
					// use the unadjusted iBeamIndex.
					int iIdxCross = iBeamIndex;
					m_beamLayer.CheckBeamIndex(ref iIdxCross);
					var Beam = (PointD)m_selectedField.PointsSI[iIdxCross].Clone();

					Beam.X -= m_beamLayer.BeamOffsets[iBeamIndex].X;
					Beam.Y -= m_beamLayer.BeamOffsets[iBeamIndex].Y;
					PointD rotatedBeam = new PointD(0, 0);
					rotatedBeam.X = Math.Cos(cosseningOfRot) * Beam.X - Math.Sin(cosseningOfRot) * Beam.Y + m_beamLayer.BeamOffsets[iBeamIndex].X;
					rotatedBeam.Y = Math.Sin(cosseningOfRot) * Beam.X + Math.Cos(cosseningOfRot) * Beam.Y + m_beamLayer.BeamOffsets[iBeamIndex].Y; 
					
					BeamValue changeableBeam = new BeamValue();
					m_beamLayer.MapPoint2Beam(rotatedBeam, ref changeableBeam);
					rotatedBeams.Add(changeableBeam);
					m_beamLayer.RestrictBeamRadius(changeableBeam.Index, ref changeableBeam.Radius, m_selectedField.MinRadius, m_selectedField.MaxRadius);
					m_changedBeams[changeableBeam.Index].Radius = changeableBeam.Radius; 
				}
			}

			// With no configured beams, m_changedBeams is left as StartChange produced it.
			if (rotatedBeams.Count > 0)
			{
				BeamValue changeableBeam = rotatedBeams[0];
				// The first and last entries of rotatedBeams bound the contour. Beams before the
				// first and after the last are reset and marked changed, and the gaps between
				// neighbouring entries are filled by ConnectBeamsLinear.
				for (int i = 0; i < changeableBeam.Index; i++)
				{
					m_changedBeams[i].Reset();
					m_changedBeams[i].Changed = true;
					m_changedBeams[i].CalcCrc(i);
				}
				for (int j = 0; j < rotatedBeams.Count - 1; j++)
				{
					changeableBeam = rotatedBeams[j];
					BeamValue nextBeam = rotatedBeams[j + 1];
					m_beamLayer.ConnectBeamsLinear(m_changedBeams, changeableBeam.Index, nextBeam.Index);
				}
				changeableBeam = rotatedBeams[rotatedBeams.Count - 1];
				for (int i = changeableBeam.Index + 1; i < m_selectedField.BeamData.Length; i++)
				{
					m_changedBeams[i].Reset();
					m_changedBeams[i].Changed = true;
					m_changedBeams[i].CalcCrc(i);
				}
				// Only the rotated beams themselves get the Configured state, then every changed
				// beam has its CRC recomputed before the sort indices are rebuilt.
				for (int i = 0; i < rotatedBeams.Count; i++)
				{
					changeableBeam = rotatedBeams[i];
					m_changedBeams[changeableBeam.Index].SetState(BeamStates.Configured, true);
					m_changedBeams[changeableBeam.Index].Changed = true;
					m_changedBeams[changeableBeam.Index].CalcCrc(changeableBeam.Index);
				}
				m_beamLayer.CalculateSortIndices(m_changedBeams);
			}

		}

		private void RotationValidation()
		{
			// Writing the corrected value back into the control raises ValueChanged when the value
			// differs.
			decimal rectifiedRotationValue = GetActualRotationAngle(m_numRotation.Value);
			LastValidRotationValue = rectifiedRotationValue;
			m_numRotation.Value = rectifiedRotationValue;
		}

		/// <summary>
		/// Up to 10 passes. Each pass clamps the angle to the control's range and then to
		/// SetIfInVisionField. If anything changed, it steps the angle one BeamAngleDelta back
		/// against the direction of the user's move. Example: delta 0.5, last valid 10, typed 15,
		/// limit 12: pass one gives 12 and then 11.5, and pass two returns 11.5 if 11.5 needs no
		/// change. If current equals LastValidRotationValue, the step is 0.
		/// </summary>
		private decimal GetActualRotationAngle(decimal rotationValue)
		{
			decimal current = rotationValue;
			decimal temp = rotationValue;
			bool noChanges = false;
			for (int i = 0; !noChanges && (i < 10); ++i)
			{
				noChanges = true;
				if (temp > m_numRotation.Maximum)
				{
					temp = m_numRotation.Maximum;
					noChanges = false;
				}
				else if (temp < m_numRotation.Minimum)
				{
					temp = m_numRotation.Minimum;
					noChanges = false;
				}
				decimal tmp = SetIfInVisionField(temp);
				if (temp != tmp)
				{
					temp = tmp;
					noChanges = false;
				}
				if (!noChanges)
				{
					temp -= Math.Sign(current - LastValidRotationValue) * (decimal) m_fieldAccessProfile.BeamAngleDelta;
				}
			}

			return temp;
		}

		/// <summary>
		/// The angle is converted to whole beam steps by truncating toward zero. Example: delta 0.5
		/// and angle -3 give -6 steps. If the first configured index 4 minus 6 falls below FirstIdx
		/// 0, the angle becomes (0-4)*0.5 = -2. Each field can only shrink the angle, and later
		/// fields see the shrunk value. As a side effect, m_selectedField is left on the last
		/// selected field.
		/// </summary>
		private decimal SetIfInVisionField(decimal rotationAngle)
		{
			
			for (int i = 0; i < m_selectedFields.Count; i++)
			{
				GetSelectedField(i);
				double delta = m_fieldAccessProfile.BeamAngleDelta;
				int sign =(int)(((double) rotationAngle) / delta);
				List<int> configuredBeamIndexes = new List<int>();
				for (int iBeamIndex = 0; iBeamIndex < m_selectedField.BeamData.Length; iBeamIndex++)
				{
					if (m_selectedField.BeamData[iBeamIndex].CheckState(BeamStates.Configured))
					{
						int iIdxCross = iBeamIndex;
						m_beamLayer.CheckBeamIndex(ref iIdxCross);
						configuredBeamIndexes.Add(iIdxCross);
					}
				}

				if (configuredBeamIndexes.Count > 0)
				{
					if (configuredBeamIndexes[0] + sign < m_beamLayer.FirstIdx)
					{
						rotationAngle = (decimal)((m_beamLayer.FirstIdx - configuredBeamIndexes[0]) * delta);
					}
					else if (configuredBeamIndexes[configuredBeamIndexes.Count - 1] + sign > m_beamLayer.LastIdx)
					{
						rotationAngle = (decimal)((m_beamLayer.LastIdx - configuredBeamIndexes[configuredBeamIndexes.Count-1]) * delta);
					}
				}
			}
			return rotationAngle;
		}

		/// <summary>
		/// Returns whatever GetSelectedField(int) last stored.
		/// </summary>
		public override Field GetSelectedField()
		{
			return this.m_selectedField;
		}

		/// <summary>
		/// Clears m_selectedField first, so the result is null without a change handler, without a
		/// field collection, or with no selection.
		/// </summary>
		public Field GetSelectedField(int index)
		{
			this.m_selectedField = null;
			if ((this.m_changeHandler != null) && (this.m_changeHandler.FieldCollection != null) && (m_selectedFields.Count != 0))
			{
				m_selectedField = m_selectedFields[index];
			}
			return this.m_selectedField;
		}

		private void m_checkBox_CheckedChanged(object sender, EventArgs e)
		{
			CheckBox checkBox = sender as CheckBox;
			if (checkBox != null)
			{
				if (checkBox.Checked)
				{
					m_selectedFields.Add(m_fieldCheckBoxes[checkBox]);
					// Selecting the first field enables the angle box, and removing the last one
					// disables it.
					if (m_selectedFields.Count == 1)
					{
						m_numRotation.Enabled = true;
					}
				}
				else
				{
					m_selectedFields.Remove(m_fieldCheckBoxes[checkBox]);
					if (m_selectedFields.Count == 0)
					{
						m_numRotation.Enabled = false;
					}
				}
				DrawPropositionOfSelectedFields();
			}
			SetOKButtonEnabledState();
		}

		private void m_numRotation_ValueChanged(object sender, EventArgs e)
		{
			DrawPropositionOfSelectedFields();
			m_sFEditor.ZoomOutToFitAllFields();
		}

		private void AutoZoomOut(object sender, EventArgs e)
		{
			m_sFEditor.ZoomOutToFitAllFields();
		}

		private void DrawPropositionOfSelectedFields()
		{
			if (m_selectedFields.Count == 0)
			{
				m_sFEditor.ProposedFields = null;
			}
			else
			{
				// The array is sized to the selection before the angle is validated, and each slot
				// is filled from that field's rotated copy of m_changedBeams.
				m_sFEditor.ProposedFields = new DivFieldLineCustom[m_selectedFields.Count];
				RotationValidation();
				for (int i = 0; i < m_selectedFields.Count; i++)
				{
					GetSelectedField(i);
					StartChange();
					RotateField();
					FieldBeams beams = new FieldBeams(m_fieldAccessProfile);
					m_changedBeams.CopyTo(ref beams);

					Color color;
					if (m_selectedFields[i].Type.Equals(eFieldType.OSSD))
					{
						color = m_sFEditor.ColorTable.GetColor("ProposedContour");
					}
					else
					{
						color = m_sFEditor.ColorTable.GetColor("ProposedContour");
					}
					m_sFEditor.ProposedFields[i] = new DivFieldLineCustom(m_beamLayer, beams, color, m_fieldAccessProfile,
						m_parameterAccessProfile, m_selectedFields[i].FieldNumber);
					m_sFEditor.ProposedFields[i].Refresh(m_sFEditor.Canvas);
				}
			}
			m_sFEditor.Canvas.Invalidate();
		}

		private void RotateFields_FormClosing(object sender, FormClosingEventArgs e)
		{
			EndDialog();
		}

		/// <summary>
		/// OK stays enabled only if the typed text parses and is already a valid angle. Typing a
		/// value that GetActualRotationAngle would correct disables it. Unparseable text leaves the
		/// state set by SetOKButtonEnabledState.
		/// </summary>
		private void m_numRotation_TextBoxTextChanged(object sender, EventArgs e)
		{
			SetOKButtonEnabledState();
			decimal currentValue;
			if (decimal.TryParse(m_numRotation.Text, out currentValue))
			{
				decimal temp = GetActualRotationAngle(currentValue);
				m_btnOK.Enabled = (temp == currentValue);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Layout of the dialog. The angle box has one decimal place and a step of 0.2. Its Minimum
		/// and Maximum are ±int.MaxValue, so the limits that take effect are the ones applied in
		/// GetActualRotationAngle.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(RotateFields));
			this.m_gbFieldSelection = new GroupBox();
			this.m_flpCheckBoxes = new FlowLayoutPanel();
			this.m_gbRotation = new GroupBox();
			this.m_lblRotation = new Label();
			this.m_numRotation = new NumericUpDownExt();
			this.m_btnCancel = new Button();
			this.m_btnOK = new Button();
			this.m_gbFieldSelection.SuspendLayout();
			this.m_gbRotation.SuspendLayout();
			((ISupportInitialize)(this.m_numRotation)).BeginInit();
			this.SuspendLayout();
			// 
			// m_gbFieldSelection
			// 
			this.m_gbFieldSelection.Controls.Add(this.m_flpCheckBoxes);
			resources.ApplyResources(this.m_gbFieldSelection, "m_gbFieldSelection");
			this.m_gbFieldSelection.Name = "m_gbFieldSelection";
			this.m_gbFieldSelection.TabStop = false;
			// 
			// m_flpCheckBoxes
			// 
			resources.ApplyResources(this.m_flpCheckBoxes, "m_flpCheckBoxes");
			this.m_flpCheckBoxes.Name = "m_flpCheckBoxes";
			this.m_flpCheckBoxes.Size = new Size(491, 81);
			this.m_flpCheckBoxes.TabIndex = 0;
			// 
			// m_gbRotation
			// 
			this.m_gbRotation.Controls.Add(this.m_lblRotation);
			this.m_gbRotation.Controls.Add(this.m_numRotation);
			resources.ApplyResources(this.m_gbRotation, "m_gbRotation");
			this.m_gbRotation.Name = "m_gbRotation";
			this.m_gbRotation.TabStop = false;
			// 
			// m_lblRotation
			// 
			resources.ApplyResources(this.m_lblRotation, "m_lblRotation");
			this.m_lblRotation.Name = "m_lblRotation";
			// 
			// m_numRotation
			// 
			this.m_numRotation.AutoSelect = false;
			this.m_numRotation.DecimalPlaces = 1;
			this.m_numRotation.Increment = new decimal(new int[] { 2, 0, 0, 65536 });
			resources.ApplyResources(this.m_numRotation, "m_numRotation");
			this.m_numRotation.Maximum = new decimal(new int[] { 2147483647, 0, 0, 0 });
			this.m_numRotation.Minimum = new decimal(new int[] { 2147483647, 0, 0, -2147483648 });
			this.m_numRotation.Name = "m_numRotation";
			this.m_numRotation.ValueChanged += new EventHandler(this.m_numRotation_ValueChanged);
			this.m_numRotation.Enter += new EventHandler(this.AutoZoomOut);
			// 
			// m_btnCancel
			// 
			this.m_btnCancel.DialogResult = DialogResult.Cancel;
			resources.ApplyResources(this.m_btnCancel, "m_btnCancel");
			this.m_btnCancel.Name = "m_btnCancel";
			this.m_btnCancel.UseVisualStyleBackColor = true;
			this.m_btnCancel.Click += new EventHandler(this.m_btnCancel_Click);
			// 
			// m_btnOK
			// 
			resources.ApplyResources(this.m_btnOK, "m_btnOK");
			this.m_btnOK.Name = "m_btnOK";
			this.m_btnOK.UseVisualStyleBackColor = true;
			this.m_btnOK.Click += new EventHandler(this.m_btnOK_Click);
			// 
			// RotateFields
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.m_btnCancel);
			this.Controls.Add(this.m_btnOK);
			this.Controls.Add(this.m_gbRotation);
			this.Controls.Add(this.m_gbFieldSelection);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "RotateFields";
			this.FormClosing += new FormClosingEventHandler(this.RotateFields_FormClosing);
			this.Load += new EventHandler(this.AutoZoomOut);
			this.m_gbFieldSelection.ResumeLayout(false);
			this.m_gbRotation.ResumeLayout(false);
			this.m_gbRotation.PerformLayout();
			((ISupportInitialize)(this.m_numRotation)).EndInit();
			this.ResumeLayout(false);
		}

	}
}
