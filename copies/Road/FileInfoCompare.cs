/*
 * Orders FileInfo objects by file name, ignoring case, for sorts taking a non-generic IComparer.
 */
using System;
using System.IO;
using System.Collections;

namespace ElviTor
{
    public class FileInfoCompare : IComparer
    {
        public int Compare(object x, object y)
        {
            FileInfo xFi = x as FileInfo;
            FileInfo yFi = y as FileInfo;
            // `as` yields null for a null or non-FileInfo argument, so either case throws here.
            if (xFi == null)
            {
                throw new Exception(d.xUktaDd27RGLjXoDOh.alk(132810));
            }
            if (yFi == null)
            {
                throw new Exception(d.xUktaDd27RGLjXoDOh.alk(132876));
            }
            return String.Compare(xFi.Name, yFi.Name, true);
        }
    }
}
