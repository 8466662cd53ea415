#region Using-Directives

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Forms;
using SydaRio.DtmManager.DtmUi.ViewModel;
using SydaRio.DtmManager.DtmUi.WinFormsControls;

#endregion

namespace SydaRio.DtmManager.DtmUi.WinFormsControls
{
  /// <summary>
  /// Generic device view.
  /// 
  /// The controls of the associated
  /// <see cref="SydaRio.DtmManager.DtmUi.ViewModel.GenericApplicationViewViewModel">viewmodel</see>
  /// are arranged by the layout manager selected in its LayoutManager property
  /// (single column, double column or the positions given by the controls themselves).
  /// </summary>
  [System.CodeDom.Compiler.GeneratedCode("Visual Studio", "9.0.0.0")]
  public class GenericApplicationView : ApplicationView, IDtmUiArea<GenericApplicationViewViewModel>
  {
    #region Fields

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private IContainer _components;

    #endregion Fields

    #region Constructors

    /// <summary>
    /// Creates a new instance of the <see cref="GenericApplicationView"/> class.
    /// </summary>
    public GenericApplicationView()
    {
      InitializeComponent();
      // ********************
      // register for events:
      // ********************
      // Monitor the HelpRequested event to delegate help requests to our own code.
      HelpRequested += HandleHelpRequested;
    }

    #endregion Constructors

    #region Helper routines
  
 
    /// <summary>
    /// Creates all controls from ViewModel class defined in the 
    /// <see cref="SydaRio.DtmManager.DtmUi.ViewModel.ApplicationViewViewModel.Controls">Controls</see>
    /// property and adds them to the Layout control.
    /// </summary>
    private void AddControlsToLayoutManager()
    {
      List<ILayoutItem> items = new List<ILayoutItem>(ViewModelElement.Controls.Count);

      foreach (ControlViewModel controlViewModel in ViewModelElement.Controls)
      {
        if (UiManager != null)
        {
          IWinFormsControlTemplate ctlTemplate = UiManager.GetControlTemplate(controlViewModel);

          if (ctlTemplate != null)
          {
            ILayoutItem layoutItem = ctlTemplate.CreateControl(controlViewModel, this) as ILayoutItem;
            if (layoutItem != null)
            {
              items.Add(layoutItem);
            }
          }
        }
      }

      _layoutManager.SetControls(this, new ReadOnlyCollection<ILayoutItem>(items));
    }

   
    #endregion Helper routines

    #region Event handling

    /// <summary>
    /// Invoked when the element is attached to the user component.
    /// </summary>
    /// <exception cref="ArgumentNullException">Raised when <paramref name="viewModelElement"/> is NULL.</exception>
    public void AttachViewModelElement(GenericApplicationViewViewModel viewModelElement)
    {
      if (viewModelElement == null)
      {
        throw new ArgumentNullException("viewModelElement");
      }

      ReleaseViewModelElement();

      base.AttachViewModelElement(viewModelElement);

      ViewModelElement = viewModelElement;

      // Create and initialize Layout manager
      _layoutManager = LayoutManagerFactory.CreateLayoutManager(ViewModelElement.LayoutManager,
        ViewModelElement.VerticalDivider);
    
      // Create device controls and add them to layout manager
      AddControlsToLayoutManager();
    }

    /// <summary>
    /// Invoked when the element is removed from the user component.
    /// </summary>
    public void ReleaseViewModelElement()
    {
      base.ReleaseViewModelElement();

      if (ViewModelElement != null)
      {
        // Remove controls
        foreach (ILayoutItem layoutItem in _layoutManager.Controls)
        {
          IDtmUiArea area = layoutItem as IDtmUiArea;
          if (area != null)
          {
            area.ReleaseViewModelElement();
          }
        }

        _layoutManager.ClearControls();       
        _layoutManager = null;
        ViewModelElement = null;
      }
    }

    /// <summary>
    /// Handles the HelpRequested event from the control.
    /// </summary>
    /// <param name="sender">Event sender.</param>
    /// <param name="hlpevent">Event parameters.</param>
    /// <remarks>
    /// This event is redirected to the help provider of the UI manager.
    /// </remarks>
    private void HandleHelpRequested(object sender, HelpEventArgs hlpevent)
    {
      if (UiManager != null)
      {
        UiManager.HelpProvider.RequestHelp();
        hlpevent.Handled = true;
      }
    }
    #endregion Event handling

    #region Windows Forms/97 Designer generated code

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        HelpRequested -= HandleHelpRequested;
      }

      if (disposing && (_components != null))
      {
        _components.Dispose();
      }

      base.Dispose(disposing);
    }

    /// <summary>
    /// Initializes the component.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("Visual Studio", "9.0.0.0")]
    private void InitializeComponent()
    {
      this.SuspendLayout();
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.AutoScroll = true;
      this.Name = "GenericApplicationView";
      this.Size = new System.Drawing.Size(395, 292);
      this.ResumeLayout(false);
    }
    #endregion Windows Forms/97 Designer generated code

    #region Properties

    /// <summary>
    /// Holds the Layout manager 
    /// </summary>
    private ILayoutManager _layoutManager;

    #endregion Properties

    #region IDtmUiArea<GenericApplicationViewViewModel> implementation

    /// <summary>
    /// Gets the ViewModel element
    /// </summary>
    public GenericApplicationViewViewModel ViewModelElement
    { get; private set; }

    #endregion IDtmUiArea<GenericApplicationViewViewModel> implementation
  }
}
