/*
 * Status-bar label that fills the remaining strip width and shows a message with an optional icon.
 * SetText picks the icon by the name of an eMessageIcon value, so ImageMap must hold images under
 * keys such as "Warning" or "Error". Setting Text alone clears the icon.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace Ixmerix.UIControlLibrary
{
   public class MsgStatusItem : StatusItem
   {
      public string m_imageKey = string.Empty;


      protected Dictionary<string, Image> m_imageMap;

      public override Dictionary<string, Image> ImageMap
      {
         get
         {
            if( m_imageMap == null )
            {
               m_imageMap = new Dictionary<string, Image>( 3 );
            }
            return m_imageMap;
         }
      }

      public override string ImageKey
      {
         get { return m_imageKey; }
         set
         {
            // An unknown or empty key leaves image null, which removes any icon that is shown.
            m_imageKey = value ?? string.Empty;
            Image image = null;
            ImageMap.TryGetValue( m_imageKey, out image );
            base.Image = image;
         }
      }


      public enum eMessageIcon
      {
         None,
         Information,
         Warning,
         Error,
      }

      public MsgStatusItem()
      {
         DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
         Spring = true;
         Dock = DockStyle.Fill;
         TextAlign = ContentAlignment.MiddleLeft;
      }

      public override string Text
      {
         set
         {
            base.Text = value;
            Image = null;
            ImageKey = string.Empty;
         }
      }

      #region Methoden
      /// <summary>Setzt den anzuzeigenden Text und das Bild</summary>
      public void SetText( eMessageIcon imageKey, string text )
      {
         // base.Text skips the Text override here, so the icon is not cleared before the new key
         // sets it.
         base.Text = text;
         ImageKey = imageKey.ToString();
      }
      #endregion Methoden
   }
}
