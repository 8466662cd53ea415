/*
 * Binds the RS6045Editor field editor to a toolbar and a field tree. CreateFieldNode builds tree
 * nodes that carry a record ident. Checking, unchecking or selecting a node adds the record to the
 * editor view, removes it, or selects it. Editor selection and mouse-state events run
 * ToolStripSetEnabled, which sets each toolbar item's enabled state from the selected record, the
 * selected field type and whether cyclic measuring is active. When a checked mode button can no
 * longer be used, ForceDefaultMouseMode switches back to the move-viewpoint mode. Click handlers
 * take their action from the sender's Tag: a mouse mode, a FieldInfo, or a menu item holding an
 * Action.
 */
using System;
using System.Windows.Forms;
using Ixmerix.UIControlLibrary;
using Telnelin.I18N;
using Telnelin.Services;
using Telnelin.FieldEditor;
using Telnelin.Geometric;
using Telnelin.Common;
using Telnelin.Common.Data;
using Telnelin.RS6045;
using Telnelin.RS6045.FieldEditor;
using Telnelin.RS6045.FieldEditorImpl;
using Telnelin.RS6045.Telegrams;
using Telnelin.ModelDataService;
using Alrotra.RS.Common;
using Alrotra.RS.Common.ModelDesc;
using Telnelin.UIControlLibrary;
using eMouseModes = Telnelin.RS6045.FieldEditor.eMouseModes;
using eMarkDrawMode = Telnelin.RS6045.FieldEditor.eMarkDrawMode;
using NumEditField2 = Alrotra.PlutoUI.Fields.NumEditField;
using FieldTreeNode = Alrotra.PlutoUI.Fields.FieldTreeNode;
using IFieldControl = Alrotra.PlutoUI.Fields.IFieldControl;
using FieldPairContextMenu = Alrotra.PlutoUI.Fields.FieldPairContextMenu;

namespace Telnelin.RS6045UI.Fields
{
  public partial class FieldControl : IFieldControl
  {
    /// <summary>
    /// Every tree node built by CreateFieldNode is given this same list as its toolbar content.
    /// </summary>
    protected ToolStripItemList		m_toolStripItems;
    private LeToolStripSplitButton	m_tssbChangeWholeField;
    private LeToolStripButton			m_tsbDeleteContour;
    private LeToolStripButton     m_tsbDisplayDangerZone;
    private LeToolStripButton			m_tsbSelPField;
    private LeToolStripButton			m_tsbSelWField;
    private LeToolStripMenuItem		m_tsmMoveVP;
    private LeToolStripSplitButton m_tssbChangeVP;
    private LeToolStripSplitButton m_tssbDrawMode;
    private LeToolStripSplitButton m_tssbMarkMode;
    private LeToolStripSplitButton m_tssbRefContour;
    private LeToolStripSplitButton m_tssbDangerZone;
		
    /// <summary>
    /// Returned by Parent, which is the owner for the message box and the numeric edit and reduce
    /// dialogs.
    /// </summary>
    protected DtmClientArea m_dtmClientArea;

    private CyclicMeasureContourRequest m_meaContRequest;
    /// <summary>
    /// Built on the first ShowAutoContourDlg_Click and reused for every later showing.
    /// </summary>
    private AutoContourDlg m_autoContourDlg;
    
	private SFEditorInfoCtrl m_sFEditorInfoCtrl;
    private Lookup m_lookup;
    private CultureSwitcher m_cultureSwitcher;
    private IModelDataService m_configService;
    private Alrotra.RS.Common.EventClient m_eventClient;

    private ParameterAccessProfile m_parameterAccessProfile;
    protected RS6045Editor m_sFEditor;
    /// <summary>
    /// The ident from the last selection change; ToolStripSetEnabled takes the device path as the
    /// parent of this ident's path.
    /// </summary>
    private FieldIdent m_fieldIdent;
    protected DivToolStripLabel m_fieldLabel;
    private FieldAccessProfile _fieldAccessProfile;

    public ToolStripItemList ToolStripItems
    {
      get { return m_toolStripItems; }
    }

    public Control Parent
    {
      get { return m_dtmClientArea; }
    }

