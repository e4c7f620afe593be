/*
 * Draws text without filling its background, so whatever lies beneath the control shows through.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Installer
{
  public class TransparentLabel : Control
  {
    public TransparentLabel()
    {
      TabStop = false;
    }

    protected override CreateParams CreateParams
    {
      get
      {
        CreateParams cp = base.CreateParams;
        // ORs a bit into the extended window style, which keeps the base class's existing style
        // bits.
        cp.ExStyle |= 0x20;

        return cp;
      }
    }

    /// <summary>
    /// Left empty on purpose, so no background is painted.
    /// </summary>
    protected override void OnPaintBackground(PaintEventArgs e)
    {
      //use this to gave transparent back ground 
    }

    protected override void OnPaint(PaintEventArgs e)
    {
      using (SolidBrush s_Brush = new SolidBrush(this.ForeColor))
      {
        // OnPaint Paint the text 
        e.Graphics.DrawString(this.Text, this.Font, s_Brush, -1, 0);
      }
    }
  }
  
}
