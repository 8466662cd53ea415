/*
 * Drives undo and redo for the field editor from a toolbar split button and from Ctrl+Z / Ctrl+Y
 * on the canvas. Each request goes to one of two stacks. In a contour-editing mouse mode it goes
 * to the danger-zone stack; otherwise it goes to the undo stack of the parameter behind the
 * selected field. A parameter undo item is replayed through the change handler, and the view then
 * zooms out if beams whose radius changed lie outside the display. The button is rebuilt when the
 * mode category or the field selection changes, and it is also the danger zone's availability
 * callback.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Telnelin.FieldEditor;
using Telnelin.Geometric;
using Telnelin.I18N;
using Telnelin.ModelDataService;
using Telnelin.Parameter;
using Telnelin.RS6045.FieldEditor;
using Telnelin.Services;
using Ixmerix.UIControlLibrary;

namespace Telnelin.RS6045.FieldEditorImpl
{
    using eMouseModes = Telnelin.RS6045.FieldEditor.eMouseModes;
  public class UndoHandler
    {
    Lookup m_lookup;
    IChangeHandler m_changeHandler;
    CultureSwitcher m_cultureSwitcher;
    IModelDataService m_configService;
    IParameter m_fieldParam;
    FieldIdent m_fieldIdent;
    LeToolStripMenuItem m_tsmUndo;
    LeToolStripMenuItem m_tsmRedo;
    LeSimpleToolStripSplitButton m_splitButton;
    eMouseModes m_mouseMode;

    public LeSimpleToolStripSplitButton SplitButton { get { return m_splitButton; } }

    /// <summary>
    /// The button is rebuilt only when the mode crosses between contour editing and any other mode,
    /// because only that crossing changes which stack CanUndo and CanRedo consult. For example,
    /// going from DrawContour to MoveDZContour causes no rebuild.
    /// </summary>
    public eMouseModes MouseMode { set
        {
          bool oldEditView = IsDZEditing;
          m_mouseMode = value;
          if(oldEditView != IsDZEditing)
            UpdateToolStripButton();
        }
      }
      
    /// <summary>
    /// These modes send undo and redo to the danger-zone stack instead of the field parameter.
    /// </summary>
    bool IsDZEditing
      {
        get
        {
          switch(m_mouseMode)
            {
          case eMouseModes.DrawContour:
          case eMouseModes.DrawDZContour:
          case eMouseModes.MoveDZContour:
          case eMouseModes.DeleteContour:
              return true;
          default:
              return false;
            }
        }
      }
      
    bool CanRedo
      {
      get
        {
        if(IsDZEditing)
          return m_changeHandler.DangerZone.Undoing.CanRedo();
        // Outside contour editing, an active parameter for the selected field is required. With no
        // selection, m_fieldParam is null and the result is false.
        return (m_fieldParam != null) && m_fieldParam.Active && (m_fieldParam.CanRedo());
        }
      }
    bool CanUndo
      {
      get
        {
        if(IsDZEditing)
          return m_changeHandler.DangerZone.Undoing.CanUndo();
        return (m_fieldParam != null) && m_fieldParam.Active && (m_fieldParam.CanUndo());
        }
      }

    /// <summary>
    /// When lookup is null, the culture switcher and config service stay unset. The assignment to
    /// UndoAvailabilityChanged replaces any callback already held there rather than adding to it.
    /// </summary>
    public UndoHandler(Lookup lookup, IChangeHandler changeHandler)
      {
      m_changeHandler = changeHandler;
      m_lookup = lookup;
      if( m_lookup != null)
        {
        m_cultureSwitcher = m_lookup.LookFor<CultureSwitcher>();
        m_configService = ModelServiceSelector.LookFor(m_lookup, "Config");
        }
      m_changeHandler.Canvas.KeyDown += Canvas_KeyDown;
      m_changeHandler.FieldCollection.FieldSelectionChanged +=OnFieldSelectionChanged;
      m_changeHandler.DangerZone.UndoAvailabilityChanged = UpdateToolStripButton;
      // Initialize runs last because its closing UpdateToolStripButton call reads CanUndo and
      // CanRedo through m_changeHandler.
      Initialize();
      }

    void Initialize()
      {
      System.Resources.ResourceManager resManager = Ixmerix.UIControlLibrary.Properties.Resources.ResourceManager;
      m_splitButton = new LeSimpleToolStripSplitButton();
      m_splitButton.Name = "UndoRedo";
      m_splitButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
      m_splitButton.Alignment = ToolStripItemAlignment.Left;        

      // Both menu items are created once and reused. UpdateToolStripButton decides which one backs
      // the main button and which one sits in the drop-down.
      m_tsmUndo = new LeToolStripMenuItem();
      m_tsmUndo.Text = resManager.GetString("Undo", m_cultureSwitcher.Language);
      m_tsmUndo.Image = Ixmerix.UIControlLibrary.Properties.Resources.Undo32;
      m_tsmUndo.Click += Undo_Clicked;
      m_tsmRedo = new LeToolStripMenuItem();
      m_tsmRedo.Text = resManager.GetString("Redo", m_cultureSwitcher.Language);
      m_tsmRedo.Image = Ixmerix.UIControlLibrary.Properties.Resources.Redo32;
      m_tsmRedo.Click += Redo_Clicked;
      UpdateToolStripButton();        
      }    

    void Undo()
      {
      if(!CanUndo)
        return;
      if(IsDZEditing)
        {        
        m_changeHandler.DangerZone.Undo();
        return;
        }
      // The selected field's beams are copied before the undo so that FitZoom can compare radii
      // afterwards.
      FieldBeams prevBeams = null;
      m_changeHandler.FieldCollection.SelRecord.SelField.BeamData.CopyTo(ref prevBeams);
      ParameterUndoItem undoItem = m_fieldParam.Undoing.Undo();
      HandleUndoRedo(undoItem);
      FitZoom(prevBeams);
      }

    void Redo()
      {
      if(!CanRedo)
        return;
      if(IsDZEditing)
        {
        m_changeHandler.DangerZone.Redo();
        return;
        }
      FieldBeams prevBeams = null;
      m_changeHandler.FieldCollection.SelRecord.SelField.BeamData.CopyTo(ref prevBeams);
      ParameterUndoItem undoItem = m_fieldParam.Undoing.Redo();
      HandleUndoRedo(undoItem);
      FitZoom(prevBeams);
      }

    /// <summary>
    /// End is in finally, so the Begin/End bracket closes even if reading the stored bytes or
    /// applying the change throws.
    /// </summary>
    void HandleUndoRedo(ParameterUndoItem item)
      {
      try
      {
      m_fieldParam.Undoing.Begin();
      byte[] parData = item.Data.GetLookup().LookFor<Base64Data>().Value;
      m_changeHandler.FinishFieldChange(m_fieldParam, m_fieldIdent, parData, false);
      }
      finally
      {
      m_fieldParam.Undoing.End();
      }
      }

    /// <summary>
    /// Collects the points of beams whose radius differs between the snapshot and the current
    /// field, comparing index by index up to the shorter length. The extents start from the display
    /// rectangle and are widened by those points. For example, if beam 3 grows from radius 2.0 to
    /// 5.0 and its point lies past the display's MaxX, maxX exceeds MaxX and the view is fitted to
    /// the larger rectangle.
    /// </summary>
    void FitZoom(FieldBeams prevBeams)
      {
      Field selField = null;
      if(m_changeHandler.FieldCollection.SelRecord != null)
        selField = m_changeHandler.FieldCollection.SelRecord.SelField;
      if(selField == null || selField.BeamData == null || prevBeams == null)
        return;
      List<PointD> pointList = new List<PointD>(prevBeams.Length);
      for(int i = 0; i < prevBeams.Length && i < selField.BeamData.Length; ++i)
        {
        if(prevBeams[i].Radius != selField.BeamData[i].Radius)
          pointList.Add(selField.PointsSI[i]);
        }
      RectangleD disRect = m_changeHandler.Canvas.GetDisplayRectSI();
      double minX = disRect.X;
      double maxX = disRect.X + disRect.Width;
      double minY = disRect.Y;
      double maxY = disRect.Y + disRect.Height;
      Field.GetExtension(pointList.ToArray(), ref minX, ref maxX, ref minY, ref maxY, 0);
      // The zoom changes only when the widened extents exceed the current display, so it only ever
      // grows to include the changed beams.
      if(minX < disRect.MinX || maxX > disRect.MaxX || minY < disRect.MinY || maxY > disRect.MaxY)
        {
        RectangleD rect = Field.Extension2Rect(minX, maxX, minY, maxY);
        m_changeHandler.FitZoom2Rect(rect);
        }
      }

    /// <summary>
    /// Undo and Redo check their own availability, so these keys do nothing when the stack is
    /// empty.
    /// </summary>
    void Canvas_KeyDown(object sender, KeyEventArgs e)
      {
      if(e.Control && e.KeyCode == Keys.Z)
        Undo();
      else if (e.Control && e.KeyCode == Keys.Y)
        Redo();
      }

    void Undo_Clicked(object sender, EventArgs e)
      {
      Undo();
      }
    void Redo_Clicked(object sender, EventArgs e)
      {
      Redo();
      }

    public void UpdateToolStripButton()
      {
      // Clearing the items and removing both handlers first leaves exactly one click handler and
      // one drop-down item after each rebuild. Removing a handler that is not attached has no
      // effect.
      m_splitButton.DropDownItems.Clear();
      m_splitButton.ButtonClick -= Undo_Clicked;
      m_splitButton.ButtonClick -= Redo_Clicked;
      m_tsmUndo.Enabled = CanUndo;
      m_tsmRedo.Enabled = CanRedo;
      m_splitButton.Enabled = m_tsmUndo.Enabled || m_tsmRedo.Enabled;

      // Redo takes the main button only when it is the sole option. In every other case, including
      // when neither is enabled, undo is shown with redo in the drop-down.
      if(m_tsmRedo.Enabled && !m_tsmUndo.Enabled)
        {
        m_splitButton.Text = m_tsmRedo.Text;
        m_splitButton.Image = m_tsmRedo.Image;
        m_splitButton.ButtonClick += Redo_Clicked;
        m_splitButton.DropDownItems.Add(m_tsmUndo);
        }
      else
        {
        m_splitButton.Text = m_tsmUndo.Text;
        m_splitButton.Image = m_tsmUndo.Image;
        m_splitButton.ButtonClick += Undo_Clicked;
        m_splitButton.DropDownItems.Add(m_tsmRedo);
        }
      }
      
      /// <summary>
      /// A new selection switches which parameter's undo stack is used. A null ident clears it,
      /// which disables field undo and redo.
      /// </summary>
      void OnFieldSelectionChanged(object sender, FieldSelectionChangedEventArgs e)
        {
        m_fieldIdent = e.FieldIdent;
        m_fieldParam = null;
        if(m_fieldIdent != null)
          m_fieldParam = m_configService.GetParameterById(m_fieldIdent.Id);
        UpdateToolStripButton();
        }

    }
    
}