    public RS6045Editor SFEditor
    {
      get
      {
        return m_sFEditor;
      }
    }

    /// <summary>
    /// The chained constructor runs first, so Parent is still null while that constructor executes.
    /// </summary>
    public FieldControl(Lookup lookup, DtmClientArea dtmClientArea)
      : this(lookup)
    {
      m_dtmClientArea = dtmClientArea;
    }

    /// <summary>
    /// Clears every field record from the editor's collection when configuration content changes;
    /// does nothing until both the event client and the editor are set.
    /// </summary>
    private void Config_ContentChanged(Telnelin.Parameter.IParameterContainer paramContainer)
    {
      if(m_eventClient == null || m_sFEditor == null)
      {
        return;
      }
      m_sFEditor.FieldCollection.RemoveAll();
    }

    /// <summary>
    /// Adds each display option with its default only if the key is missing, so stored values are
    /// kept: orientations 0, inch scale and polar axis off, proportional zoom on, 180-degree limit
    /// off. Returns without change when there is no lookup or no DataStorage.
    /// </summary>
    private void SetDefaultDisplayOptions()
    {
       DataStorage dS = null;
       if(m_lookup != null)
       {
         dS = m_lookup.LookFor<DataStorage>();
       }
       if(dS == null)
       {
         return;
       }
       if(!dS.Contains("RS6045Editor.DeviceOrientation"))
       {
         dS.Add("RS6045Editor.DeviceOrientation", StorageType.Simple, 0);
       }
       if(!dS.Contains("RS6045Editor.MountingOrientation"))
       {
         dS.Add("RS6045Editor.MountingOrientation", StorageType.Simple, 0);
       }
       if(!dS.Contains("RS6045Editor.DisplayInchScale"))
       {
         dS.Add("RS6045Editor.DisplayInchScale", StorageType.Simple, false);
       }
       if(!dS.Contains("RS6045Editor.DisplayPolarAxis"))
       {
         dS.Add("RS6045Editor.DisplayPolarAxis", StorageType.Simple, false);
       }
       if(!dS.Contains("RS6045Editor.ProportionalZoom"))
       {
         dS.Add("RS6045Editor.ProportionalZoom", StorageType.Simple, true);
       }
       if(!dS.Contains("RS6045Editor.Limit180Degree"))
       {
         dS.Add("RS6045Editor.Limit180Degree", StorageType.Simple, false);
       }
    }

    /// <summary>
    /// The record ident is built from the raw path and the access profile. The node's Name holds
    /// the raw path and its Tag holds the path object. The editor becomes the node's application
    /// area and the info control its inform area.
    /// </summary>
    public FieldTreeNode CreateFieldNode(TreeNode parentNode, Telnelin.Parameter.IParameterSet fPSet)
    {
      RS6045.FieldEditorImpl.FieldRecordIdent recordIdent = new RS6045.FieldEditorImpl.FieldRecordIdent(fPSet.ID.RawPath, m_parameterAccessProfile);
      recordIdent.Name        = fPSet.Name;
      recordIdent.EncodedName = fPSet.EncodedName;

      FieldTreeNode fieldNode		= new FieldTreeNode(this);
      fieldNode.Text				= fPSet.Name;
      fieldNode.EncodedName			= fPSet.EncodedName;
      fieldNode.Name				= fPSet.ID.RawPath;
      fieldNode.Tag					= fPSet.ID.Path; 
      fieldNode.ShowCheckBox		= true;
      fieldNode.ImageKey			= "GraphicFolder";
      fieldNode.SelectedImageKey	= fieldNode.ImageKey;
      fieldNode.ContextMenu			= new FieldPairContextMenu(m_lookup, fieldNode, this);
      fieldNode.FieldRecordIdent    = recordIdent;

      fieldNode.Content.ToolStripItems  = m_toolStripItems;
      fieldNode.Content.HelpId			= fPSet.HelpID;
      fieldNode.Content.QuickHelpId		= fPSet.QuickHelpID;
      fieldNode.Content.AppArea			= new ControlTag(m_sFEditor);
      fieldNode.Content.InformContent	= new ControlTag(m_sFEditorInfoCtrl);
      return fieldNode;
    }

