/*
 * Integer-only numeric box that filters keys to digits, control characters and '-'. It turns typed
 * text into a clamped Value on every text change, or, when FireTextChangedEventImmediately is
 * false, only on leaving the control or pressing Enter.
 */
using System;
using System.Windows.Forms;

namespace Ixmerix.UIControlLibrary
{
   public class StrictNumericUpDown : NumericUpDownExt
   {
      public bool FireTextChangedEventImmediately { get; set; } = true;

      private bool _textChanged;


      public StrictNumericUpDown()
      {
         DecimalPlaces = 0;
         ThousandsSeparator = false;
         Hexadecimal = false;
      }


      protected override void OnKeyPress( KeyPressEventArgs e )
      {
         if( e.KeyChar.Equals( '\r' ) )
         {
            // Enter runs the leave logic so that deferred text is applied, and it is marked
            // handled so the key filter below skips it.
            OnLeave( null );
            e.Handled = true;
         }

         if( !(e.Handled || char.IsDigit( e.KeyChar ) || char.IsControl( e.KeyChar ) || (e.KeyChar == '-') ) )
         {
            e.Handled = true;
         }

         base.OnKeyPress( e );
      }

      protected override void OnTextBoxTextChanged( object source, EventArgs e )
      {
         if( FireTextChangedEventImmediately )
         {
            var myTextbox = source as TextBox;
            TextChangedHandler(myTextbox);
         }
         else
         {
            _textChanged = true;
         }

         base.OnTextBoxTextChanged( source, e );
      }

      protected override void OnLeave( EventArgs e )
      {
         if( !FireTextChangedEventImmediately && _textChanged )
         {
            foreach( var control in Controls )
            {
               var tb = control as TextBox;
               if( tb != null )
               {
                  TextChangedHandler( tb );
               }
            }
         }

         base.OnLeave( e );
      }


      private void TextChangedHandler(TextBox tb)
      {
         // The exact text "-0" is left as typed. Other text that does not parse, such as "" or a
         // lone "-", becomes 0 before clamping.
         if( tb != null && !tb.Text.Equals( "-0" ) )
         {
            decimal val;
            if( !decimal.TryParse( tb.Text, out val ) )
            {
               val = 0;
            }
            // Example with Minimum 0 and Maximum 100: "250" sets Value to 100, and the box is
            // rewritten to "100".
            if( val < Minimum )
            {
               Value = Minimum;
            }
            else if( val > Maximum )
            {
               Value = Maximum;
            }
            else
            {
               Value = val;
            }
            // Writing the text raises the text-changed handler again; on that pass the text
            // already matches Value, so the write is not repeated.
            if( !tb.Text.Equals( Value.ToString() ) )
            {
               tb.Text = Value.ToString();
            }
         }
      }
   }//class StrictNumericUpDown

}
