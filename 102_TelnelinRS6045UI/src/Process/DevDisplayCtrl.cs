/*
 * Shows a device's front display as a read-only text line above a panel holding a picture and six
 * LED controls. SetLeds takes an operating-parameter telegram response and maps its eight LED
 * states onto the six controls. LEDs 3 and 4 share one control, and LEDs 7 and 8 share another. It
 * then calls SyncLeds, which restarts every LED's blinking together when more than one LED blinks
 * and at least one has just begun. ResetLeds turns every control off with its default color.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Telnelin.RS6045UI.Properties;
using Telnelin.RS6045.Telegrams;
using Ixmerix.UIControlLibrary;

namespace Telnelin.RS6045UI.Process
{
    public class DevDisplayCtrl : UserControl
    {
        private IContainer components = null;   // Required designer variable.

        public DevDisplayCtrl()
        {
            // InitializeComponent creates m_displayText and the LED controls, so it must run
            // before the styling below, or those lines would dereference null fields.
            this.InitializeComponent();
            // Keeps the caption font's family but fixes the size at 18 points; the back color set
            // here replaces the designer's window color.
            m_displayText.Font = new Font(Konstanten.captionFont.FontFamily, 18.0f);
            m_displayText.BorderStyle = BorderStyle.None;
            m_displayText.BackColor = Konstanten.colorGroupBoxBack;
        }

        /// <summary>
        /// Passes straight through to the read-only text box, so callers can set the line but users
        /// cannot edit it.
        /// </summary>
        public string DisplayText
        {
            set { this.m_displayText.Text = value; }
            get { return this.m_displayText.Text; }
        }

        /// <summary>
        /// Each LED's color comes from its number alone. Its blink interval comes from its raw
        /// state together with the whole response. Its on, off or blinking state is converted from
        /// the raw state.
        /// </summary>
        public void SetLeds(TeleOperatingParameterRes teleRes)
        {
            m_Led1.Color = ConvertOperatingParameterValue.DetermineLedColor(1);
            m_Led1.BlinkInterval = ConvertOperatingParameterValue.DetermineBlinkInterval(teleRes.Content.LED1.State, teleRes);
            m_Led1.State = ConvertOperatingParameterValue.DetermineLedState(teleRes.Content.LED1.State);

            m_Led2.Color = ConvertOperatingParameterValue.DetermineLedColor(2);
            m_Led2.BlinkInterval = ConvertOperatingParameterValue.DetermineBlinkInterval(teleRes.Content.LED2.State, teleRes);
            m_Led2.State = ConvertOperatingParameterValue.DetermineLedState(teleRes.Content.LED2.State);

            LedCtrl.eLedState state3     = ConvertOperatingParameterValue.DetermineLedState(teleRes.Content.LED3.State);
            LedCtrl.eLedState state4     = ConvertOperatingParameterValue.DetermineLedState(teleRes.Content.LED4.State);
            // On the shared 3/4 control, LED4 takes precedence. For example, if LED3 blinks and
            // LED4 is on, the control shows LED4's color and its steady state. LED3 is shown only
            // while LED4 is off. When both are off, the color for number 0 is used and
            // BlinkInterval keeps its previous value.
            if ((state3 == LedCtrl.eLedState.Off) && (state4 == LedCtrl.eLedState.Off))
            {
                this.m_Led34.Color = ConvertOperatingParameterValue.DetermineLedColor(0);
                this.m_Led34.State = LedCtrl.eLedState.Off;
            }
            else if (state4 != LedCtrl.eLedState.Off)
            {
                m_Led34.Color = ConvertOperatingParameterValue.DetermineLedColor(4);
                m_Led34.BlinkInterval = ConvertOperatingParameterValue.DetermineBlinkInterval(teleRes.Content.LED4.State, teleRes);
                m_Led34.State = ConvertOperatingParameterValue.DetermineLedState(teleRes.Content.LED4.State);
            }
            else
            {
                m_Led34.Color = ConvertOperatingParameterValue.DetermineLedColor(3);
                m_Led34.BlinkInterval = ConvertOperatingParameterValue.DetermineBlinkInterval(teleRes.Content.LED3.State, teleRes);
                m_Led34.State = ConvertOperatingParameterValue.DetermineLedState(teleRes.Content.LED3.State);
            }

            m_Led5.Color = ConvertOperatingParameterValue.DetermineLedColor(5);
            m_Led5.BlinkInterval = ConvertOperatingParameterValue.DetermineBlinkInterval(teleRes.Content.LED5.State, teleRes);
            m_Led5.State = ConvertOperatingParameterValue.DetermineLedState(teleRes.Content.LED5.State);

            m_Led6.Color = ConvertOperatingParameterValue.DetermineLedColor(6);
            m_Led6.BlinkInterval = ConvertOperatingParameterValue.DetermineBlinkInterval(teleRes.Content.LED6.State, teleRes);
            m_Led6.State = ConvertOperatingParameterValue.DetermineLedState(teleRes.Content.LED6.State);

            LedCtrl.eLedState state7 = ConvertOperatingParameterValue.DetermineLedState(teleRes.Content.LED7.State);
            LedCtrl.eLedState state8 = ConvertOperatingParameterValue.DetermineLedState(teleRes.Content.LED8.State);
            // Same precedence on the shared 7/8 control: LED8 wins over LED7, and number 0 gives
            // the color when both are off.
            if ((state7 == LedCtrl.eLedState.Off) && (state8 == LedCtrl.eLedState.Off))
            {
                this.m_Led78.Color = ConvertOperatingParameterValue.DetermineLedColor(0);
                this.m_Led78.State = LedCtrl.eLedState.Off;
            }
            else if (state8 != LedCtrl.eLedState.Off)
            {
                m_Led78.Color = ConvertOperatingParameterValue.DetermineLedColor(8);
                m_Led78.BlinkInterval = ConvertOperatingParameterValue.DetermineBlinkInterval(teleRes.Content.LED8.State, teleRes);
                m_Led78.State = ConvertOperatingParameterValue.DetermineLedState(teleRes.Content.LED8.State);
            }
            else
            {
                m_Led78.Color = ConvertOperatingParameterValue.DetermineLedColor(7);
                m_Led78.BlinkInterval = ConvertOperatingParameterValue.DetermineBlinkInterval(teleRes.Content.LED7.State, teleRes);
                m_Led78.State = ConvertOperatingParameterValue.DetermineLedState(teleRes.Content.LED7.State);
            }

            // Must run after every control's State is assigned, because it reads State and
            // NewBlinking from all six.
            SyncLeds();
        }

        private void SyncLeds()
        {
            // Counts blinking controls, not telegram LEDs, so a shared control counts once. If
            // only m_Led1 blinks, the count is 1 and nothing restarts. If m_Led1 and m_Led5 blink
            // and m_Led5 just started, all six controls get RestartBlinking, including ones that
            // are not blinking.
            int blinkCounter = 0;
            if (LedCtrl.eLedState.Blinking == m_Led1.State)
            {
                ++blinkCounter;
            }
            if (LedCtrl.eLedState.Blinking == m_Led2.State)
            {
                ++blinkCounter;
            }
            if (LedCtrl.eLedState.Blinking == m_Led34.State)
            {
                ++blinkCounter;
            }
            if (LedCtrl.eLedState.Blinking == m_Led5.State)
            {
                ++blinkCounter;
            }
            if (LedCtrl.eLedState.Blinking == m_Led6.State)
            {
                ++blinkCounter;
            }
            if (LedCtrl.eLedState.Blinking == m_Led78.State)
            {
                ++blinkCounter;
            }
            if (blinkCounter > 1)
            {
                // More then one Led blinking. If one of them new blinking started, restart all to be synchron
                if (   m_Led1.NewBlinking 
                    || m_Led2.NewBlinking 
                    || m_Led34.NewBlinking 
                    || m_Led5.NewBlinking 
                    || m_Led6.NewBlinking
                    || m_Led78.NewBlinking)
                {
                    m_Led1.RestartBlinking();
                    m_Led2.RestartBlinking();
                    m_Led34.RestartBlinking();
                    m_Led5.RestartBlinking();
                    m_Led6.RestartBlinking();
                    m_Led78.RestartBlinking();
                }
            }
        }


        /// <summary>
        /// Leaves each BlinkInterval unchanged. The shared controls get the number-0 color,
        /// matching what SetLeds uses when both of their LEDs are off.
        /// </summary>
        public void ResetLeds()
        {
            m_Led1.Color = ConvertOperatingParameterValue.DetermineLedColor(1);
            m_Led1.State = LedCtrl.eLedState.Off;

            m_Led2.Color = ConvertOperatingParameterValue.DetermineLedColor(2);
            m_Led2.State = LedCtrl.eLedState.Off;

            m_Led34.Color = ConvertOperatingParameterValue.DetermineLedColor(0);
            m_Led34.State = LedCtrl.eLedState.Off;

            m_Led5.Color = ConvertOperatingParameterValue.DetermineLedColor(5);
            m_Led5.State = LedCtrl.eLedState.Off;

            m_Led6.Color = ConvertOperatingParameterValue.DetermineLedColor(6);
            m_Led6.State = LedCtrl.eLedState.Off;

            m_Led78.Color = ConvertOperatingParameterValue.DetermineLedColor(0);
            m_Led78.State = LedCtrl.eLedState.Off;
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components stays null unless the designer adds container-owned parts, hence the
            // check; base.Dispose then disposes the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DevDisplayCtrl));
            this.m_layout = new Ixmerix.UIControlLibrary.AppContentLayout();
            this.m_displayPanel = new System.Windows.Forms.Panel();
            this.m_Led78 = new Telnelin.RS6045UI.Process.LedCtrl();
            this.m_Led6 = new Telnelin.RS6045UI.Process.LedCtrl();
            this.m_Led5 = new Telnelin.RS6045UI.Process.LedCtrl();
            this.m_Led1 = new Telnelin.RS6045UI.Process.LedCtrl();
            this.m_Led2 = new Telnelin.RS6045UI.Process.LedCtrl();
            this.m_Led34 = new Telnelin.RS6045UI.Process.LedCtrl();
            this.m_displayWithPictosPictureBox = new System.Windows.Forms.PictureBox();
            this.m_displayText = new System.Windows.Forms.TextBox();
            this.m_layout.SuspendLayout();
            this.m_displayPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_displayWithPictosPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // m_layout
            // 
            resources.ApplyResources(this.m_layout, "m_layout");
            this.m_layout.BackColor = System.Drawing.Color.Transparent;
            this.m_layout.Controls.Add(this.m_displayPanel, 0, 1);
            this.m_layout.Controls.Add(this.m_displayText, 0, 0);
            this.m_layout.Name = "m_layout";
            // 
            // m_displayPanel
            // 
            resources.ApplyResources(this.m_displayPanel, "m_displayPanel");
            this.m_displayPanel.Controls.Add(this.m_Led78);
            this.m_displayPanel.Controls.Add(this.m_Led6);
            this.m_displayPanel.Controls.Add(this.m_Led5);
            this.m_displayPanel.Controls.Add(this.m_Led1);
            this.m_displayPanel.Controls.Add(this.m_Led2);
            this.m_displayPanel.Controls.Add(this.m_Led34);
            this.m_displayPanel.Controls.Add(this.m_displayWithPictosPictureBox);
            this.m_displayPanel.Name = "m_displayPanel";
            // 
            // m_Led78
            // 
            this.m_Led78.BlinkInterval = 750;
            this.m_Led78.Color = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(255)))), ((int)(((byte)(54)))));
            resources.ApplyResources(this.m_Led78, "m_Led78");
            this.m_Led78.Name = "m_Led78";
            this.m_Led78.State = Telnelin.RS6045UI.Process.LedCtrl.eLedState.Off;
            // 
            // m_Led6
            // 
            this.m_Led6.BlinkInterval = 750;
            this.m_Led6.Color = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(255)))), ((int)(((byte)(54)))));
            resources.ApplyResources(this.m_Led6, "m_Led6");
            this.m_Led6.Name = "m_Led6";
            this.m_Led6.State = Telnelin.RS6045UI.Process.LedCtrl.eLedState.Off;
            // 
            // m_Led5
            // 
            this.m_Led5.BlinkInterval = 750;
            this.m_Led5.Color = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(255)))), ((int)(((byte)(54)))));
            resources.ApplyResources(this.m_Led5, "m_Led5");
            this.m_Led5.Name = "m_Led5";
            this.m_Led5.State = Telnelin.RS6045UI.Process.LedCtrl.eLedState.Off;
            // 
            // m_Led1
            // 
            this.m_Led1.BlinkInterval = 750;
            this.m_Led1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(255)))), ((int)(((byte)(54)))));
            resources.ApplyResources(this.m_Led1, "m_Led1");
            this.m_Led1.Name = "m_Led1";
            this.m_Led1.State = Telnelin.RS6045UI.Process.LedCtrl.eLedState.Off;
            // 
            // m_Led2
            // 
            this.m_Led2.BlinkInterval = 750;
            this.m_Led2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(255)))), ((int)(((byte)(54)))));
            resources.ApplyResources(this.m_Led2, "m_Led2");
            this.m_Led2.Name = "m_Led2";
            this.m_Led2.State = Telnelin.RS6045UI.Process.LedCtrl.eLedState.Off;
            // 
            // m_Led34
            // 
            this.m_Led34.BlinkInterval = 750;
            this.m_Led34.Color = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(255)))), ((int)(((byte)(54)))));
            resources.ApplyResources(this.m_Led34, "m_Led34");
            this.m_Led34.Name = "m_Led34";
            this.m_Led34.State = Telnelin.RS6045UI.Process.LedCtrl.eLedState.Off;
            // 
            // m_displayWithPictosPictureBox
            // 
            resources.ApplyResources(this.m_displayWithPictosPictureBox, "m_displayWithPictosPictureBox");
            this.m_displayWithPictosPictureBox.ErrorImage = null;
            this.m_displayWithPictosPictureBox.Image = global::Telnelin.RS6045UI.Properties.Resources.DisplayWithPictos;
            this.m_displayWithPictosPictureBox.InitialImage = null;
            this.m_displayWithPictosPictureBox.Name = "m_displayWithPictosPictureBox";
            this.m_displayWithPictosPictureBox.TabStop = false;
            // 
            // m_displayText
            // 
            this.m_displayText.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.m_displayText, "m_displayText");
            this.m_displayText.ForeColor = System.Drawing.Color.Red;
            this.m_displayText.Name = "m_displayText";
            this.m_displayText.ReadOnly = true;
            // 
            // DevDisplayCtrl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.m_layout);
            this.Name = "DevDisplayCtrl";
            this.m_layout.ResumeLayout(false);
            this.m_layout.PerformLayout();
            this.m_displayPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_displayWithPictosPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// All of these fields are created in InitializeComponent. m_Led34 shows LED3 or LED4, and
        /// m_Led78 shows LED7 or LED8, as chosen in SetLeds.
        /// </summary>
        private AppContentLayout m_layout;
        private System.Windows.Forms.TextBox m_displayText;
        private System.Windows.Forms.Panel m_displayPanel;
        private System.Windows.Forms.PictureBox m_displayWithPictosPictureBox;
        private LedCtrl m_Led34;
        private LedCtrl m_Led2;
        private LedCtrl m_Led1;
        private LedCtrl m_Led78;
        private LedCtrl m_Led6;
        private LedCtrl m_Led5;
    }
}
