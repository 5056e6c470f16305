/*
 * Draws a red circle outline and clips the window to that circle, rotated about (110,110) by an
 * angle that grows 10 degrees on each paint; timer1_Tick repaints the form.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ShapedForm
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        private float rot;

        public Form1() =>
            InitializeComponent();

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        private static void Main() =>
            Application.Run(new Form1());

        protected override void OnPaint(PaintEventArgs e)
        {
            GraphicsPath path = new GraphicsPath();
            path.AddEllipse(20, 20, 110, 110);
            // Identity scale plus a one-pixel shift in x and y.
            Matrix myMatrix = new Matrix(1.0F, 0.0F, 0.0F, 1.0F, 1.0F, 1.0F);
            PointF point1 = new PointF(110.0F, 110.0F);
            myMatrix.RotateAt(rot, point1);
            path.Transform(myMatrix);
            e.Graphics.DrawPath(Pens.Red, path);
            // Advances the angle for the next paint only; this paint already used the old value.
            rot += 10.0F;
            Region oldRegion = this.Region;
            this.Region = new Region(path);
            // The form has switched to the new region, so the previous one is released.
            oldRegion?.Dispose();
            myMatrix.Dispose();
            path.Dispose();
        }

        void timer1_Tick(object sender, EventArgs e) =>
            Refresh();
    }
}
