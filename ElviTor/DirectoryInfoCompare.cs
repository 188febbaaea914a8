/*
 * Orders DirectoryInfo objects by name, ignoring case, for sorts taking a non-generic IComparer;
 * any other argument, including null, throws.
 */
using System;
using System.IO;
using System.Collections;

namespace ElviTor
{
    public class DirectoryInfoCompare : IComparer
    {
        public int Compare(object x, object y)
        {
            DirectoryInfo xDi = x as DirectoryInfo;
            DirectoryInfo yDi = y as DirectoryInfo;

            if (xDi == null)
            {
                throw new Exception(d.xUktaDd27RGLjXoDOh.alk(132658));
            }

            if (yDi == null)
            {
                throw new Exception(d.xUktaDd27RGLjXoDOh.alk(132734));
            }

            // Case-insensitive, so "Logs" and "logs" return 0 and sort together.
            return String.Compare(xDi.Name, yDi.Name, true);
        }
    }
}