    /// <summary>
    /// Uses a Yes/No question with No as the default button; the field is mirrored only on Yes.
    /// </summary>
    private void MirrorField_Click(object sender, EventArgs e)
    {
      if (MessageBox.Show(this.Parent, Properties.Resources.ResourceManager.GetString("MirrorField_text", m_cultureSwitcher.Language),
                       Properties.Resources.ResourceManager.GetString("MirrorField_caption", m_cultureSwitcher.Language),
                       MessageBoxButtons.YesNo,
                       MessageBoxIcon.Question,
                       MessageBoxDefaultButton.Button2) == DialogResult.Yes)
      {
        ChangeField chField = new ChangeField(m_sFEditor);
        chField.MirrorField();
      }
    }

    /// <summary>
    /// Cyclic measuring disables every item here except the whole-field and delete-contour buttons,
    /// which depend only on a selected record. For the draw, mark, reference-contour and
    /// danger-zone buttons, a checked button falls back to the default mouse mode only when no
    /// record is selected.
    /// </summary>
    private void ToolStripSetEnabled()
    {
      if(m_sFEditor.FieldCollection.SelRecord != null && m_sFEditor.Canvas.MouseState != eMouseState.CylicMeasuringActive)
      {
        m_tsbDisplayDangerZone.Enabled = true;
      }
      else
      {
        m_tsbDisplayDangerZone.Enabled = false;        
      }

			if (m_sFEditor.Canvas.MouseState != eMouseState.CylicMeasuringActive)
			{
				m_tssbChangeVP.Enabled = true;
			}
			else
			{
				m_tssbChangeVP.Enabled = false;
			} 

			if (m_sFEditor.FieldCollection.SelRecord != null && m_sFEditor.Canvas.MouseState != eMouseState.CylicMeasuringActive)
			{
				m_tssbDrawMode.Enabled = true;
			}
			else
			{
				if (m_tssbDrawMode.Checked && m_sFEditor.FieldCollection.SelRecord == null)
					ForceDefaultMouseMode();
				m_tssbDrawMode.Enabled = false;
			}

			if (m_sFEditor.FieldCollection.SelRecord != null && m_sFEditor.Canvas.MouseState != eMouseState.CylicMeasuringActive)
			{
				m_tssbMarkMode.Enabled = true;
			}
			else
			{
				if (m_tssbMarkMode.Checked && m_sFEditor.FieldCollection.SelRecord == null)
					ForceDefaultMouseMode();
				m_tssbMarkMode.Enabled = false;
			} 

      // FieldValidator decides from the configuration whether this device runs its warning field
      // as a protective field.
      bool isFieldUsingProtectiveFunction = false;  
        if(m_fieldIdent != null)
        {
          Telnelin.Parameter.Path devicePath = Telnelin.Parameter.ParameterPath.CreateFromPathItem(m_fieldIdent.Id).Path.GetParentPath();
          if(devicePath != null)
          {
            isFieldUsingProtectiveFunction = Alrotra.RS.Common.ModelDesc.FieldValidator.IsWarnAsProtfield(m_configService, devicePath.ToString(), m_parameterAccessProfile);
          }
        }

      // Reference contour is allowed for a selected protective field, or for a warning field only
      // when it acts as protective. Example: a warning field is selected, no measuring is running,
      // and the flag is false, so the button is disabled.
      if ((m_sFEditor.FieldCollection.SelRecord != null && m_sFEditor.FieldCollection.SelField != null &&
        m_sFEditor.FieldCollection.SelField.Type == eFieldType.ProtField && m_sFEditor.Canvas.MouseState != eMouseState.CylicMeasuringActive) ||
        (m_sFEditor.FieldCollection.SelRecord != null && m_sFEditor.FieldCollection.SelField != null &&
        m_sFEditor.FieldCollection.SelField.Type == eFieldType.WarnField && m_sFEditor.Canvas.MouseState != eMouseState.CylicMeasuringActive && isFieldUsingProtectiveFunction!=false))
        {
        m_tssbRefContour.Enabled = true;
      }
      else
      {
        if (m_tssbRefContour.Checked && m_sFEditor.FieldCollection.SelRecord == null)
          ForceDefaultMouseMode();
        m_tssbRefContour.Enabled = false;        
      }

      // This item also requires the danger-zone display toggle to be checked.
      if(m_sFEditor.FieldCollection.SelRecord != null && m_tsbDisplayDangerZone.Checked && m_sFEditor.Canvas.MouseState != eMouseState.CylicMeasuringActive)
      {
        m_tssbDangerZone.Enabled = true;
      }
      else
      {
        if (m_tssbDangerZone.Checked && m_sFEditor.FieldCollection.SelRecord == null)
          ForceDefaultMouseMode();
        m_tssbDangerZone.Enabled = false;
      }

        if (m_sFEditor.FieldCollection.SelRecord != null)
        {
        m_tssbChangeWholeField.Enabled = true;
      }
      else
      {
        m_tssbChangeWholeField.Enabled = false;
      }
      if(m_sFEditor.FieldCollection.SelRecord != null)
      {
        m_tsbDeleteContour.Enabled = true;
      }
      else
      {
        m_tsbDeleteContour.Enabled = false;
      }

      // Image and tooltip of the warning-field button show whether the warning field acts as a
      // protective field.
      if(isFieldUsingProtectiveFunction)
      {
        m_tsbSelWField.Image = Telnelin.RS6045.FieldEditorImpl.Properties.Resources.WarnfeldAsPf32;
        m_tsbSelWField.ToolTipText = Properties.Resources.ResourceManager.GetString("WarningFieldAsProtectionField", m_cultureSwitcher.Language);
      }
      else
      {
        m_tsbSelWField.Image = Telnelin.RS6045.FieldEditorImpl.Properties.Resources.Warnfeld32;
        m_tsbSelWField.ToolTipText = Properties.Resources.ResourceManager.GetString("WarningField", m_cultureSwitcher.Language);
      }
    }

