/*
 * Describes points that carry a position, a mileage, a corner angle and sets of task points, and
 * stores a collection of them as a text file with one '^'-separated line per point.
 * PowerFramePoint draws itself through a ScreenPointConvertor, writes itself with ToString in the
 * version 2 field layout, and reads a line back with TryParse in either the version 1 or the
 * version 2 layout. PowerFramePointCollection writes a header line holding the file ID and
 * version, then one line per point whose flag is false. LoadFile reads the version number from
 * that header and passes it to TryParse for every following line.
 */
using System;
using QUADATIA.Data;
using System.IO;
using System.Text.RegularExpressions;

namespace ElviTor
{
    public class PowerFramePoint
    {
        /// <summary>
        /// The same separator appears twice, as a char for Split and as a string for concatenation;
        /// the two must stay equal or written lines will not parse back.
        /// </summary>
        public static readonly char SplitChar = '^';
        public static readonly string SplitText = "^";
        /// <summary>
        /// Stored as its integer value in field 12 of a line, so existing members must keep their
        /// numbers for saved files to read back the same.
        /// </summary>
        public enum PowerFrameTowType {  square = 0, rectangle = 1,free = 2 };
     
        /// <summary>
        /// Written verbatim as field 1; a '^' inside the name would add a field and shift every
        /// later index by one.
        /// </summary>
        public string Name = "";
        public double x;
        public double y;
        public double h;
        public double Mileage;

        /// <summary>
        /// Corner angle in radians; CornerA reads and writes the same value in degrees. ToString
        /// does not write it and CopyTo does not copy it, so it does not survive a save and load.
        /// </summary>
        private double m_cornerR;
        private int m_selectedPointIndex = 0;
        private bool m_isTaskPointValid;
        /// <summary>
        /// Not written by ToString, so it is lost on save and load; CopyTo is the only method here
        /// that carries it.
        /// </summary>
        public bool IsSeparatePt;
        public bool IsTow
        {
            get { return m_isTow; }
            set { m_isTow = value; }
        }

        public double CornerR
        {
            get
            {
                return m_cornerR;
            }
            set
            {
                m_cornerR = value;
            }
        }

        /// <summary>
        /// Degree view of m_cornerR: setting 90 stores π/2 ≈ 1.5708, and reading it back gives 90
        /// again, up to floating-point rounding.
        /// </summary>
        public double CornerA
        {
            get
            {
                return m_cornerR * 180d / System.Math.PI;
            }
            set
            {
                m_cornerR = value * System.Math.PI / 180d;
            }
        }      
        
        public PowerFrameTowType TowType;
        /// <summary>
        /// A nonzero value turns on drawing of the eight extra points; version 1 lines leave it at
        /// 0.
        /// </summary>
        public double AngleForSplit;
        /// <summary>
        /// The setter replaces the whole array, while TryParse, ToString and CopyTo index elements
        /// 0 to 3 directly, so any array assigned here needs at least four elements.
        /// </summary>
        public double[] Length
        {
            get
            {
                return m_Length;
            }
            set
            {
                m_Length = value;
            }
        }
        public double LeftWidth;
        public double RightWidth;
        public double RadianOfPole;
        public double RadianOfGround;
        public double PoleHeight;

        /// <summary>
        /// The field initialisers allocate every array, so a new point already has four task
        /// points, eight extra points, four lengths and two side poles; the fixed sizes match the
        /// indices used in Draw, ToString, TryParse and CopyTo.
        /// </summary>
        public XYH[] TaskPoints = new XYH[4];
        public XYH[] AddTaskPoints = new XYH[8];

        private double[] m_Length = new double[4];       

        /// <summary>
        /// Read by Draw only in the non-tow layout, where the two side poles are joined by a line.
        /// </summary>
        public XYH[] SidePole = new XYH[2];

        public int SelectedPointIndex
        {
            get
            {
                return m_selectedPointIndex;
            }
            set
            {
                m_selectedPointIndex = value;
            }
        }

