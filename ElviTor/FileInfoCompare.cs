/*
 * Sorts FileInfo objects by name in ascending order, ignoring letter case, for sorts that take a
 * non-generic IComparer.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Collections;

namespace ElviTor
{
    //实现IComparer接口
    public class FileInfoCompare : IComparer
    {
        public Int32 Compare(Object x, Object y)
        {
            FileInfo f_x = x as FileInfo;
            FileInfo f_y = y as FileInfo;

            // The as casts yield null for null or non-FileInfo arguments, so both cases throw.
            if (f_x == null)
                throw new System.Exception("文件操作对象为空引用。");
            if (f_y == null)
                throw new System.Exception("文件操作对象为空引用。");

            //排序时忽略文件名字母大小写
            return String.Compare(f_x.Name, f_y.Name, true);//按文件名升序
        }
    }
}