		/// <summary>
		/// Only the encoded name reaches the label.
		/// </summary>
		private void DisplayFieldName(string name ,byte[] encName)
		{ 
			m_fieldLabel.EncodedName = encName;
		}

    /// <summary>
    /// Stores the new ident and shows its encoded name, or clears the label when there is none.
    /// Then it checks the protective or warning button that matches the field type before it
    /// recomputes the toolbar.
    /// </summary>
    public void OnFieldSelectionChanged(object sender, FieldSelectionChangedEventArgs e)
    {
      m_fieldIdent = e.FieldIdent;
      if(m_fieldLabel != null)
      {
        if(e.FieldIdent != null && e.FieldIdent.EncodedName != null)
        {
          m_fieldLabel.EncodedName = e.FieldIdent.EncodedName;
        }
        else
        {
          m_fieldLabel.EncodedName = null;
        }
      }

			if(e.FieldIdent != null)
			{
				if(e.FieldIdent.Type == eFieldType.ProtField && !m_tsbSelPField.Checked)
				{        
					m_tsbSelPField.Checked = true;
				}
				else if(e.FieldIdent.Type == eFieldType.WarnField && !m_tsbSelWField.Checked)
				{        
					m_tsbSelWField.Checked = true;
				}
			}
			ToolStripSetEnabled();
		
      // ToolStripSetEnabled resets the mode only when no record is selected. This also covers a
      // record that stays selected while its field type no longer allows reference contour.
      if(!m_tssbRefContour.Enabled && m_tssbRefContour.Checked)
      {
        ForceDefaultMouseMode();          
      }
    }

    public void OnMouseStateChanged(object sender, MouseStateChangedEventArgs e)
    {
      ToolStripSetEnabled();
    }

    /// <summary>
    /// Toggles the button, shows or hides the danger zone to match, and recomputes the toolbar. If
    /// that disables a checked danger-zone mode, the default mouse mode is restored.
    /// </summary>
    public void DisplayDangerZone_Click(object sender, EventArgs e)
    {
      ToolStripButton tsb = sender as ToolStripButton;

      if(tsb == null)
      {
        return;
      }

      tsb.Checked = !tsb.Checked;

      m_sFEditor.DangerZone.Visible = tsb.Checked;
      ToolStripSetEnabled();

      if(!m_tssbDangerZone.Enabled && m_tssbDangerZone.Checked)
      {
        ForceDefaultMouseMode();          
      }
    }

