using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace QUADATIA.Data
{
    /// <summary>
    /// 保存在一个文本文件中的点集。文件第一行是 "文件标识,版本," 的表头，其后一行一个点。
    /// 子类给出文件名、扩展名和一行文本与点之间的换算。
    /// </summary>
    public abstract class DataCollection<T> : IEnumerable<T>
    {
        protected List<T> innerList = new List<T>();
        protected string fileIDString;
        /// <summary>文件格式版本（写入表头）</summary>
        public int version;
        private string filePath = string.Empty;
        private string fileName = string.Empty;

        protected DataCollection(string fileID, int version)
        {
            this.fileIDString = fileID;
            this.version = version;
        }

        /// <summary>默认文件名（含扩展名）</summary>
        public abstract string DefaultFileName { get; }

        /// <summary>文件扩展名</summary>
        public abstract string ExtName { get; }

        public string FileIDString
        {
            get { return fileIDString; }
        }

        public int Version
        {
            get { return version; }
            set { version = value; }
        }

        /// <summary>文件所在目录</summary>
        public string FilePath
        {
            get { return filePath; }
            set { filePath = value ?? string.Empty; }
        }

        /// <summary>文件名（不含目录）</summary>
        public string FileName
        {
            get { return fileName; }
            set { fileName = value ?? string.Empty; }
        }

        /// <summary>目录与文件名合成的完整路径</summary>
        public string FileFullPath
        {
            get
            {
                if (filePath.Length == 0)
                {
                    return fileName;
                }
                return Path.Combine(filePath, fileName);
            }
            set
            {
                filePath = Path.GetDirectoryName(value) ?? string.Empty;
                fileName = Path.GetFileName(value);
            }
        }

        public List<T> InnerList
        {
            get { return innerList; }
        }

        public int Count
        {
            get { return innerList.Count; }
        }

        public virtual T this[int index]
        {
            get { return innerList[index]; }
            set { innerList[index] = value; }
        }

        public virtual void Add(T item)
        {
            innerList.Add(item);
        }

        public virtual void AddRange(IEnumerable<T> collection)
        {
            innerList.AddRange(collection);
        }

        public virtual void Insert(int index, T item)
        {
            innerList.Insert(index, item);
        }

        public virtual void Remove(T item)
        {
            innerList.Remove(item);
        }

        public virtual void RemoveAt(int index)
        {
            innerList.RemoveAt(index);
        }

        public virtual void RemoveRange(int index, int count)
        {
            innerList.RemoveRange(index, count);
        }

        public virtual void Clear()
        {
            innerList.Clear();
        }

        public virtual void RemoveAll(Predicate<T> match)
        {
            innerList.RemoveAll(match);
        }

        public bool Contains(T item)
        {
            return innerList.Contains(item);
        }

        public int IndexOf(T item)
        {
            return innerList.IndexOf(item);
        }

        public T Find(Predicate<T> match)
        {
            return innerList.Find(match);
        }

        public List<T> FindAll(Predicate<T> match)
        {
            return innerList.FindAll(match);
        }

        public int FindIndex(Predicate<T> match)
        {
            return innerList.FindIndex(match);
        }

        /// <summary>按元素自身的比较（IComparable）排序。</summary>
        public void Sort()
        {
            innerList.Sort();
        }

        public void Sort(Comparison<T> comparison)
        {
            innerList.Sort(comparison);
        }

        public void Sort(IComparer<T> comparer)
        {
            innerList.Sort(comparer);
        }

        public T[] ToArray()
        {
            return innerList.ToArray();
        }

        public IEnumerator<T> GetEnumerator()
        {
            return innerList.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return innerList.GetEnumerator();
        }

        /// <summary>表头行</summary>
        protected virtual string HeaderLine
        {
            get { return fileIDString + "," + version.ToString() + ","; }
        }

        /// <summary>一个点写成一行文本</summary>
        protected virtual string ItemToLine(T item)
        {
            return item == null ? string.Empty : item.ToString();
        }

        /// <summary>一行文本解析成一个点；不能解析时返回 false。</summary>
        protected virtual bool TryParseLine(int fileVersion, string line, out T item)
        {
            item = default(T);
            return false;
        }

        /// <summary>
        /// 以 fullPath 新建一个只有表头的空文件，并把集合清空、指向它。
        /// </summary>
        public virtual bool CreateFile(string fullPath)
        {
            try
            {
                FileFullPath = fullPath;
                string dir = Path.GetDirectoryName(FileFullPath);
                if (!string.IsNullOrEmpty(dir) && !Directory.Exists(dir))
                {
                    Directory.CreateDirectory(dir);
                }
                Clear();
                return SaveFile();
            }
            catch
            {
                return false;
            }
        }

        public bool CreateFile(string path, string name)
        {
            return CreateFile(Path.Combine(path, name));
        }

        /// <summary>
        /// 打开 fullPath 指向的文件并载入。
        /// </summary>
        public bool LoadFile(string fullPath)
        {
            FileFullPath = fullPath;
            return LoadFile();
        }

        /// <summary>
        /// 重写整个文件：表头一行，其后一行一个点。
        /// </summary>
        public virtual bool SaveFile()
        {
            try
            {
                using (StreamWriter writer = new StreamWriter(FileFullPath, false, Encoding.UTF8))
                {
                    writer.WriteLine(HeaderLine);
                    foreach (T item in innerList)
                    {
                        writer.WriteLine(ItemToLine(item));
                    }
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        public bool SaveFile(string fullPath)
        {
            FileFullPath = fullPath;
            return SaveFile();
        }

        /// <summary>
        /// 读入文件：文件不存在时以默认文件名新建并返回 false；表头不符时返回 false 且不动集合；
        /// 不能解析的行跳过。
        /// </summary>
        public virtual bool LoadFile()
        {
            if (fileName.Length == 0)
            {
                fileName = DefaultFileName;
            }
            if (!File.Exists(FileFullPath))
            {
                FileName = DefaultFileName;
                SaveFile();
                return false;
            }
            try
            {
                using (StreamReader reader = new StreamReader(FileFullPath, Encoding.UTF8, true))
                {
                    string line = reader.ReadLine();
                    if (line == null)
                    {
                        return false;
                    }
                    int fileVersion = version;
                    Match m = Regex.Match(line, "^" + Regex.Escape(fileIDString) + @",\s*(\d+)");
                    if (m.Success)
                    {
                        fileVersion = int.Parse(m.Groups[1].Value);
                    }
                    else
                    {
                        return false;
                    }
                    Clear();
                    while ((line = reader.ReadLine()) != null)
                    {
                        if (line.Trim().Length == 0)
                        {
                            continue;
                        }
                        T item;
                        if (TryParseLine(fileVersion, line, out item))
                        {
                            Add(item);
                        }
                    }
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 把一个点追加到文件末尾（不改动集合）；文件不存在时先写表头。
        /// </summary>
        public virtual bool AppendFile(T p)
        {
            try
            {
                bool exists = File.Exists(FileFullPath);
                using (StreamWriter writer = new StreamWriter(FileFullPath, true, Encoding.UTF8))
                {
                    if (!exists)
                    {
                        writer.WriteLine(HeaderLine);
                    }
                    writer.WriteLine(ItemToLine(p));
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 关闭当前文件：清空集合，文件本身已由 AppendFile/SaveFile 保持最新。
        /// </summary>
        public virtual bool Close()
        {
            Clear();
            return true;
        }

        /// <summary>
        /// 从逗号分隔的文件导入点（每行与本集合文件中的一行同样格式，无表头）。
        /// </summary>
        public virtual bool ImportCsvFile(string filePath)
        {
            try
            {
                foreach (string line in File.ReadAllLines(filePath))
                {
                    T item;
                    if (line.Trim().Length > 0 && TryParseLine(version, line, out item))
                    {
                        Add(item);
                    }
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 把所有点写到逗号分隔的文件（无表头）。
        /// </summary>
        public virtual bool ExportCsvFile(string filePath)
        {
            try
            {
                using (StreamWriter writer = new StreamWriter(filePath, false, Encoding.UTF8))
                {
                    foreach (T item in innerList)
                    {
                        writer.WriteLine(ItemToLine(item));
                    }
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
