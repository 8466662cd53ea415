/*
 * Builds a settings page of thirteen text fields, one per barcode symbology's code identification
 * character, each limited to two characters and tied to a device parameter through the parameter
 * data service. The constructor creates the designer controls, fetches services from the lookup,
 * sets localized labels, binds every field to its parameter Id and then applies the current
 * language. While the page has a parent, it listens to the event client. A value change refreshes
 * every field from the service. A save clears the modified marks, unless the service still reports
 * unsaved data. Losing the parent or disposing the page removes both handlers.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Telnelin.I18N;
using Ixmerix.UIControlLibrary;
using Telnelin.Services;
using Telnelin.LogService;
using log4net;
using Alrotra.CR50.Parameter;
using Telnelin.Common.Data;

namespace Alrotra.CR50UI.Configuration
{
	//================================================================================
	// Class members
	//================================================================================
	/// <summary>class to change barcode settngs
	/// </summary>
    public class ScanOptionsCtrl : DtmAppContentBase
	{
		//================================================================================
		// Member variables
		//================================================================================
		private Lookup                   lookup;
		/// <summary>
		/// Used only in the constructor, to apply the current language after the resource labels
		/// have been set.
		/// </summary>
		private CultureSwitcher          cultureSwitcher;
		/// <summary>
		/// Named after the runtime type of this control, so a derived class would log under its own
		/// name.
		/// </summary>
		private ILog                     logger;
        /// <summary>
        /// Source of the after-save and value-changed notifications; its handlers are attached only
        /// while the page has a parent.
        /// </summary>
        private EventClient              eventClient;
        private DataStorage              dataStorage;
        /// <summary>
        /// Binds each field to its parameter, pushes current values into the fields, and reports
        /// through IsDirty whether unsaved changes exist.
        /// </summary>
        private IParameterDataService    dataService;

        //================================================================================
        // Designer variables
        //================================================================================
        private IContainer               components;
        /// <summary>
        /// Each of these thirteen fields has an edit box with MaxLength 2. It gets its parameter Id
        /// in InitializeBinding and its label in InitializeContent.
        /// </summary>
        private TextParamCtrl            ean8IdentifierCtrl;
        private TextParamCtrl            ean13IdentifierCtrl;
        private TextParamCtrl            upcAIdentifierCtrl;
        private TextParamCtrl            upcEIdentifierCtrl;
        private TextParamCtrl            code39IdentifierCtrl;
        private TextParamCtrl            code93IdentifierCtrl;
        private TextParamCtrl            code128IdentifierCtrl;
        private TextParamCtrl            codabarIdentifierCtrl;
        private TextParamCtrl            itf2of5IdentifierCtrl;
        private TextParamCtrl            msiPlesseyIdentifierCtrl;
        private TextParamCtrl            rss14IdentifierCtrl;
        private TextParamCtrl            rssLimitedIdentifierCtrl;
        private TextParamCtrl            rssExpandedIdentifierCtrl;
        /// <summary>
        /// Holds all thirteen fields. Its designer caption is replaced at runtime by a resource
        /// string.
        /// </summary>
        private LeGroupBox               codeIdGroupBox;

        //================================================================================
		// Construction / Destruction
		//================================================================================
		/// <summary>
		/// Constructor. Initializes the control instance, its texts and the parameter bindings.
		/// </summary>
		/// <param name="lookup">
		/// References to system services.
		/// </param>
		public ScanOptionsCtrl( Lookup lookup ) : base()
		{
			// Kept only for the service lookups below.
			this.lookup = lookup;
            
            // Must run first, because InitializeContent and InitializeBinding write into the field
            // controls it creates.
            InitializeComponent();

            // The calls after this block use dataService, cultureSwitcher and logger without a
            // check, so they rely on the lookup having supplied these services.
            if ( this.lookup != null )
			{
				//--------------------------------
				// Instantiate the control attributes
				//--------------------------------
                cultureSwitcher                 = this.lookup.LookFor<CultureSwitcher>();
				// GetType().Name gives the logger name, for example "ScanOptionsCtrl" for this
				// class itself.
				logger                          = this.lookup.LookFor<ILogService>().GetLogger( this.GetType().Name );
                eventClient                     = this.lookup.LookFor<EventClient>();
                dataStorage                     = this.lookup.LookFor<DataStorage>();
                dataService                     = this.lookup.LookFor<IParameterDataService>();
			}

            //--------------------------------
            // Fill and resize the content.
            //--------------------------------
            InitializeContent();

            // Runs after the labels are set, so every field has its text and its Id before the
            // page is shown.
            InitializeBinding();

            // Comes after InitializeContent and InitializeBinding, so the language is applied to
            // the finished page.
            cultureSwitcher.ApplyLanguage( this );

			// Logged only after construction has completed without an exception.
			logger.Debug( "Control started" );
		}

        /// <summary>
        /// Empty default constructor for the designer.
        /// </summary>
        private ScanOptionsCtrl()
        {
            // Builds only the designer layout. No services are fetched, so eventClient and
            // dataService stay null on this path.
            InitializeComponent();
        }


        //================================================================================
        // Control methods
        //================================================================================
        /// <summary>
        /// Prepares the eventhandler for the control.
        /// </summary>
        /// <param name="e"></param>
        override protected void OnParentChanged(EventArgs e)
        {
            // A non-null parent means the page is being shown, so it subscribes and then loads
            // fresh values. A null parent means it is being detached, so it unsubscribes.
            if ( Parent != null )
            {
                //-----------------------------------
                // Attach to event for setting value
                //-----------------------------------
                eventClient.OnAfterSave += new Action(OnAfterSave);
                // Value changes made elsewhere reach this page only while this subscription is
                // active.
                eventClient.OnParameterValueChanged += new Action(OnParameterValueChanged);

                //-----------------------------------
                // Reset modified and valid flags
                //-----------------------------------
                ResetAllValidModifiedStates();

                //-----------------------------------
                // Update the controls values
                //-----------------------------------
                UpdateParameterControls();
            }
            else
            {
                // A new Action wrapping the same instance method compares equal to the one added
                // earlier, so this removes that subscription.
                eventClient.OnAfterSave -= new Action(OnAfterSave);
                eventClient.OnParameterValueChanged -= new Action(OnParameterValueChanged);
            }
            // Called after the subscription work in both branches.
            base.OnParentChanged(e);
		}

        /// <summary>
        /// Method how to initialize the controls content.
        /// </summary>
        private void InitializeContent()
        {
            //---------------------------------
            // Set the control group's texts
            //---------------------------------
            codeIdGroupBox.Text                      = Resource1.code_id_characters;
            
            //---------------------------------
            // set the parameter texts
            //---------------------------------
            ean13IdentifierCtrl.ParamNameCtrl.Text   = Resource1.codeUpcEan_ean13Identifier;
            // Every label comes from Resource1, using the same key as the last part of the field's
            // parameter Id.
            ean8IdentifierCtrl.ParamNameCtrl.Text    = Resource1.codeUpcEan_ean8Identifier;
            upcAIdentifierCtrl.ParamNameCtrl.Text    = Resource1.codeUpcEan_upcAIdentifier;
            upcEIdentifierCtrl.ParamNameCtrl.Text    = Resource1.codeUpcEan_upcEIdentifier;
            
            code39IdentifierCtrl.ParamNameCtrl.Text  = Resource1.code39_identifier;
            code93IdentifierCtrl.ParamNameCtrl.Text  = Resource1.code93_identifier;
            code128IdentifierCtrl.ParamNameCtrl.Text = Resource1.code128_identifier;
            codabarIdentifierCtrl.ParamNameCtrl.Text = Resource1.codabar_identifier;
            itf2of5IdentifierCtrl.ParamNameCtrl.Text = Resource1.itf2of5_identifier;

            // The three RSS labels follow the same pattern as the fields above.
            msiPlesseyIdentifierCtrl.ParamNameCtrl.Text = Resource1.msiPlessey_identifier;
            rss14IdentifierCtrl.ParamNameCtrl.Text   = Resource1.rss14_identifier;
            rssLimitedIdentifierCtrl.ParamNameCtrl.Text = Resource1.rssLimited_identifier;
            rssExpandedIdentifierCtrl.ParamNameCtrl.Text = Resource1.rssExpanded_identifier;
        }


        /// <summary>
        /// Initializes the binding for the parameters.
        /// </summary>
        private void InitializeBinding( )
        {
            // Ids have the form CR50.<group>.<name>. The name part equals the Resource1 key used
            // for the field's label. Each Id is set before the control is passed to BindParamCtrl.
            ean13IdentifierCtrl.Id      = "CR50.codeUpcEan.codeUpcEan_ean13Identifier";
            dataService.BindParamCtrl( ean13IdentifierCtrl );
            // Hands the field the DisplayHelp member this class inherits, so the field can show
            // help for its parameter.
            ean13IdentifierCtrl.DisplayHelp = DisplayHelp;

            ean8IdentifierCtrl.Id       = "CR50.codeUpcEan.codeUpcEan_ean8Identifier";
            dataService.BindParamCtrl( ean8IdentifierCtrl );
            ean8IdentifierCtrl.DisplayHelp  = DisplayHelp;

            upcAIdentifierCtrl.Id       = "CR50.codeUpcEan.codeUpcEan_upcAIdentifier";
            dataService.BindParamCtrl( upcAIdentifierCtrl );
            upcAIdentifierCtrl.DisplayHelp = DisplayHelp;

            upcEIdentifierCtrl.Id       = "CR50.codeUpcEan.codeUpcEan_upcEIdentifier";
            dataService.BindParamCtrl( upcEIdentifierCtrl );
            upcEIdentifierCtrl.DisplayHelp  = DisplayHelp;

			//------------------------------------
			code39IdentifierCtrl.Id     = "CR50.code39.code39_identifier";
			// Same three steps as the UPC/EAN fields: Id, binding, help delegate.
			dataService.BindParamCtrl( code39IdentifierCtrl );
            code39IdentifierCtrl.DisplayHelp = DisplayHelp;

			code93IdentifierCtrl.Id     = "CR50.code93.code93_identifier";
			dataService.BindParamCtrl( code93IdentifierCtrl );
            code93IdentifierCtrl.DisplayHelp = DisplayHelp;

			code128IdentifierCtrl.Id    = "CR50.code128.code128_identifier";
			dataService.BindParamCtrl( code128IdentifierCtrl );
            code128IdentifierCtrl.DisplayHelp = DisplayHelp;

			codabarIdentifierCtrl.Id    = "CR50.codabar.codabar_identifier";
			dataService.BindParamCtrl( codabarIdentifierCtrl );
            codabarIdentifierCtrl.DisplayHelp = DisplayHelp;

			itf2of5IdentifierCtrl.Id    = "CR50.itf2of5.itf2of5_identifier";
			dataService.BindParamCtrl( itf2of5IdentifierCtrl );
            itf2of5IdentifierCtrl.DisplayHelp = DisplayHelp;

			msiPlesseyIdentifierCtrl.Id = "CR50.msiPlessey.msiPlessey_identifier";
			dataService.BindParamCtrl( msiPlesseyIdentifierCtrl );
            msiPlesseyIdentifierCtrl.DisplayHelp = DisplayHelp;

			// The three RSS variants share the group segment "rss" and differ only in the name
			// part.
			rss14IdentifierCtrl.Id      = "CR50.rss.rss14_identifier";
			dataService.BindParamCtrl( rss14IdentifierCtrl );
            rss14IdentifierCtrl.DisplayHelp = DisplayHelp;

			rssLimitedIdentifierCtrl.Id = "CR50.rss.rssLimited_identifier";
			dataService.BindParamCtrl( rssLimitedIdentifierCtrl );
            rssLimitedIdentifierCtrl.DisplayHelp = DisplayHelp;

			rssExpandedIdentifierCtrl.Id = "CR50.rss.rssExpanded_identifier";
			dataService.BindParamCtrl( rssExpandedIdentifierCtrl );
            rssExpandedIdentifierCtrl.DisplayHelp = DisplayHelp;

            // Runs once all thirteen fields are bound. UpdateParameterControls ends with the same
            // step.
            EnableDependantControls();
        }



        //================================================================================
        // Event methods on button actions
        //================================================================================
        /// <summary>
        /// Method to handle the event after the parameters were saved. Resets the
        /// modified states of the parameter controls.
        /// </summary>
        private void OnAfterSave()
        {
            // A save removes the modified marks. ResetAllValidModifiedStates still skips this if
            // the service remains dirty.
            ResetAllValidModifiedStates();
        }


        /// <summary>
        /// Resets all valid modified states of parameter controls.
        /// </summary>
        private void ResetAllValidModifiedStates()
        {
            // Example: if a save succeeds and IsDirty is false, all thirteen marks are cleared. If
            // IsDirty is still true, for instance because another page holds unsaved edits, the
            // marks stay as they are.
            if ( !dataService.IsDirty )
            {
                // Only the Modified flag is cleared here. The field values are left untouched.
                ean13IdentifierCtrl.ParamStatus.Modified    = false;
                ean8IdentifierCtrl.ParamStatus.Modified     = false;
                upcAIdentifierCtrl.ParamStatus.Modified     = false;
                upcEIdentifierCtrl.ParamStatus.Modified     = false;
                code39IdentifierCtrl.ParamStatus.Modified   = false;
                code93IdentifierCtrl.ParamStatus.Modified   = false;
                code128IdentifierCtrl.ParamStatus.Modified  = false;
                codabarIdentifierCtrl.ParamStatus.Modified  = false;
                itf2of5IdentifierCtrl.ParamStatus.Modified  = false;
                msiPlesseyIdentifierCtrl.ParamStatus.Modified = false;
                rss14IdentifierCtrl.ParamStatus.Modified    = false;
                rssLimitedIdentifierCtrl.ParamStatus.Modified = false;
                rssExpandedIdentifierCtrl.ParamStatus.Modified = false;
            }
        }

        /// <summary>
        /// Updates all parameter controls according to new parameter value.
        /// </summary>
        private void OnParameterValueChanged()
        {
            // Reloads every field, because the notification does not say which parameter changed.
            UpdateParameterControls();
        }

        /// <summary>
        /// Updates the parameter controls in the tabpage.
        /// </summary>
        private void UpdateParameterControls()
        {
            // Fields are refreshed in the same order they were bound in InitializeBinding.
            dataService.UpdateParamCtrl( ean13IdentifierCtrl );

            dataService.UpdateParamCtrl( ean8IdentifierCtrl );

            dataService.UpdateParamCtrl( upcAIdentifierCtrl );

            dataService.UpdateParamCtrl( upcEIdentifierCtrl );
            

            dataService.UpdateParamCtrl( code39IdentifierCtrl );

            dataService.UpdateParamCtrl( code93IdentifierCtrl );

            dataService.UpdateParamCtrl( code128IdentifierCtrl );

            dataService.UpdateParamCtrl( codabarIdentifierCtrl );

            dataService.UpdateParamCtrl( itf2of5IdentifierCtrl );

            dataService.UpdateParamCtrl( msiPlesseyIdentifierCtrl );

            dataService.UpdateParamCtrl( rss14IdentifierCtrl );

            dataService.UpdateParamCtrl( rssLimitedIdentifierCtrl );

            dataService.UpdateParamCtrl( rssExpandedIdentifierCtrl );


            // Runs after all values are reloaded, so it sees the new state of every field.
            EnableDependantControls();
        }


		/// <summary>
		/// Enables the dependant controls those settings depend on some other settings.
		/// </summary>
		private void EnableDependantControls()
		{
        }


		//----------------------------------------------------------------------------------------------------------
		// Event methods on checkbox and combobox events
		//
		
		/// <summary>
		/// Method to handle the event after the check state was changed for the TransmitCodeLengthAsPostfix checkbox.
		/// </summary>
		/// <param name="sender">reference to sender</param>
		/// <param name="e">reference to event arguments</param>
		private void TransmitCodeLengthAsPostfixCtrl_CheckChanged( object sender, EventArgs e )
		{
			EnableDependantControls();
		}


		/// <summary>
		/// Method to handle the event after the selection was changed for the CodeIdEnabled combobox.
		/// </summary>
		/// <param name="sender">reference to sender</param>
		/// <param name="e">reference to event arguments</param>
		private void CodeIdEnabledCtrl_SelectedIndexChanged( object sender, EventArgs e )
		{
			EnableDependantControls();
        }


		//================================================================================
        // Dispose
        //================================================================================
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // components is checked for null before it is disposed.
            if ( disposing && ( components != null ) )
            {
                components.Dispose( );
            }
            // eventClient is null on the designer constructor path, or when the lookup is null.
            // The check avoids unsubscribing from a null reference there.
            if ( disposing && ( eventClient != null ) )
            {
                // Removes the handlers even if the page is disposed while still parented, so the
                // event client holds no reference to a disposed control.
                eventClient.OnAfterSave -= new Action(OnAfterSave);
                eventClient.OnParameterValueChanged -= new Action(OnParameterValueChanged);
            }
            // The base cleanup runs last, after this class has released its own references.
            base.Dispose( disposing );
        }
		
		//================================================================================
        // Windows Form Designer generated code
        //================================================================================
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			this.ean8IdentifierCtrl = new Ixmerix.UIControlLibrary.TextParamCtrl();
			this.ean13IdentifierCtrl = new Ixmerix.UIControlLibrary.TextParamCtrl();
			this.upcAIdentifierCtrl = new Ixmerix.UIControlLibrary.TextParamCtrl();
			this.upcEIdentifierCtrl = new Ixmerix.UIControlLibrary.TextParamCtrl();
			this.code39IdentifierCtrl = new Ixmerix.UIControlLibrary.TextParamCtrl();
			this.code93IdentifierCtrl = new Ixmerix.UIControlLibrary.TextParamCtrl();
			this.code128IdentifierCtrl = new Ixmerix.UIControlLibrary.TextParamCtrl();
			this.codabarIdentifierCtrl = new Ixmerix.UIControlLibrary.TextParamCtrl();
			this.itf2of5IdentifierCtrl = new Ixmerix.UIControlLibrary.TextParamCtrl();
			this.msiPlesseyIdentifierCtrl = new Ixmerix.UIControlLibrary.TextParamCtrl();
			this.rss14IdentifierCtrl = new Ixmerix.UIControlLibrary.TextParamCtrl();
			this.rssLimitedIdentifierCtrl = new Ixmerix.UIControlLibrary.TextParamCtrl();
			this.rssExpandedIdentifierCtrl = new Ixmerix.UIControlLibrary.TextParamCtrl();
			this.codeIdGroupBox = new Ixmerix.UIControlLibrary.LeGroupBox();
			this.codeIdGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// ean8IdentifierCtrl
			// 
			this.ean8IdentifierCtrl.AutoSize = true;
			this.ean8IdentifierCtrl.BackColor = System.Drawing.Color.Transparent;
			// 
			// ean8IdentifierCtrl.EditCtrl
			// 
			this.ean8IdentifierCtrl.EditCtrl.Location = new System.Drawing.Point(201, 2);
			this.ean8IdentifierCtrl.EditCtrl.MaxLength = 2;
			this.ean8IdentifierCtrl.EditCtrl.Name = "m_txtEditCtrl";
			this.ean8IdentifierCtrl.EditCtrl.Size = new System.Drawing.Size(50, 20);
			this.ean8IdentifierCtrl.EditCtrl.TabIndex = 4;
			this.ean8IdentifierCtrl.Location = new System.Drawing.Point(5, 24);
			this.ean8IdentifierCtrl.Margin = new System.Windows.Forms.Padding(0);
			this.ean8IdentifierCtrl.MaxByteCnt = ((long)(2147483647));
			this.ean8IdentifierCtrl.MinimumSize = new System.Drawing.Size(0, 24);
			this.ean8IdentifierCtrl.Name = "ean8IdentifierCtrl";
			this.ean8IdentifierCtrl.ParamCtrlEnabled = true;
			this.ean8IdentifierCtrl.ParamStatusLeft = 170;
			this.ean8IdentifierCtrl.Size = new System.Drawing.Size(259, 25);
			this.ean8IdentifierCtrl.TabIndex = 15;
			// 
			// ean13IdentifierCtrl
			// 
			this.ean13IdentifierCtrl.AutoSize = true;
			this.ean13IdentifierCtrl.BackColor = System.Drawing.Color.Transparent;
			// 
			// ean13IdentifierCtrl.EditCtrl
			// 
			this.ean13IdentifierCtrl.EditCtrl.Location = new System.Drawing.Point(201, 2);
			this.ean13IdentifierCtrl.EditCtrl.MaxLength = 2;
			this.ean13IdentifierCtrl.EditCtrl.Name = "m_txtEditCtrl";
			this.ean13IdentifierCtrl.EditCtrl.Size = new System.Drawing.Size(50, 20);
			this.ean13IdentifierCtrl.EditCtrl.TabIndex = 4;
			this.ean13IdentifierCtrl.Location = new System.Drawing.Point(5, 49);
			this.ean13IdentifierCtrl.Margin = new System.Windows.Forms.Padding(0);
			this.ean13IdentifierCtrl.MaxByteCnt = ((long)(2147483647));
			this.ean13IdentifierCtrl.MinimumSize = new System.Drawing.Size(0, 24);
			this.ean13IdentifierCtrl.Name = "ean13IdentifierCtrl";
			this.ean13IdentifierCtrl.ParamCtrlEnabled = true;
			this.ean13IdentifierCtrl.ParamStatusLeft = 170;
			this.ean13IdentifierCtrl.Size = new System.Drawing.Size(259, 25);
			this.ean13IdentifierCtrl.TabIndex = 16;
			// 
			// upcAIdentifierCtrl
			// 
			this.upcAIdentifierCtrl.AutoSize = true;
			this.upcAIdentifierCtrl.BackColor = System.Drawing.Color.Transparent;
			// 
			// upcAIdentifierCtrl.EditCtrl
			// 
			this.upcAIdentifierCtrl.EditCtrl.Location = new System.Drawing.Point(201, 2);
			this.upcAIdentifierCtrl.EditCtrl.MaxLength = 2;
			this.upcAIdentifierCtrl.EditCtrl.Name = "m_txtEditCtrl";
			this.upcAIdentifierCtrl.EditCtrl.Size = new System.Drawing.Size(50, 20);
			this.upcAIdentifierCtrl.EditCtrl.TabIndex = 4;
			this.upcAIdentifierCtrl.Location = new System.Drawing.Point(276, 24);
			this.upcAIdentifierCtrl.Margin = new System.Windows.Forms.Padding(0);
			this.upcAIdentifierCtrl.MaxByteCnt = ((long)(2147483647));
			this.upcAIdentifierCtrl.MinimumSize = new System.Drawing.Size(0, 24);
			this.upcAIdentifierCtrl.Name = "upcAIdentifierCtrl";
			this.upcAIdentifierCtrl.ParamCtrlEnabled = true;
			this.upcAIdentifierCtrl.ParamStatusLeft = 170;
			this.upcAIdentifierCtrl.Size = new System.Drawing.Size(259, 25);
			this.upcAIdentifierCtrl.TabIndex = 20;
			// 
			// upcEIdentifierCtrl
			// 
			this.upcEIdentifierCtrl.AutoSize = true;
			this.upcEIdentifierCtrl.BackColor = System.Drawing.Color.Transparent;
			// 
			// upcEIdentifierCtrl.EditCtrl
			// 
			this.upcEIdentifierCtrl.EditCtrl.Location = new System.Drawing.Point(201, 2);
			this.upcEIdentifierCtrl.EditCtrl.MaxLength = 2;
			this.upcEIdentifierCtrl.EditCtrl.Name = "m_txtEditCtrl";
			this.upcEIdentifierCtrl.EditCtrl.Size = new System.Drawing.Size(50, 20);
			this.upcEIdentifierCtrl.EditCtrl.TabIndex = 4;
			this.upcEIdentifierCtrl.Location = new System.Drawing.Point(276, 49);
			this.upcEIdentifierCtrl.Margin = new System.Windows.Forms.Padding(0);
			this.upcEIdentifierCtrl.MaxByteCnt = ((long)(2147483647));
			this.upcEIdentifierCtrl.MinimumSize = new System.Drawing.Size(0, 24);
			this.upcEIdentifierCtrl.Name = "upcEIdentifierCtrl";
			this.upcEIdentifierCtrl.ParamCtrlEnabled = true;
			this.upcEIdentifierCtrl.ParamStatusLeft = 170;
			this.upcEIdentifierCtrl.Size = new System.Drawing.Size(259, 25);
			this.upcEIdentifierCtrl.TabIndex = 25;
			// 
			// code39IdentifierCtrl
			// 
			this.code39IdentifierCtrl.AutoSize = true;
			this.code39IdentifierCtrl.BackColor = System.Drawing.Color.Transparent;
			// 
			// code39IdentifierCtrl.EditCtrl
			// 
			this.code39IdentifierCtrl.EditCtrl.Location = new System.Drawing.Point(201, 2);
			this.code39IdentifierCtrl.EditCtrl.MaxLength = 2;
			this.code39IdentifierCtrl.EditCtrl.Name = "m_txtEditCtrl";
			this.code39IdentifierCtrl.EditCtrl.Size = new System.Drawing.Size(50, 20);
			this.code39IdentifierCtrl.EditCtrl.TabIndex = 4;
			this.code39IdentifierCtrl.Location = new System.Drawing.Point(5, 74);
			this.code39IdentifierCtrl.Margin = new System.Windows.Forms.Padding(0);
			this.code39IdentifierCtrl.MaxByteCnt = ((long)(2147483647));
			this.code39IdentifierCtrl.MinimumSize = new System.Drawing.Size(0, 24);
			this.code39IdentifierCtrl.Name = "code39IdentifierCtrl";
			this.code39IdentifierCtrl.ParamCtrlEnabled = true;
			this.code39IdentifierCtrl.ParamStatusLeft = 170;
			this.code39IdentifierCtrl.Size = new System.Drawing.Size(259, 25);
			this.code39IdentifierCtrl.TabIndex = 26;
			// 
			// code93IdentifierCtrl
			// 
			this.code93IdentifierCtrl.AutoSize = true;
			this.code93IdentifierCtrl.BackColor = System.Drawing.Color.Transparent;
			// 
			// code93IdentifierCtrl.EditCtrl
			// 
			this.code93IdentifierCtrl.EditCtrl.Location = new System.Drawing.Point(201, 2);
			this.code93IdentifierCtrl.EditCtrl.MaxLength = 2;
			this.code93IdentifierCtrl.EditCtrl.Name = "m_txtEditCtrl";
			this.code93IdentifierCtrl.EditCtrl.Size = new System.Drawing.Size(50, 20);
			this.code93IdentifierCtrl.EditCtrl.TabIndex = 4;
			this.code93IdentifierCtrl.Location = new System.Drawing.Point(276, 74);
			this.code93IdentifierCtrl.Margin = new System.Windows.Forms.Padding(0);
			this.code93IdentifierCtrl.MaxByteCnt = ((long)(2147483647));
			this.code93IdentifierCtrl.MinimumSize = new System.Drawing.Size(0, 24);
			this.code93IdentifierCtrl.Name = "code93IdentifierCtrl";
			this.code93IdentifierCtrl.ParamCtrlEnabled = true;
			this.code93IdentifierCtrl.ParamStatusLeft = 170;
			this.code93IdentifierCtrl.Size = new System.Drawing.Size(259, 25);
			this.code93IdentifierCtrl.TabIndex = 27;
			// 
			// code128IdentifierCtrl
			// 
			this.code128IdentifierCtrl.AutoSize = true;
			this.code128IdentifierCtrl.BackColor = System.Drawing.Color.Transparent;
			// 
			// code128IdentifierCtrl.EditCtrl
			// 
			this.code128IdentifierCtrl.EditCtrl.Location = new System.Drawing.Point(201, 2);
			this.code128IdentifierCtrl.EditCtrl.MaxLength = 2;
			this.code128IdentifierCtrl.EditCtrl.Name = "m_txtEditCtrl";
			this.code128IdentifierCtrl.EditCtrl.Size = new System.Drawing.Size(50, 20);
			this.code128IdentifierCtrl.EditCtrl.TabIndex = 4;
			this.code128IdentifierCtrl.Location = new System.Drawing.Point(5, 99);
			this.code128IdentifierCtrl.Margin = new System.Windows.Forms.Padding(0);
			this.code128IdentifierCtrl.MaxByteCnt = ((long)(2147483647));
			this.code128IdentifierCtrl.MinimumSize = new System.Drawing.Size(0, 24);
			this.code128IdentifierCtrl.Name = "code128IdentifierCtrl";
			this.code128IdentifierCtrl.ParamCtrlEnabled = true;
			this.code128IdentifierCtrl.ParamStatusLeft = 170;
			this.code128IdentifierCtrl.Size = new System.Drawing.Size(259, 25);
			this.code128IdentifierCtrl.TabIndex = 28;
			// 
			// codabarIdentifierCtrl
			// 
			this.codabarIdentifierCtrl.AutoSize = true;
			this.codabarIdentifierCtrl.BackColor = System.Drawing.Color.Transparent;
			// 
			// codabarIdentifierCtrl.EditCtrl
			// 
			this.codabarIdentifierCtrl.EditCtrl.Location = new System.Drawing.Point(201, 2);
			this.codabarIdentifierCtrl.EditCtrl.MaxLength = 2;
			this.codabarIdentifierCtrl.EditCtrl.Name = "m_txtEditCtrl";
			this.codabarIdentifierCtrl.EditCtrl.Size = new System.Drawing.Size(50, 20);
			this.codabarIdentifierCtrl.EditCtrl.TabIndex = 4;
			this.codabarIdentifierCtrl.Location = new System.Drawing.Point(276, 99);
			this.codabarIdentifierCtrl.Margin = new System.Windows.Forms.Padding(0);
			this.codabarIdentifierCtrl.MaxByteCnt = ((long)(2147483647));
			this.codabarIdentifierCtrl.MinimumSize = new System.Drawing.Size(0, 24);
			this.codabarIdentifierCtrl.Name = "codabarIdentifierCtrl";
			this.codabarIdentifierCtrl.ParamCtrlEnabled = true;
			this.codabarIdentifierCtrl.ParamStatusLeft = 170;
			this.codabarIdentifierCtrl.Size = new System.Drawing.Size(259, 25);
			this.codabarIdentifierCtrl.TabIndex = 29;
			// 
			// itf2of5IdentifierCtrl
			// 
			this.itf2of5IdentifierCtrl.AutoSize = true;
			this.itf2of5IdentifierCtrl.BackColor = System.Drawing.Color.Transparent;
			// 
			// itf2of5IdentifierCtrl.EditCtrl
			// 
			this.itf2of5IdentifierCtrl.EditCtrl.Location = new System.Drawing.Point(201, 2);
			this.itf2of5IdentifierCtrl.EditCtrl.MaxLength = 2;
			this.itf2of5IdentifierCtrl.EditCtrl.Name = "m_txtEditCtrl";
			this.itf2of5IdentifierCtrl.EditCtrl.Size = new System.Drawing.Size(50, 20);
			this.itf2of5IdentifierCtrl.EditCtrl.TabIndex = 4;
			this.itf2of5IdentifierCtrl.Location = new System.Drawing.Point(5, 124);
			this.itf2of5IdentifierCtrl.Margin = new System.Windows.Forms.Padding(0);
			this.itf2of5IdentifierCtrl.MaxByteCnt = ((long)(2147483647));
			this.itf2of5IdentifierCtrl.MinimumSize = new System.Drawing.Size(0, 24);
			this.itf2of5IdentifierCtrl.Name = "itf2of5IdentifierCtrl";
			this.itf2of5IdentifierCtrl.ParamCtrlEnabled = true;
			this.itf2of5IdentifierCtrl.ParamStatusLeft = 170;
			this.itf2of5IdentifierCtrl.Size = new System.Drawing.Size(259, 25);
			this.itf2of5IdentifierCtrl.TabIndex = 30;
			// 
			// msiPlesseyIdentifierCtrl
			// 
			this.msiPlesseyIdentifierCtrl.AutoSize = true;
			this.msiPlesseyIdentifierCtrl.BackColor = System.Drawing.Color.Transparent;
			// 
			// msiPlesseyIdentifierCtrl.EditCtrl
			// 
			this.msiPlesseyIdentifierCtrl.EditCtrl.Location = new System.Drawing.Point(201, 2);
			this.msiPlesseyIdentifierCtrl.EditCtrl.MaxLength = 2;
			this.msiPlesseyIdentifierCtrl.EditCtrl.Name = "m_txtEditCtrl";
			this.msiPlesseyIdentifierCtrl.EditCtrl.Size = new System.Drawing.Size(50, 20);
			this.msiPlesseyIdentifierCtrl.EditCtrl.TabIndex = 4;
			this.msiPlesseyIdentifierCtrl.Location = new System.Drawing.Point(276, 124);
			this.msiPlesseyIdentifierCtrl.Margin = new System.Windows.Forms.Padding(0);
			this.msiPlesseyIdentifierCtrl.MaxByteCnt = ((long)(2147483647));
			this.msiPlesseyIdentifierCtrl.MinimumSize = new System.Drawing.Size(0, 24);
			this.msiPlesseyIdentifierCtrl.Name = "msiPlesseyIdentifierCtrl";
			this.msiPlesseyIdentifierCtrl.ParamCtrlEnabled = true;
			this.msiPlesseyIdentifierCtrl.ParamStatusLeft = 170;
			this.msiPlesseyIdentifierCtrl.Size = new System.Drawing.Size(259, 25);
			this.msiPlesseyIdentifierCtrl.TabIndex = 31;
			// 
			// rss14IdentifierCtrl
			// 
			this.rss14IdentifierCtrl.AutoSize = true;
			this.rss14IdentifierCtrl.BackColor = System.Drawing.Color.Transparent;
			// 
			// rss14IdentifierCtrl.EditCtrl
			// 
			this.rss14IdentifierCtrl.EditCtrl.Location = new System.Drawing.Point(201, 2);
			this.rss14IdentifierCtrl.EditCtrl.MaxLength = 2;
			this.rss14IdentifierCtrl.EditCtrl.Name = "m_txtEditCtrl";
			this.rss14IdentifierCtrl.EditCtrl.Size = new System.Drawing.Size(50, 20);
			this.rss14IdentifierCtrl.EditCtrl.TabIndex = 4;
			this.rss14IdentifierCtrl.Location = new System.Drawing.Point(5, 149);
			this.rss14IdentifierCtrl.Margin = new System.Windows.Forms.Padding(0);
			this.rss14IdentifierCtrl.MaxByteCnt = ((long)(2147483647));
			this.rss14IdentifierCtrl.MinimumSize = new System.Drawing.Size(0, 24);
			this.rss14IdentifierCtrl.Name = "rss14IdentifierCtrl";
			this.rss14IdentifierCtrl.ParamCtrlEnabled = true;
			this.rss14IdentifierCtrl.ParamStatusLeft = 170;
			this.rss14IdentifierCtrl.Size = new System.Drawing.Size(259, 25);
			this.rss14IdentifierCtrl.TabIndex = 32;
			// 
			// rssLimitedIdentifierCtrl
			// 
			this.rssLimitedIdentifierCtrl.AutoSize = true;
			this.rssLimitedIdentifierCtrl.BackColor = System.Drawing.Color.Transparent;
			// 
			// rssLimitedIdentifierCtrl.EditCtrl
			// 
			this.rssLimitedIdentifierCtrl.EditCtrl.Location = new System.Drawing.Point(201, 2);
			this.rssLimitedIdentifierCtrl.EditCtrl.MaxLength = 2;
			this.rssLimitedIdentifierCtrl.EditCtrl.Name = "m_txtEditCtrl";
			this.rssLimitedIdentifierCtrl.EditCtrl.Size = new System.Drawing.Size(50, 20);
			this.rssLimitedIdentifierCtrl.EditCtrl.TabIndex = 4;
			this.rssLimitedIdentifierCtrl.Location = new System.Drawing.Point(276, 149);
			this.rssLimitedIdentifierCtrl.Margin = new System.Windows.Forms.Padding(0);
			this.rssLimitedIdentifierCtrl.MaxByteCnt = ((long)(2147483647));
			this.rssLimitedIdentifierCtrl.MinimumSize = new System.Drawing.Size(0, 24);
			this.rssLimitedIdentifierCtrl.Name = "rssLimitedIdentifierCtrl";
			this.rssLimitedIdentifierCtrl.ParamCtrlEnabled = true;
			this.rssLimitedIdentifierCtrl.ParamStatusLeft = 170;
			this.rssLimitedIdentifierCtrl.Size = new System.Drawing.Size(259, 25);
			this.rssLimitedIdentifierCtrl.TabIndex = 33;
			// 
			// rssExpandedIdentifierCtrl
			// 
			this.rssExpandedIdentifierCtrl.AutoSize = true;
			this.rssExpandedIdentifierCtrl.BackColor = System.Drawing.Color.Transparent;
			// 
			// rssExpandedIdentifierCtrl.EditCtrl
			// 
			this.rssExpandedIdentifierCtrl.EditCtrl.Location = new System.Drawing.Point(201, 2);
			this.rssExpandedIdentifierCtrl.EditCtrl.MaxLength = 2;
			this.rssExpandedIdentifierCtrl.EditCtrl.Name = "m_txtEditCtrl";
			this.rssExpandedIdentifierCtrl.EditCtrl.Size = new System.Drawing.Size(50, 20);
			this.rssExpandedIdentifierCtrl.EditCtrl.TabIndex = 4;
			this.rssExpandedIdentifierCtrl.Location = new System.Drawing.Point(5, 174);
			this.rssExpandedIdentifierCtrl.Margin = new System.Windows.Forms.Padding(0);
			this.rssExpandedIdentifierCtrl.MaxByteCnt = ((long)(2147483647));
			this.rssExpandedIdentifierCtrl.MinimumSize = new System.Drawing.Size(0, 24);
			this.rssExpandedIdentifierCtrl.Name = "rssExpandedIdentifierCtrl";
			this.rssExpandedIdentifierCtrl.ParamCtrlEnabled = true;
			this.rssExpandedIdentifierCtrl.ParamStatusLeft = 170;
			this.rssExpandedIdentifierCtrl.Size = new System.Drawing.Size(259, 25);
			this.rssExpandedIdentifierCtrl.TabIndex = 34;
			// 
			// codeIdGroupBox
			// 
			this.codeIdGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.codeIdGroupBox.Controls.Add(this.rssExpandedIdentifierCtrl);
			this.codeIdGroupBox.Controls.Add(this.codabarIdentifierCtrl);
			this.codeIdGroupBox.Controls.Add(this.msiPlesseyIdentifierCtrl);
			this.codeIdGroupBox.Controls.Add(this.code93IdentifierCtrl);
			this.codeIdGroupBox.Controls.Add(this.rssLimitedIdentifierCtrl);
			this.codeIdGroupBox.Controls.Add(this.ean8IdentifierCtrl);
			this.codeIdGroupBox.Controls.Add(this.rss14IdentifierCtrl);
			this.codeIdGroupBox.Controls.Add(this.ean13IdentifierCtrl);
			this.codeIdGroupBox.Controls.Add(this.code39IdentifierCtrl);
			this.codeIdGroupBox.Controls.Add(this.upcEIdentifierCtrl);
			this.codeIdGroupBox.Controls.Add(this.code128IdentifierCtrl);
			this.codeIdGroupBox.Controls.Add(this.upcAIdentifierCtrl);
			this.codeIdGroupBox.Controls.Add(this.itf2of5IdentifierCtrl);
			this.codeIdGroupBox.Location = new System.Drawing.Point(10, 202);
			this.codeIdGroupBox.Name = "codeIdGroupBox";
			this.codeIdGroupBox.Padding = new System.Windows.Forms.Padding(2);
			this.codeIdGroupBox.Size = new System.Drawing.Size(680, 203);
			this.codeIdGroupBox.TabIndex = 3;
			this.codeIdGroupBox.Text = "Code Identification Characters";
			// 
			// ScanOptionsCtrl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = true;
			this.AutoScrollMinSize = new System.Drawing.Size(510, 316);
			this.Controls.Add(this.codeIdGroupBox);
			this.Name = "ScanOptionsCtrl";
			this.Size = new System.Drawing.Size(700, 535);
			this.codeIdGroupBox.ResumeLayout(false);
			this.codeIdGroupBox.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