    /// <summary>
    /// Makes the viewpoint split button show and check the move-viewpoint item. The editor's mouse
    /// mode is taken from that item's Tag, which must be an eMouseModes. Does nothing if either
    /// item is null.
    /// </summary>
    public void ForceDefaultMouseMode()
    {  
			if (m_tsmMoveVP != null && m_tssbChangeVP != null)
			{
				m_tssbChangeVP.Text		= m_tsmMoveVP.Text;
				m_tssbChangeVP.Tag		= m_tsmMoveVP;
				m_tssbChangeVP.Image	= m_tsmMoveVP.Image;        
        m_tssbChangeVP.Checked = true;

				m_sFEditor.MouseMode	= (eMouseModes) m_tsmMoveVP.Tag;
			}
    }    

    /// <summary>
    /// Checks the clicked split or plain button. Its Tag is either the mouse mode itself or a menu
    /// item whose Tag holds the mode; only one level is unwrapped. Tags that are not an eMouseModes
    /// are ignored.
    /// </summary>
    public void ChangeMouseMode_Click(object sender, EventArgs e)
    {
			LeToolStripSplitButton tstSplitButton = null;
      LeToolStripButton tstPlainButton = null;
      ToolStripMenuItem item = null; 
			object tag = null;

			if ((tstSplitButton = sender as LeToolStripSplitButton) != null)
			{
        tstSplitButton.Checked = true;
        tag = tstSplitButton.Tag;
			}
      else if((tstPlainButton = sender as LeToolStripButton) != null)
      {
        tstPlainButton.Checked = true;
        tag = tstPlainButton.Tag;
      }

      if((item = tag as ToolStripMenuItem) != null)
      {
        tag = item.Tag;
      }

      if(tag != null && tag is eMouseModes)
      {
        m_sFEditor.MouseMode = (eMouseModes) tag;
      }
    }

		/// <summary>
		/// The clicked item's Tag must be an eMarkDrawMode for the cast to succeed.
		/// </summary>
		public void MarkDrawMode_Click(object sender, ToolStripItemClickedEventArgs e)
		{
			m_sFEditor.MarkDrawMode = (eMarkDrawMode) e.ClickedItem.Tag;
		}

    /// <summary>
    /// The button's Tag must be a FieldInfo. The field is looked up by type and number in the
    /// selected record, so a record must be selected.
    /// </summary>
    public void FieldTypeSelection_Click(object sender, EventArgs e)
    {
      LeToolStripButton tsb = sender as LeToolStripButton;

      if(tsb == null)
      {
        return;
      }

      FieldInfo fI = (FieldInfo) tsb.Tag;
      m_sFEditor.FieldCollection.SelField = m_sFEditor.FieldCollection.SelRecord.GetFieldByTypeAndNumber(fI.SelFieldType, fI.SelFieldNumber);
      tsb.Checked = true;
    }

    /// <summary>
    /// The split button's Tag is the chosen menu item, and that item's Tag is the zoom Action. If
    /// any link in this chain is missing, nothing happens.
    /// </summary>
    public void ZoomSelection_Click(object sender, EventArgs e)
    {
      ToolStripMenuItem   item = null;
      Action              callback = null;
      LeToolStripSplitButton  split = sender as LeToolStripSplitButton;

      if(split != null)
      {
        item = split.Tag as ToolStripMenuItem;
      }

      if(item != null)
      {
        callback = item.Tag as Action;
      }

      if(callback != null)
      {
        callback();
      }
    }

    /// <summary>
    /// After the modal dialog closes, the highlighted point is reset to a default PointD.
    /// </summary>
    public void DisplayNumEditFieldDlg_Click(object sender, EventArgs e)
    {
			NumEditField2 numEditField = new NumEditField2(m_lookup, m_sFEditor);
      numEditField.ShowDialog(Parent);
			m_sFEditor.SetHighlightedPoint(new PointD()); 
    }

    public void DisplayNumReduceFieldDlg(object sender , EventArgs e)
    {
      NumReduceField numReduceField = new NumReduceField(m_lookup, m_sFEditor);
      numReduceField.ShowDialog( Parent);
    }

