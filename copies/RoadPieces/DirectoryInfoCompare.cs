/*
 * Sorts DirectoryInfo objects by name in ascending order, ignoring letter case, for sorts that
 * take a non-generic IComparer.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Collections;

namespace ElviTor
{
    //实现IComparer接口
    public class DirectoryInfoCompare : IComparer
    {
        public Int32 Compare(Object x, Object y)
        {
            DirectoryInfo di_x = x as DirectoryInfo;
            DirectoryInfo di_y = y as DirectoryInfo;

            // Null or non-DirectoryInfo arguments throw. Otherwise "a" and "B" compare as a before
            // B, because case is ignored.
            if (di_x == null)
                throw new System.Exception("文件操作对象为空引用。");
            if (di_y == null)
                throw new System.Exception("文件操作对象为空引用。");

            //排序时忽略文件名字母大小写
            return String.Compare(di_x.Name, di_y.Name, true);//按文件名升序
        }
    }
}
