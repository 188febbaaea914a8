/*
 * Keeps a polygon of named points as a data collection and caches its axis-aligned bounding box in
 * four fields. Each mutating override calls the base collection first and then updates the box,
 * either by widening it with the new point or by rescanning every point through GetBound.
 * DrawWorkArea uses the box to skip or clip the outline against the visible map area before
 * drawing it in red. Contains tests a coordinate with a point-in-polygon routine. SaveFile and
 * LoadFile use two flag lines followed by one comma-separated line per point, with
 * invariant-culture numbers.
 */
using System;
using System.Collections.Generic;
using QUADATIA.Data;
using System.Drawing;
using QUADATIA.QuadatiaMath;
using System.IO;
using System.Globalization;

namespace ElviTor
{
    public class WorkArea : DataCollection<WorkAreaPoint>
    {
        /// <summary>
        /// Gates drawing and BoundCheck, and is written as the first line of the saved file.
        /// </summary>
        public bool Visable;
        private bool _boundcheck;

        public WorkArea()
            : base(TextLib.workarea, 1)
        {
        }

        public bool BoundCheck
        {
            // Returns true only when the stored flag and Visable are both true; the setter stores
            // the raw flag, which SaveFile writes.
            get { return _boundcheck && Visable; }
            set { _boundcheck = value; }
        }
        public override string DefaultFileName
        {
            get
            {
                return TextLib.studyarea;
            }
        }
        public override string ExtName
        {
	        get
            {
                return TextLib.extstudyarea;
	        }
        }

        private double _xmax;
        private double _xmin;
        private double _ymax;
        private double _ymin;
        public double Xmax
        {
            get { return _xmax; }
        }
        public double Xmin
        {
            get { return _xmin; }
        }
        public double Ymax
        {
            get { return _ymax; }
        }
        public double Ymin
        {
            get { return _ymin; }
        }
        /// <summary>
        /// The setter only widens the box with the new point, using the same path as Add.
        /// </summary>
        public override WorkAreaPoint this[int index]
        {
            get
            {
                return base[index];
            }
            set
            {
                base[index] = value;
                GetBound(value);
            }
        }

        /// <summary>
        /// Builds a new list on each call, holding the points' coordinates in collection order, so
        /// changing the list never changes the collection.
        /// </summary>
        public List<XCoord> XList
        {
            get
            {
                List<XCoord> xlist = new List<XCoord>();
                foreach (WorkAreaPoint w in innerList)
                {
                    xlist.Add(w.Item);
                }
                return xlist;
            }
        }
        public void DrawWorkArea(Graphics g, ScreenPointConvertor convertor)
        {
            if (!Visable) return;
            double[] xs = new double[4];
            double[] ys = new double[4];
            // Converts the client area's four corners, one pixel outside each edge, to survey
            // coordinates. Sorting each array separately puts the minimum at index 0 and the
            // maximum at index 3, whatever the axis directions.
            convertor.ToSurveyPoint(-1, -1, ref xs[0], ref ys[0]);
            convertor.ToSurveyPoint((int)convertor.ParentWidth + 1, -1, ref xs[1], ref ys[1]);
            convertor.ToSurveyPoint(-1, (int)convertor.ParentHeight + 1, ref xs[2], ref ys[2]);
            convertor.ToSurveyPoint((int)convertor.ParentWidth + 1, (int)convertor.ParentHeight + 1, ref xs[3], ref ys[3]);
            Array.Sort(xs);
            Array.Sort(ys);
            EdgeBox viewBox = new EdgeBox(xs[0], ys[0], xs[3], ys[3]);

            List<XCoord> xlist = new List<XCoord>();
            xlist.AddRange(XList);
            // Repeats the first point so the loop also draws the closing edge.
            if (innerList.Count > 0) xlist.Add(xlist[0]);

            EdgeBox workbox = new EdgeBox(_xmin, _ymin, _xmax, _ymax);
            // Nothing is drawn when the work area's box fully contains the view box.
            if (workbox.IsContain(viewBox)) return;
            // The outline is clipped only on partial overlap; when the view box contains the whole
            // work box, every point is drawn unclipped.
            if (!viewBox.IsContain(workbox))
            {
                xlist = XCoord.CutPart(xlist, workbox, viewBox, ShapeType.Polygon);
            }
            Pen pen = new Pen(Color.Red);

            int sx = 0;
            int sy = 0;
            int ex = 0;
            int ey = 0;

            for (int i = 1; i < xlist.Count; i++)
            {
                // The start point's y goes into ey and the end point's y into sy, and DrawLine
                // pairs them to match, so each segment runs from point i-1 to point i.
                convertor.ToClientPoint(xlist[i - 1].X, xlist[i - 1].Y, ref sx, ref ey);
                convertor.ToClientPoint(xlist[i].X, xlist[i].Y, ref ex, ref sy);
                g.DrawLine(pen, sx, ey, ex, sy);
            }
            pen.Dispose();
        }

