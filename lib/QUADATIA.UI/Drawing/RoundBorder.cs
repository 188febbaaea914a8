/*
 * Draws one-pixel borders on a control with trimmed corners that look rounded. Once the host has a
 * parent, both overloads draw the outline first and then repaint the pixels at each corner in the
 * parent's back colour, so the order of these two passes matters. A host with no parent gets a
 * plain rectangle instead. The second overload draws a bevel whose light and dark sides swap when
 * DrawDown is true.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace QUADATIA.UI.Drawing
{
    /// <summary>
    /// 控件的边框。
    /// </summary>
    [Serializable]
    public class RoundBorder
    {
        /// <summary>
        /// Plain outline in one colour; the short lines add the pixel diagonally inside each corner
        /// so the rounded edge stays unbroken.
        /// </summary>
        public static void DrawBorder(Graphics g, Control host, Color borderColor)
        {
            Pen pen = new Pen(borderColor);
            // Without a parent there is no background colour to erase the corners with, so only
            // the rectangle is drawn.
            if (host.Parent == null)
            {
                g.DrawRectangle(pen, 0, 0, host.Width - 1, host.Height - 1);
                pen.Dispose();
                return;
            }
            g.DrawRectangle(pen, 0, 0, host.Width - 1, host.Height - 1);
            g.DrawLine(pen, 0, 1, 1, 1);
            g.DrawLine(pen, host.Width - 2, 1, host.Width - 1, 1);
            g.DrawLine(pen, 0, host.Height - 2, 1, host.Height - 2);
            g.DrawLine(pen, host.Width - 2, host.Height - 2, host.Width - 1, host.Height - 2);

            // Paints each corner pixel and its two neighbours along the edges in the parent's back
            // colour, cutting the corners off; it has to run after the outline to cover it.
            Pen backPen = new Pen(host.Parent.BackColor);
            g.DrawLine(backPen, 0, 0, 0, 1);
            g.DrawLine(backPen, 0, 0, 1, 0);
            g.DrawLine(backPen, host.Width - 1, 0, host.Width - 1, 1);
            g.DrawLine(backPen, host.Width - 1, 0, host.Width - 2, 0);
            g.DrawLine(backPen, 0, host.Height - 1, 0, host.Height - 2);
            g.DrawLine(backPen, 0, host.Height - 1, 1, host.Height - 1);
            g.DrawLine(backPen, host.Width - 2, host.Height - 1, host.Width - 1, host.Height - 1);
            g.DrawLine(backPen, host.Width - 1, host.Height - 2, host.Width - 1, host.Height - 1);
            backPen.Dispose();
            pen.Dispose();
        }
        /// <summary>
        /// 控件的边框。
        /// </summary>
        public static void DrawBorder(Graphics g, Control host, Color lightColor, Color darkColor, bool DrawDown)
        {
            // This pen is only drawn with when there is no parent, but it is disposed on both
            // paths.
            Pen blackPen = new Pen(Color.Black);
            if (host.Parent == null)
            {
                g.DrawRectangle(blackPen, 0, 0, host.Width - 1, host.Height - 1);
                blackPen.Dispose();
                return;
            }
            Pen lightPen = null;
            Pen darkPen = null;
            // The pressed state swaps the colours, so top and left get the dark colour and bottom
            // and right the light one, which looks sunken.
            if (DrawDown)
            {
                lightPen = new Pen(darkColor);
                darkPen = new Pen(lightColor);
            }
            else
            {
                lightPen = new Pen(lightColor);
                darkPen = new Pen(darkColor);
            }
            // Top and left edges use lightPen, bottom and right use darkPen, and the short lines
            // that follow fill the pixel inside each corner in the colour of its side.
            g.DrawLine(lightPen, 0, 0, host.Width - 1, 0);
            g.DrawLine(lightPen, 0, 0, 0, host.Height - 1);
            g.DrawLine(darkPen, 0, host.Height - 1, host.Width - 1, host.Height - 1);
            g.DrawLine(darkPen, host.Width - 1, 0, host.Width - 1, host.Height - 1);
            g.DrawLine(lightPen, 0, 1, 1, 1);
            g.DrawLine(lightPen, host.Width - 2, 1, host.Width - 1, 1);
            g.DrawLine(darkPen, 0, host.Height - 2, 1, host.Height - 2);
            g.DrawLine(darkPen, host.Width - 2, host.Height - 2, host.Width - 1, host.Height - 2);
            Pen backPen = new Pen(host.Parent.BackColor);
            g.DrawLine(backPen, 0, 0, 0, 1);
            g.DrawLine(backPen, 0, 0, 1, 0);
            g.DrawLine(backPen, host.Width - 1, 0, host.Width - 1, 1);
            g.DrawLine(backPen, host.Width - 1, 0, host.Width - 2, 0);
            g.DrawLine(backPen, 0, host.Height - 1, 0, host.Height - 2);
            g.DrawLine(backPen, 0, host.Height - 1, 1, host.Height - 1);
            g.DrawLine(backPen, host.Width - 2, host.Height - 1, host.Width - 1, host.Height - 1);
            g.DrawLine(backPen, host.Width - 1, host.Height - 2, host.Width - 1, host.Height - 1);
            backPen.Dispose();
            lightPen.Dispose();
            darkPen.Dispose();
            blackPen.Dispose();
        }
    }
}