        /// <summary>
        /// True whenever a nonzero corner angle has been set through either CornerR or CornerA.
        /// </summary>
        public bool IsJ
        {
            get
            {
                return (m_cornerR != 0);
            }
        }

        public bool IsTaskPointValid
        {
            get
            {
                return m_isTaskPointValid;
            }
            set
            {
                m_isTaskPointValid = value;
            }
        }

        /// <summary>
        /// Defaults to true, so a new point is written as "塔" until this is changed; TryParse
        /// always overwrites it from field 0.
        /// </summary>
        private bool m_isTow = true;
        /// <summary>
        /// SaveFile skips points where this is true. ToString does not write it and CopyTo does not
        /// copy it, so a loaded point always starts with false.
        /// </summary>
        public bool flag = false;

        public PowerFramePoint()
        { }


        /// <summary>
        /// Draws the point's marker and name in black, then, only when task points are valid, draws
        /// the task geometry in red using the same pen. Each marker is a 4×4 rectangle centred on
        /// the screen position from ToClientPoint, drawn from (cx-2, cy-2).
        /// </summary>
        public void Draw(System.Drawing.Graphics g, QUADATIA.Data.ScreenPointConvertor convertor,
            double minx, double miny, double maxx, double maxy, System.Drawing.Pen blackPen, System.Drawing.Brush blackBrush, System.Drawing.Font font)
        {
            // Only InvalidCastException and InvalidOperationException are swallowed, ending the
            // drawing at the point where they occur; any other exception reaches the caller.
            try
            {
                int cx = 0, cy = 0, ax = 0, ay = 0;

                blackPen.Color = System.Drawing.Color.Black;
                convertor.ToClientPoint(x, y, ref cx, ref cy);
                g.DrawRectangle(blackPen, cx - 2, cy - 2, 4, 4);
                g.DrawString(Name, font, blackBrush, cx, cy);

                // Points without valid task points stop here, with the pen still black.
                if (!IsTaskPointValid) return;

                blackPen.Color = System.Drawing.Color.Red;

                int px = 0, py = 0;

                // Non-tow layout: the two side poles are joined by a line. Task points 0 and 1 are
                // tied to SidePole[1] (px, py), and task points 2 and 3 are tied to SidePole[0]
                // (ax, ay).
                if (!IsTow)
                {
                    #region 画任务点
                    convertor.ToClientPoint(this.SidePole[0].x, this.SidePole[0].y, ref ax, ref ay);
                    convertor.ToClientPoint(this.SidePole[1].x, this.SidePole[1].y, ref px, ref py);
                    g.DrawString("塔侧E", font, blackBrush, ax, ay);
                    g.DrawString("塔侧W", font, blackBrush, px, py);
                    g.DrawLine(blackPen, ax, ay, px, py);

                    convertor.ToClientPoint(TaskPoints[0].x, TaskPoints[0].y, ref cx, ref cy);
                    g.DrawRectangle(blackPen, cx - 2, cy - 2, 4, 4);
                    g.DrawString("下", font, blackBrush, cx, cy);
                    g.DrawLine(blackPen, cx, cy, px, py);

                    convertor.ToClientPoint(TaskPoints[1].x, TaskPoints[1].y, ref cx, ref cy);
                    g.DrawRectangle(blackPen, cx - 2, cy - 2, 4, 4);
                    g.DrawString("上", font, blackBrush, cx, cy);
                    g.DrawLine(blackPen, cx, cy, px, py);

                    convertor.ToClientPoint(TaskPoints[2].x, TaskPoints[2].y, ref cx, ref cy);
                    g.DrawRectangle(blackPen, cx - 2, cy - 2, 4, 4);
                    g.DrawString("左", font, blackBrush, cx, cy);
                    g.DrawLine(blackPen, cx, cy, ax, ay);

                    convertor.ToClientPoint(TaskPoints[3].x, TaskPoints[3].y, ref cx, ref cy);
                    g.DrawRectangle(blackPen, cx - 2, cy - 2, 4, 4);
                    g.DrawString("右", font, blackBrush, cx, cy);
                    g.DrawLine(blackPen, cx, cy, ax, ay);
                    #endregion
                }
                else
                {
                    // Both checks hold on every path that reaches this point, because of the early
                    // return above and the enclosing else. In this layout every line runs to the
                    // point's own position.
                    if (IsTow == true)
                    {
                        if (IsTaskPointValid)
                        {
                            #region 画任务点
                            // ax and ay now hold the point's own screen position, which is the hub
                            // for all lines drawn below.
                            convertor.ToClientPoint(x, y, ref ax, ref ay);
                            convertor.ToClientPoint(TaskPoints[0].x, TaskPoints[0].y, ref cx, ref cy);
                            g.DrawRectangle(blackPen, cx - 2, cy - 2, 4, 4);
                            g.DrawString("塔侧1", font, blackBrush, cx, cy);
                            g.DrawLine(blackPen, cx, cy, ax, ay);

                            convertor.ToClientPoint(TaskPoints[1].x, TaskPoints[1].y, ref cx, ref cy);
                            g.DrawRectangle(blackPen, cx - 2, cy - 2, 4, 4);
                            g.DrawString("塔侧2", font, blackBrush, cx, cy);
                            g.DrawLine(blackPen, cx, cy, ax, ay);

                            convertor.ToClientPoint(TaskPoints[2].x, TaskPoints[2].y, ref cx, ref cy);
                            g.DrawRectangle(blackPen, cx - 2, cy - 2, 4, 4);
                            g.DrawString("线路侧1", font, blackBrush, cx, cy);
                            g.DrawLine(blackPen, cx, cy, ax, ay);
                            convertor.ToClientPoint(TaskPoints[3].x, TaskPoints[3].y, ref cx, ref cy);
                            g.DrawRectangle(blackPen, cx - 2, cy - 2, 4, 4);
                            g.DrawString("线路侧2", font, blackBrush, cx, cy);
                            g.DrawLine(blackPen, cx, cy, ax, ay);
                            // AddTaskPoints are filled from a file only by version 2 lines.
                            if (AngleForSplit != 0)
                            {
                                convertor.ToClientPoint(AddTaskPoints[0].x, AddTaskPoints[0].y, ref cx, ref cy);
                                g.DrawRectangle(blackPen, cx - 2, cy - 2, 4, 4);
                                g.DrawString("塔侧E1", font, blackBrush, cx, cy);
                                g.DrawLine(blackPen, cx, cy, ax, ay);

                                convertor.ToClientPoint(AddTaskPoints[1].x, AddTaskPoints[1].y, ref cx, ref cy);
                                g.DrawRectangle(blackPen, cx - 2, cy - 2, 4, 4);
                                g.DrawString("塔侧E2", font, blackBrush, cx, cy);
                                g.DrawLine(blackPen, cx, cy, ax, ay);

                                convertor.ToClientPoint(AddTaskPoints[2].x, AddTaskPoints[2].y, ref cx, ref cy);
                                g.DrawRectangle(blackPen, cx - 2, cy - 2, 4, 4);
                                g.DrawString("塔侧W1", font, blackBrush, cx, cy);
                                g.DrawLine(blackPen, cx, cy, ax, ay);
                                convertor.ToClientPoint(AddTaskPoints[3].x, AddTaskPoints[3].y, ref cx, ref cy);
                                g.DrawRectangle(blackPen, cx - 2, cy - 2, 4, 4);
                                g.DrawString("塔侧W2", font, blackBrush, cx, cy);
                                g.DrawLine(blackPen, cx, cy, ax, ay);
                                convertor.ToClientPoint(AddTaskPoints[4].x, AddTaskPoints[4].y, ref cx, ref cy);
                                g.DrawRectangle(blackPen, cx - 2, cy - 2, 4, 4);
                                g.DrawString("S1", font, blackBrush, cx, cy);
                                g.DrawLine(blackPen, cx, cy, ax, ay);
                                convertor.ToClientPoint(AddTaskPoints[5].x, AddTaskPoints[5].y, ref cx, ref cy);
                                g.DrawRectangle(blackPen, cx - 2, cy - 2, 4, 4);
                                g.DrawString("S2", font, blackBrush, cx, cy);
                                g.DrawLine(blackPen, cx, cy, ax, ay);
                                convertor.ToClientPoint(AddTaskPoints[6].x, AddTaskPoints[6].y, ref cx, ref cy);
                                g.DrawRectangle(blackPen, cx - 2, cy - 2, 4, 4);
                                g.DrawString("X1", font, blackBrush, cx, cy);
                                g.DrawLine(blackPen, cx, cy, ax, ay);
                                convertor.ToClientPoint(AddTaskPoints[7].x, AddTaskPoints[7].y, ref cx, ref cy);
                                g.DrawRectangle(blackPen, cx - 2, cy - 2, 4, 4);
                                g.DrawString("X2", font, blackBrush, cx, cy);
                                g.DrawLine(blackPen, cx, cy, ax, ay);
                            }                            
                            #endregion
                        }
                    }
                }                

                // Sets the pen back to black, so after a normal return the caller's pen is black
                // again.
                blackPen.Color = System.Drawing.Color.Black;	                
            }
            catch (System.InvalidCastException)
            { }
            catch (System.InvalidOperationException)
            { }
        }

