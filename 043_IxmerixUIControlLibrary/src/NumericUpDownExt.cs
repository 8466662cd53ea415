using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;


namespace Ixmerix.UIControlLibrary
{
   public class NumericUpDownExt : NumericUpDown
   {
      // Check's if mouse is clicked and drag will be needed 
      private bool _selectByMouse;

      /// <summary>
      /// erlaubt eine automatische Selektion der markierten Textabschnitts beim Eintritt
      /// </summary>
      public bool AutoSelect { get; set; }

      /// <summary>
      /// Forwards the inner TextBox's text changes, which would otherwise stay inside
      /// NumericUpDown.
      /// </summary>
      public event EventHandler TextBoxTextChanged;

      public override string Text
      {
         get
         {
            return base.Text;
         }
      }

      public string StringValue
      {
         get
         {
            return Value.ToString();
         }
      }
      

      public NumericUpDownExt()
      {
      }


      protected override void OnTextBoxTextChanged( object source, EventArgs e )
      {
         base.OnTextBoxTextChanged( source, e );
         if( TextBoxTextChanged != null )
         {
            TextBoxTextChanged( source, e );
         }
      }

      protected override void OnEnter( EventArgs e )
      {
         if( AutoSelect )
         {
            // Selects the whole text on entry when AutoSelect is set, once the entering message is
            // handled: under Mono a click's caret is placed after this, and selecting the control
            // again here (it is being selected) entered it again, endlessly.
            BeginInvoke( new MethodInvoker( () => Select( 0, Text.Length ) ) );
            if( MouseButtons == MouseButtons.Left )
            {
               // A mouse click that entered the control would immediately move the caret and undo
               // the selection; the flag makes OnMouseDown select again once.
               _selectByMouse = true;
            }
         }
         base.OnEnter( e );
      }

      protected override void OnMouseDown( MouseEventArgs e )
      {
         if( AutoSelect && _selectByMouse )
         {
            Select( 0, Text.Length );
            _selectByMouse = false;
         }
         base.OnMouseDown( e );
      }
   }

}