        public bool Contains(double x, double y)
        {
            // Any result other than -1 counts as inside.
            return XCoord.PtInPolygon(new XCoord(x, y), XList) != -1;
        }

        public override void Add(WorkAreaPoint item)
        {
            base.Add(item);
            GetBound(item);
        }

        public override void AddRange(IEnumerable<WorkAreaPoint> collection)
        {
            base.AddRange(collection);
            // A range can add many points, so the box is rebuilt from all of them.
            GetBound();
        }

        public override void Insert(int index, WorkAreaPoint item)
        {
            base.Insert(index, item);
            GetBound(item);
        }

        public override void Remove(WorkAreaPoint wp)
        {
            base.Remove(wp);
            // The box is rescanned only if the removed point lay on one of its edges. Removing
            // (2,2) from a box spanning x 0..5 and y 0..5 leaves it unchanged.
            if (wp.Item.X == _xmax || wp.Item.X == _xmin || wp.Item.Y == _ymax || wp.Item.Y == _ymin)
            {
                GetBound();
            }
        }

        public override void RemoveAt(int index)
        {
            // The point is read before removal because its coordinates are needed afterwards.
            WorkAreaPoint wp = this[index];
            base.RemoveAt(index);
            if (innerList.Count == 0)
            {
                _xmax = _xmin = _ymax = _ymin = 0;
            }
            else if (wp.Item.X == _xmax || wp.Item.X == _xmin || wp.Item.Y == _ymax || wp.Item.Y == _ymin)
            {
                GetBound();
            }
        }

        public override void Clear()
        {
            base.Clear();
            _xmax = _xmin = _ymax = _ymin = 0;
        }

        public override void RemoveAll(Predicate<WorkAreaPoint> match)
        {
            base.RemoveAll(match);
            // The box is zeroed first, so it stays at zero if no points remain.
            _xmax = _xmin = _ymax = _ymin = 0;
            GetBound();
        }

        /// <summary>
        /// The first point seeds all four bounds, and later points only widen them. An empty list
        /// leaves the fields unchanged.
        /// </summary>
        public void GetBound()
        {
            bool ok = false;
            foreach (WorkAreaPoint wp in innerList)
            {
                if (!ok)
                {
                    ok = true;
                    _xmax = wp.Item.X;
                    _xmin = wp.Item.X;
                    _ymax = wp.Item.Y;
                    _ymin = wp.Item.Y;
                }
                else
                {
                    _xmax = Math.Max(_xmax, wp.Item.X);
                    _xmin = Math.Min(_xmin, wp.Item.X);
                    _ymax = Math.Max(_ymax, wp.Item.Y);
                    _ymin = Math.Min(_ymin, wp.Item.Y);
                }
            }
        }