        /// <summary>
        /// Writes the version 2 layout: 61 '^'-separated fields. Field 0 is "塔" or "线" from IsTow,
        /// 1 Name, 2–4 x y h, 5 "1" or "0" for IsTaskPointValid, 6 SelectedPointIndex, 7 Mileage,
        /// 8–11 Length, 12 TowType as an int, 13 AngleForSplit, 14 RadianOfGround, 15 RadianOfPole,
        /// 16 LeftWidth, 17 RightWidth, 18 PoleHeight, 19–24 the side poles, 25–36 the task points
        /// and 37–60 the extra points, each as x, y, h. TryParse case 2 must follow the same order.
        /// </summary>
        public override string ToString()
        {
            // Numbers use the current culture's default formatting, as does double.Parse in
            // TryParse, so a file reads back correctly only under the same number format it was
            // written with.
            return (IsTow?  "塔":"线")
                + SplitChar + Name + SplitText + x.ToString() + SplitText + y.ToString() + SplitText + h.ToString() + SplitText
                + (IsTaskPointValid?  "1": "0") + SplitText + SelectedPointIndex.ToString() + SplitText + Mileage.ToString()
                + SplitText + Length[0].ToString() + SplitText + Length[1].ToString() + SplitText + Length[2].ToString()
                + SplitText + Length[3].ToString() + SplitText + ((int)TowType).ToString() + SplitText + this.AngleForSplit.ToString()
                + SplitText + this.RadianOfGround.ToString() + SplitText + this.RadianOfPole.ToString()
                + SplitText + this.LeftWidth.ToString() + SplitText + this.RightWidth.ToString()
                + SplitText + this.PoleHeight.ToString() + SplitText
                + this.SidePole[0].x.ToString() + SplitText + this.SidePole[0].y.ToString() + SplitText + this.SidePole[0].h.ToString() + SplitText
                + this.SidePole[1].x.ToString() + SplitText + this.SidePole[1].y.ToString() + SplitText + this.SidePole[1].h.ToString() + SplitText
                + this.TaskPoints[0].x.ToString() + SplitText + this.TaskPoints[0].y.ToString() + SplitText + this.TaskPoints[0].h.ToString() + SplitText
                + this.TaskPoints[1].x.ToString() + SplitText + this.TaskPoints[1].y.ToString() + SplitText + this.TaskPoints[1].h.ToString() + SplitText
                + this.TaskPoints[2].x.ToString() + SplitText + this.TaskPoints[2].y.ToString() + SplitText + this.TaskPoints[2].h.ToString() + SplitText
                + this.TaskPoints[3].x.ToString() + SplitText + this.TaskPoints[3].y.ToString() + SplitText + this.TaskPoints[3].h.ToString()+ SplitText
                + this.AddTaskPoints[0].x.ToString() + SplitText + this.AddTaskPoints[0].y.ToString() + SplitText + this.AddTaskPoints[0].h.ToString() + SplitText
                + this.AddTaskPoints[1].x.ToString() + SplitText + this.AddTaskPoints[1].y.ToString() + SplitText + this.AddTaskPoints[1].h.ToString() + SplitText
                + this.AddTaskPoints[2].x.ToString() + SplitText + this.AddTaskPoints[2].y.ToString() + SplitText + this.AddTaskPoints[2].h.ToString() + SplitText
                + this.AddTaskPoints[3].x.ToString() + SplitText + this.AddTaskPoints[3].y.ToString() + SplitText + this.AddTaskPoints[3].h.ToString() + SplitText
                + this.AddTaskPoints[4].x.ToString() + SplitText + this.AddTaskPoints[4].y.ToString() + SplitText + this.AddTaskPoints[4].h.ToString() + SplitText
                + this.AddTaskPoints[5].x.ToString() + SplitText + this.AddTaskPoints[5].y.ToString() + SplitText + this.AddTaskPoints[5].h.ToString() + SplitText
                + this.AddTaskPoints[6].x.ToString() + SplitText + this.AddTaskPoints[6].y.ToString() + SplitText + this.AddTaskPoints[6].h.ToString() + SplitText
                + this.AddTaskPoints[7].x.ToString() + SplitText + this.AddTaskPoints[7].y.ToString() + SplitText + this.AddTaskPoints[7].h.ToString();
        }
        /// <summary>
        /// Splits the line on '^' and assigns fields by fixed index for the given layout version.
        /// It returns true on every path: a short or non-numeric line throws
        /// IndexOutOfRangeException or FormatException instead, and an unknown version gives a
        /// default point that is still returned as parsed.
        /// </summary>
        public static bool TryParse(int version, string line, out PowerFramePoint pt )
        {
            pt = new PowerFramePoint();
            string[] items = line.Split(SplitChar);
            switch (version)
            {
                // The version 1 layout has 36 fields and no AngleForSplit, so from index 13 on
                // each field sits one place earlier than in version 2. For example, items[13] is
                // RadianOfGround here but AngleForSplit in version 2. AngleForSplit and
                // AddTaskPoints keep their defaults.
                case 1:
                    {
                        // Only the exact text "塔" sets IsTow; any other text clears it.
                        pt.IsTow = items[0] == "塔";
                        pt.Name = items[1];
                        pt.x = double.Parse(items[2]);
                        pt.y = double.Parse(items[3]);
                        pt.h = double.Parse(items[4]);
                        // Any text other than "1" marks the task points as invalid.
                        pt.IsTaskPointValid = items[5] == "1";
                        pt.SelectedPointIndex = (int)int.Parse(items[6]);
                        pt.Mileage = double.Parse(items[7]);
                        pt.Length[0] = double.Parse(items[8]);
                        pt.Length[1] = double.Parse(items[9]);
                        pt.Length[2] = double.Parse(items[10]);
                        pt.Length[3] = double.Parse(items[11]);
                        // The cast accepts any integer, so a number outside 0 to 2 becomes an
                        // unnamed TowType value rather than an error.
                        pt.TowType = (PowerFramePoint.PowerFrameTowType)int.Parse(items[12]);
                        pt.RadianOfGround = double.Parse(items[13]);
                        pt.RadianOfPole = double.Parse(items[14]);
                        pt.LeftWidth = double.Parse(items[15]);
                        pt.RightWidth = double.Parse(items[16]);
                        pt.PoleHeight = double.Parse(items[17]);
                        pt.SidePole[0].x = double.Parse(items[18]);
                        pt.SidePole[0].y = double.Parse(items[19]);
                        pt.SidePole[0].h = double.Parse(items[20]);
                        pt.SidePole[1].x = double.Parse(items[21]);
                        pt.SidePole[1].y = double.Parse(items[22]);
                        pt.SidePole[1].h = double.Parse(items[23]);
                        pt.TaskPoints[0].x = double.Parse(items[24]);
                        pt.TaskPoints[0].y = double.Parse(items[25]);
                        pt.TaskPoints[0].h = double.Parse(items[26]);
                        pt.TaskPoints[1].x = double.Parse(items[27]);
                        pt.TaskPoints[1].y = double.Parse(items[28]);
                        pt.TaskPoints[1].h = double.Parse(items[29]);
                        pt.TaskPoints[2].x = double.Parse(items[30]);
                        pt.TaskPoints[2].y = double.Parse(items[31]);
                        pt.TaskPoints[2].h = double.Parse(items[32]);
                        pt.TaskPoints[3].x = double.Parse(items[33]);
                        pt.TaskPoints[3].y = double.Parse(items[34]);
                        pt.TaskPoints[3].h = double.Parse(items[35]);                        
                        break;
                    }
                // The layout ToString writes, with items[0] to items[60].
                case 2:
                    {
                        pt.IsTow = items[0] == "塔";
                        pt.Name = items[1];
                        pt.x = double.Parse(items[2]);
                        pt.y = double.Parse(items[3]);
                        pt.h = double.Parse(items[4]);
                        pt.IsTaskPointValid = items[5] == "1";
                        pt.SelectedPointIndex = (int)int.Parse(items[6]);
                        pt.Mileage = double.Parse(items[7]);
                        pt.Length[0] = double.Parse(items[8]);
                        pt.Length[1] = double.Parse(items[9]);
                        pt.Length[2] = double.Parse(items[10]);
                        pt.Length[3] = double.Parse(items[11]);
                        pt.TowType = (PowerFramePoint.PowerFrameTowType)int.Parse(items[12]);
                        pt.AngleForSplit = double.Parse(items[13]);
                        pt.RadianOfGround = double.Parse(items[14]);
                        pt.RadianOfPole = double.Parse(items[15]);
                        pt.LeftWidth = double.Parse(items[16]);
                        pt.RightWidth = double.Parse(items[17]);
                        pt.PoleHeight = double.Parse(items[18]);
                        pt.SidePole[0].x = double.Parse(items[19]);
                        pt.SidePole[0].y = double.Parse(items[20]);
                        pt.SidePole[0].h = double.Parse(items[21]);
                        pt.SidePole[1].x = double.Parse(items[22]);
                        pt.SidePole[1].y = double.Parse(items[23]);
                        pt.SidePole[1].h = double.Parse(items[24]);
                        pt.TaskPoints[0].x = double.Parse(items[25]);
                        pt.TaskPoints[0].y = double.Parse(items[26]);
                        pt.TaskPoints[0].h = double.Parse(items[27]);
                        pt.TaskPoints[1].x = double.Parse(items[28]);
                        pt.TaskPoints[1].y = double.Parse(items[29]);
                        pt.TaskPoints[1].h = double.Parse(items[30]);
                        pt.TaskPoints[2].x = double.Parse(items[31]);
                        pt.TaskPoints[2].y = double.Parse(items[32]);
                        pt.TaskPoints[2].h = double.Parse(items[33]);
                        pt.TaskPoints[3].x = double.Parse(items[34]);
                        pt.TaskPoints[3].y = double.Parse(items[35]);
                        pt.TaskPoints[3].h = double.Parse(items[36]);
                        pt.AddTaskPoints[0].x = double.Parse(items[37]);
                        pt.AddTaskPoints[0].y = double.Parse(items[38]);
                        pt.AddTaskPoints[0].h = double.Parse(items[39]);
                        pt.AddTaskPoints[1].x = double.Parse(items[40]);
                        pt.AddTaskPoints[1].y = double.Parse(items[41]);
                        pt.AddTaskPoints[1].h = double.Parse(items[42]);
                        pt.AddTaskPoints[2].x = double.Parse(items[43]);
                        pt.AddTaskPoints[2].y = double.Parse(items[44]);
                        pt.AddTaskPoints[2].h = double.Parse(items[45]);
                        pt.AddTaskPoints[3].x = double.Parse(items[46]);
                        pt.AddTaskPoints[3].y = double.Parse(items[47]);
                        pt.AddTaskPoints[3].h = double.Parse(items[48]);
                        pt.AddTaskPoints[4].x = double.Parse(items[49]);
                        pt.AddTaskPoints[4].y = double.Parse(items[50]);
                        pt.AddTaskPoints[4].h = double.Parse(items[51]);
                        pt.AddTaskPoints[5].x = double.Parse(items[52]);
                        pt.AddTaskPoints[5].y = double.Parse(items[53]);
                        pt.AddTaskPoints[5].h = double.Parse(items[54]);
                        pt.AddTaskPoints[6].x = double.Parse(items[55]);
                        pt.AddTaskPoints[6].y = double.Parse(items[56]);
                        pt.AddTaskPoints[6].h = double.Parse(items[57]);
                        pt.AddTaskPoints[7].x = double.Parse(items[58]);
                        pt.AddTaskPoints[7].y = double.Parse(items[59]);
                        pt.AddTaskPoints[7].h = double.Parse(items[60]);
                        break;
                    }
            }


            return true;
        }

