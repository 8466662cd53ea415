/*
 * Shows live pointer coordinates from an RS6045Editor in read-only boxes and, when hosted in a
 * DtmColumn, puts the selected field's identifier in that column's header. Editor subscriptions
 * follow visibility: showing the control registers its handlers and hiding it removes them.
 */
using System;
using System.Windows.Forms;
using Ixmerix.UIControlLibrary;
using Telnelin.RS6045.FieldEditor;
using Telnelin.RS6045.FieldEditorImpl;
using Telnelin.Help;

namespace Telnelin.RS6045UI.Fields
{
	public partial class SFEditorInfoCtrl : UserControl
	{
		private RS6045Editor	m_sFEditor;

		public SFEditorInfoCtrl(RS6045Editor sFEditor)
		{
			m_sFEditor = sFEditor;

			InitializeComponent();

			// Set after InitializeComponent so it replaces the designer's control colour.
			this.BackColor = Konstanten.colorBackPanel;
			this.Dock = DockStyle.Fill;
		}

		#region events.eventhandler.dtm

		/// <summary>
		/// Overriden.
		/// </summary>
		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);

			if (this.Visible)
				this.RegisterEvents();
			else
				this.UnregisterEvents();
		}

		public void RegisterEvents()
		{
			DtmColumn dtmColumn;

			// The header is seeded here because selection changes made while hidden were not
			// received.
			if ((dtmColumn = this.Parent as DtmColumn) != null)
			{
				if (m_sFEditor.FieldCollection.SelRecord != null && m_sFEditor.FieldCollection.SelRecord.SelField != null)
					dtmColumn.Header.Text = m_sFEditor.FieldCollection.SelRecord.SelField.Ident.ToString();
				else
					dtmColumn.Header.Text = string.Empty;
			}
			this.m_sFEditor.FieldCollection.FieldSelectionChanged += new System.EventHandler<FieldSelectionChangedEventArgs>(this.OnFieldSelectionChanged);
			this.m_sFEditor.MousePosChanged += new System.EventHandler<Telnelin.FieldEditor.MousePosChangedEventArgs>(this.OnMousePosChanged);
		}

		public void UnregisterEvents()
		{
			// Removing a freshly created delegate works because delegates compare equal by target
			// and method.
			m_sFEditor.FieldCollection.FieldSelectionChanged -= new System.EventHandler<FieldSelectionChangedEventArgs>(this.OnFieldSelectionChanged);
			m_sFEditor.MousePosChanged -= new System.EventHandler<Telnelin.FieldEditor.MousePosChangedEventArgs>(this.OnMousePosChanged);
		}
		#endregion

		#region events.eventhandler.editor
		/// <summary>
		/// FieldCollection: Auswahl der Positionen innerhalb der FieldCollection hat sich verändert.
		/// </summary>
		public void OnFieldSelectionChanged(object sender, FieldSelectionChangedEventArgs e)
		{
			//Auswahl im DTM wurde verändert.
			DtmColumn dtmColumn;

			if ((dtmColumn = this.Parent as DtmColumn) != null)
			{
				// A null identifier clears the header.
				if (e.FieldIdent != null)
					dtmColumn.Header.Text = e.FieldIdent.Name;
				else
					dtmColumn.Header.Text = string.Empty;
			}
		}

		public void OnMousePosChanged(object sender, Telnelin.FieldEditor.MousePosChangedEventArgs e)
		{
			// Position and radius are rounded to whole numbers and the angle to two decimals, e.g.
			// 12.3456 shows as "12.35" in the current culture.
			m_txtXPos.Text = Math.Round(e.LocationSI.X, 0).ToString();
			m_txtYPos.Text = Math.Round(e.LocationSI.Y, 0).ToString();
			m_txtAngle.Text = Math.Round(e.Angle, 2).ToString();
			m_txtRadius.Text = Math.Round(e.RadiusSI, 0).ToString();
		}
		#endregion
	}
}