        public void GetBound(WorkAreaPoint wp)
        {
            // Expects wp to be in the list already. A count of 1 means wp is the only point, so
            // any stale box is replaced: adding (3,4) to an empty area gives x 3..3 and y 4..4,
            // and adding (1,7) next widens this to x 1..3 and y 4..7.
            if (innerList.Count == 1)
            {
                _xmax = _xmin = wp.Item.X;
                _ymax = _ymin = wp.Item.Y;
            }
            else
            {
                _xmax = Math.Max(_xmax, wp.Item.X);
                _xmin = Math.Min(_xmin, wp.Item.X);
                _ymax = Math.Max(_ymax, wp.Item.Y);
                _ymin = Math.Min(_ymin, wp.Item.Y);
            }
        }

        public override bool AppendFile(WorkAreaPoint p)
        {
            StreamWriter sw = File.AppendText(this.FileFullPath);
            // Appends a line in the form "name,x,y,h" without the header lines. Numbers use the
            // invariant culture's format.
            sw.WriteLine(p.Name + "," + p.Item.X.ToString(CultureInfo.InvariantCulture) + "," + p.Item.Y.ToString(CultureInfo.InvariantCulture) + "," + p.Item.H.ToString(CultureInfo.InvariantCulture));
            sw.Close();
            // Returns true without checking, and a failing write throws instead.
            return true;
        }

        public override bool SaveFile()
        {
            StreamWriter sw = File.CreateText(this.FileFullPath);
            // The two flag lines must come first and in this order, because LoadFile reads them
            // back by position.
            sw.WriteLine(Visable ? "true" : "false");
            sw.WriteLine(_boundcheck ? "true" : "false");
            foreach (WorkAreaPoint wp in innerList)
            {
                sw.WriteLine(wp.Name + "," + wp.Item.X.ToString(CultureInfo.InvariantCulture) + "," + wp.Item.Y.ToString(CultureInfo.InvariantCulture) + "," + wp.Item.H.ToString(CultureInfo.InvariantCulture));
            }
            sw.Close();
            return true;
        }

        public override bool LoadFile()
        {
            // When the file is missing, the default name is restored and the current state is
            // written to a new file, while the points in memory are kept.
            if (!File.Exists(FileFullPath))
            {
                FileName = DefaultFileName;
                SaveFile();
                return false;
            }
            StreamReader sr = File.OpenText(this.FileFullPath);
            // An empty file returns false and leaves the current points as they are.
            if (sr.Peek() == -1)
            {
                sr.Close();
                return false;
            }
            try
            {
                // At end of file ReadLine yields null, which compares unequal to "true", so a
                // one-line file loads with _boundcheck false.
                Visable = (sr.ReadLine() == "true");
                _boundcheck = (sr.ReadLine() == "true");
            }
            catch
            {
                sr.Close();
                return false;
            }
            // Points are cleared only after both flag lines are read. Re-adding them through Add
            // rebuilds the box from zero.
            this.Clear();
            string myStr = string.Empty;
            while (sr.Peek() != -1)
            {
                myStr = sr.ReadLine();
                string[] item = myStr.Split(',');
                // Each line needs at least four fields, and any extra fields are ignored. A
                // shorter line or an unparsable number throws out of LoadFile.
                double x = double.Parse(item[1], CultureInfo.InvariantCulture);
                double y = double.Parse(item[2], CultureInfo.InvariantCulture);
                double h = double.Parse(item[3], CultureInfo.InvariantCulture);
                WorkAreaPoint wp = new WorkAreaPoint();
                wp.Name = item[0];
                // The height is narrowed to float when stored.
                wp.Item = new XCoord(x, y, (float)h);
                this.Add(wp);
            }
            sr.Close();
            return true;
        }

        /// <summary>
        /// Returns false and leaves both the collection and the given file untouched.
        /// </summary>
        public override bool ImportCsvFile(string filePath)
        {
            return false;
        }

        /// <summary>
        /// Returns false and writes nothing to the given path.
        /// </summary>
        public override bool ExportCsvFile(string filePath)
        {
            return false;
        }
    }

}