        /// <summary>
        /// Assigns this point's values onto an existing point, writing Length element by element
        /// into the target's own array rather than replacing it. It carries every field that
        /// ToString writes plus IsSeparatePt; the target's CornerR and flag stay as they were.
        /// </summary>
        public void CopyTo(PowerFramePoint pt)
        {
            pt.IsTow = IsTow;            
            pt.Name = Name;
            pt.x = x;
            pt.y = y;
            pt.h = h;
            pt.Mileage = Mileage;         
            pt.IsTaskPointValid = IsTaskPointValid;
            pt.SelectedPointIndex = SelectedPointIndex;
            pt.Length[0] = Length[0];
            pt.Length[1] = Length[1];
            pt.Length[2] = Length[2];
            pt.Length[3] = Length[3];
            pt.TowType = TowType;
            pt.LeftWidth = LeftWidth;
            pt.RightWidth = RightWidth;           
            pt.RadianOfGround = RadianOfGround;
            pt.RadianOfPole = RadianOfPole;
            pt.PoleHeight = PoleHeight;
            pt.SidePole[0] = SidePole[0];
            pt.SidePole[1] = SidePole[1];
            pt.TaskPoints[0] = TaskPoints[0];
            pt.TaskPoints[1] = TaskPoints[1];
            pt.TaskPoints[2] = TaskPoints[2];
            pt.TaskPoints[3] = TaskPoints[3];
            pt.AngleForSplit = AngleForSplit;
            pt.AddTaskPoints[0] = AddTaskPoints[0];
            pt.AddTaskPoints[1] = AddTaskPoints[1];
            pt.AddTaskPoints[2] = AddTaskPoints[2];
            pt.AddTaskPoints[3] = AddTaskPoints[3];
            pt.AddTaskPoints[4] = AddTaskPoints[4];
            pt.AddTaskPoints[5] = AddTaskPoints[5];
            pt.AddTaskPoints[6] = AddTaskPoints[6];
            pt.AddTaskPoints[7] = AddTaskPoints[7];
            pt.IsSeparatePt = IsSeparatePt;
        }
    }