		/// <summary>
		/// Returns null for a missing node or ident. With select set, the node's danger contour and
		/// the reflector areas are loaded before the record becomes selected. The selection is
		/// assigned only when it differs from the current one.
		/// </summary>
		public FieldRecord AddFieldRecordToView(FieldTreeNode node ,bool select)
		{
			if(node == null || node.FieldRecordIdent == null)
			{
				return null;
			}

      FieldRecord newRecord = m_sFEditor.AddFieldRecordToView(node.FieldRecordIdent);
      m_sFEditor.OptimizeZoom();
     if (select)
     {
        m_sFEditor.DangerZone.Load(node.DangerContour, node.SetDangerContour);
        m_sFEditor.ReflectorAreas.Load();
     }

      if(select)
      {
        if((!node.FieldRecordIdent.Equals( m_sFEditor.FieldCollection.SelRecordIdent)))
        {
          m_sFEditor.FieldCollection.SelRecordIdent = node.FieldRecordIdent;
         }
      }

      m_sFEditor.Canvas.Invalidate();     
      return newRecord;
		}

		/// <summary>
		/// A node that is still checked keeps its record in view, but the selection and danger zone
		/// are cleared. An unchecked node's record is removed from view.
		/// </summary>
		public void UnselectFieldRecord(FieldTreeNode node)
		{
			if(node == null || node.FieldRecordIdent == null)
			{
				return;
			}

      if (node.Checked)
      {

        m_sFEditor.DangerZone.Reset();
        m_sFEditor.FieldCollection.SelRecordIdent = null;
        m_sFEditor.Canvas.Invalidate();
      }
      else
      {
        RemoveFieldRecordFromView(node.FieldRecordIdent);
      }
		}

		public void UnselectFieldRecord(FieldRecordIdent recordIdent)
		{
			RemoveFieldRecordFromView(recordIdent);
		}


		/// <summary>
		/// The danger zone is reset before the record leaves the collection, then the canvas is
		/// redrawn.
		/// </summary>
		protected void RemoveFieldRecordFromView(FieldRecordIdent recordIdent)
		{
			m_sFEditor.DangerZone.Reset();
			m_sFEditor.FieldCollection.RemoveFieldRecordFromView(recordIdent);
			m_sFEditor.Canvas.Invalidate();
		}

		/// <summary>
		/// Keeps the view in step with the node's checkbox. Checking adds the record without
		/// selecting it. Unchecking removes it, except that the currently selected record stays in
		/// view.
		/// </summary>
		public void ChangeFieldRecordCollection(FieldTreeNode node)
		{
			if(node == null || node.FieldRecordIdent == null)
			{
				return;
			}

			if(node.Checked)
			{
				AddFieldRecordToView(node, false);
			}
			else
			{
				if (!node.FieldRecordIdent.Equals(m_sFEditor.FieldCollection.SelRecordIdent))
				{
					RemoveFieldRecordFromView(node.FieldRecordIdent);
				}
			}
		}

    /// <summary>
    /// Does nothing without a selected record; the dialog is modal and owned by the client area.
    /// </summary>
    public void ShowAutoContourDlg_Click(object sender, EventArgs e)
    {
      if(m_sFEditor.FieldCollection.SelRecord == null)
      {
        return;
      }

      if(m_autoContourDlg == null)
      {
        m_autoContourDlg = new AutoContourDlg(m_lookup, SFEditor, m_meaContRequest);
      }

      m_autoContourDlg.ShowDialog(m_dtmClientArea);
    }
  }

  /// <summary>
  /// Stored in a field-type button's Tag; FieldTypeSelection_Click uses the type and number to pick
  /// a field from the selected record. Both values are fixed at construction.
  /// </summary>
  public class FieldInfo
  {
    public eFieldType       SelFieldType { get; private set; }
    public int              SelFieldNumber { get; private set; }

    public FieldInfo(eFieldType selFieldType, int selFieldNumber)
    {
      this.SelFieldType = selFieldType;
      this.SelFieldNumber = selFieldNumber;
    }
  }
}
