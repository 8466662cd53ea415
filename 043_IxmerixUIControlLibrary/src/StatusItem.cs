/*
 * Status-bar label whose text, tooltip and image follow a string state. Assigning State looks the
 * value up in StateMap and copies the matching Content onto the label, or clears all three when no
 * entry exists. The nested enums supply state names, used as keys through ToString().
 * GetPreferredSize keeps the label at least MinWidth wide. The virtual image properties are left
 * for subclasses such as MsgStatusItem to back with their own lookup.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace Ixmerix.UIControlLibrary
{
   public class StatusItem : ToolStripStatusLabel
   {
      #region -- Defines --
      /// <summary>
      /// Plain holder for what one state shows; any field may be null, and UpdateContent turns null
      /// text into an empty string.
      /// </summary>
      public class Content
      {
         public string Text;
         public string ToolTipText;
         public Image Image;
      }

      public enum eConnectionState
      {
         None,
         Disconnected, //Grundzustand
         ReadyForConnection, // Verbindungsinitialisierung
         Connecting,
         Connected,
         Disconnecting,
         ConnectionDisturbed,
      }

      public enum eDataSource
      {
         None,
         DataSet,
         DataSetLocked,
         Device,
         DeviceLocked,
         DeviceAndDataSet,
         DeviceAndDataSetLocked,
      }

      public enum eInstanceDataSet
      {
         None,
         Modified,
      }

      public enum eCommunicationState
      {
         Inactive,
         Active,
         // The views' own state names: each is a StateMap key of its own (State takes ToString()).
         connected, disconnected, Online, Offline, Opened, Closed, Idle, ServiceIdle, Enabled, Disabled, OK, notOK, noState,
      }

      public enum eDirectMode
      {
         Inactive,
         Active,
      }

      public enum eSumParamState
      {
         Normal,
         Refreshing,
         Modified,
         Invalid,
         Insecure,
         Unavailable,
      }

      #endregion Defines


      protected int m_minWidth;
      public int MinWidth
      {
         get { return m_minWidth; }
         set { m_minWidth = value; }
      }

      protected Dictionary<string, Content> m_stateMap;
      public Dictionary<string, Content> StateMap
      {
         get
         {
            if( m_stateMap == null )
            {
               // Created on first access, so entries can be added without any setup.
               m_stateMap = new Dictionary<string, Content>( 5 );
            }
            return m_stateMap;
         }
      }

      protected Content m_stateContent;
      public Content StateContent
      {
         get { return m_stateContent; }
      }

      protected string m_state = string.Empty;
      public string State
      {
         get { return m_state; }
         set
         {
            m_state = value ?? string.Empty;
            // TryGetValue sets m_stateContent to null for a missing key. For example, State =
            // "Connected" shows the Content stored under that key, while an unregistered name
            // blanks the label.
            StateMap.TryGetValue( m_state, out m_stateContent );
            UpdateContent();
         }
      }

      /// <summary>
      /// In this class these properties only store values; nothing here reads them for display.
      /// </summary>
      public virtual int ImageIndex { get; set; }
      public virtual string ImageKey
      {
         get;
         set;
      }

      public virtual Dictionary<string, Image> ImageMap
      {
         get;
         set;
      }


      public StatusItem()
      {
         ForeColor = Color.Black;
         BackColor = Konstanten.colorBackPanel;
         Font = SystemFonts.DefaultFont;

         TextImageRelation = TextImageRelation.ImageBeforeText;
         ImageScaling = ToolStripItemImageScaling.None;
         ImageAlign = ContentAlignment.MiddleLeft;
         Margin = new Padding( 3, 6, 3, 3 );
         Padding = Padding.Empty;

         // With AutoSize on, the strip sizes the label from GetPreferredSize, which is where
         // MinWidth takes effect.
         AutoSize = true;
         AutoToolTip = false;

         Image = null;
         Text = string.Empty;
         ToolTipText = string.Empty;
      }

      public override Size GetPreferredSize( Size constrainingSize )
      {
         Size size = base.GetPreferredSize( constrainingSize );
         // Only the width is raised: a base size of 40x22 with MinWidth 80 becomes 80x22, and
         // MinWidth 0 leaves the size unchanged.
         if( size.Width < m_minWidth )
         {
            size.Width = m_minWidth;
         }
         return size;
      }

      protected void UpdateContent()
      {
         if( m_stateContent == null )
         {
            // base.Text calls the inherited implementation non-virtually, so an override such as
            // MsgStatusItem's, which would clear the image, is skipped.
            base.Text = string.Empty;
            ToolTipText = string.Empty;
            base.Image = null;
         }
         else
         {
            base.Text = m_stateContent.Text ?? string.Empty;
            ToolTipText = m_stateContent.ToolTipText ?? string.Empty;
            base.Image = m_stateContent.Image;
         }
      }
   }
}