    /// <summary>
    /// File-backed list of points; fileIDString, version, FileName and FileFullPath are inherited
    /// from DataCollection.
    /// </summary>
    public class PowerFramePointCollection : DataCollection<PowerFramePoint>
    {
     
        /// <summary>
        /// Sets version to 2, so the header that SaveFile writes announces the layout that ToString
        /// produces.
        /// </summary>
        public PowerFramePointCollection()
            : base("P", 1)
        { version = 2; }
        /// <summary>
        /// Evaluates to "Power.ptf"; LoadFile switches FileName to it when the current file is
        /// missing.
        /// </summary>
        public override string DefaultFileName
        {
            get 
            {
                return "Power" + "." + ExtName;
            }
        }
        public override string ExtName
        {
          get { return "ptf"; }
        }

        /// <summary>
        /// Overwrites the file with a header made of fileIDString, a space, the version and a
        /// trailing space, followed by the point lines. The trailing space is part of the format,
        /// because LoadFile's pattern requires whitespace after the version digits.
        /// </summary>
        public override bool SaveFile()
        {
            StreamWriter sw = File.CreateText(base.FileFullPath);
            sw.WriteLine(fileIDString + " " + version.ToString() + " ");
            foreach (PowerFramePoint pt in this)
            {//此处增加判断不存储空杆塔
                // Points with flag set are left out of the file but stay in the collection.
                if(pt.flag == false)sw.WriteLine(pt.ToString());         
            }
            sw.Close();
            return true;
        }

        /// <summary>
        /// Returns false and leaves the items untouched when the file is missing, empty or has no
        /// readable version in its header; otherwise it replaces the contents with the parsed lines
        /// and returns true.
        /// </summary>
        public override bool LoadFile()
        {
            // After FileName is switched to the default name, the current contents are saved, so a
            // later load finds a header; this call still returns false.
            if (!File.Exists(FileFullPath))
            {
                FileName = DefaultFileName;
                SaveFile();
                return false;
            }
            StreamReader sr = File.OpenText(FileFullPath);
            if (sr.Peek() == -1) { sr.Close(); return false; }
            string line = sr.ReadLine();
            // Captures the digits that follow fileIDString plus one whitespace character and are
            // themselves followed by whitespace. With a header written as fileIDString + " 2 ",
            // m.Value is "2". fileIDString is inserted into the pattern unescaped, so any regex
            // metacharacters in it change what matches.
            Match m = Regex.Match(line, @"(?<=" + fileIDString + @"\s)\d+(?=\s)");
            // This local hides the version field: it only picks the parse layout, and the field
            // stays 2. Saving after loading a version 1 file therefore writes the version 2
            // layout, with AngleForSplit and the extra points at their defaults.
            int version = 0;
            if (m.Success)
            {
                version = int.Parse(m.Value);
            }
            else
            {
                sr.Close();
                return false;
            }
            // Clearing only after a valid header keeps the old contents when the header is
            // rejected.
            Clear();
            while (sr.Peek() != -1)
            {
                line = sr.ReadLine();
                PowerFramePoint pt;
                // TryParse never returns false, so every line is added. A line it cannot read,
                // including a blank line that splits into a single item, throws out of LoadFile
                // with the points read so far already in the collection.
                if (PowerFramePoint.TryParse(version, line, out pt))
                    this.Add(pt);
            }
            sr.Close();
            return true;
        }

        /// <summary>
        /// Appends one serialized line to the file without adding p to this collection and without
        /// checking flag. No header is written here, so the file should already have one from
        /// SaveFile.
        /// </summary>
        public override bool AppendFile(PowerFramePoint p)
        {
            StreamWriter sw = System.IO.File.AppendText(FileFullPath);
            sw.WriteLine(p.ToString());
            sw.Close();
            return true;
        }

        public override bool ImportCsvFile(string filePath)
        {
            return true;
        }

        public override bool ExportCsvFile(string filePath)
        {
            return true;
        }
    }
}
