using System;
using System.Collections.Generic;
using System.Collections;
using System.Drawing;

namespace QUADATIA.UI.Controls
{
    public class CustomListViewItem
    {
        private Color _mBackColor= Color.Empty;
        private List<Item> _mSubItems = new List<Item>();
        public CustomListViewItem() { }
        public CustomListViewItem(string item)
        {
            this.SubItems.Add(new Item(item));
        }

        public Color BackColor
        {
            get { return _mBackColor; }
            set { _mBackColor = value; }
        }

        public List<Item> SubItems
        {
            get { return _mSubItems; }
        }

        /// <summary>
        /// The getter returns a snapshot array, so changing that array leaves the item unchanged.
        /// The setter replaces every sub-item.
        /// </summary>
        public Item[] zSubItems
        {
            get { return _mSubItems.ToArray(); }
            set
            {
                this.SubItems.Clear();
                this.SubItems.AddRange(value);
            }
        }

        public int Add(string value)
        {
            this.SubItems.Add(new Item(value));
            // Returns the new count, not the index of the added item. The index is the returned
            // value minus one.
            return this.SubItems.Count;
        }

    }

    public class Item
    {
        string _mText;
        public Item() { }
        public Item(string value)
        {
            this.Text = value;
        }
        public string Text
        {
            get { return this._mText; }
            set { this._mText = value; }
        }
    }
    public class subItem
    {
        string _mText;
        int _mWidth = 60;
        bool _mClickable = true;
        public subItem()
        {
        }
        public subItem(string text, int width)
        {
            this.Text = text;
            this.Width = width;
        }
        public string Text
        {
            get { return this._mText; }
            set { this._mText = value; }
        }
        public int Width
        {
            get { return _mWidth; }
            // A negative width is stored as 0.
            set { if (value < 0) { value = 0; } _mWidth = value; }
        }
        public bool Clickable
        {
            get { return _mClickable; }
            set { _mClickable = value; }
        }
    }

    //数据结构 搜索列表源数据
    public class CustomListViewItemCollection : System.Collections.Generic.List<CustomListViewItem>
    {
        public event DataChangedEventHandler DataChanged;
        public delegate void DataChangedEventHandler();
        /// <summary>
        /// The members are hidden with new, not overridden. Calls made through a List&lt;T&gt;
        /// reference, and inherited members such as AddRange or Insert, skip DataChanged.
        /// </summary>
        public new void Add(CustomListViewItem item)
        {
            base.Add(item);
            // The event is raised after the change, so handlers see the updated list. It is raised
            // even when Remove found nothing.
            if (DataChanged != null) DataChanged();
        }
        public new void Remove(CustomListViewItem item)
        {
            base.Remove(item);
            if (DataChanged != null) DataChanged();
        }
        public new void RemoveAt(int index)
        {
            base.RemoveAt(index);
            if (DataChanged != null) DataChanged();
        }
        public new void Clear()
        {
            base.Clear();
            if (DataChanged != null) DataChanged();
        }
        public new void RemoveAll(Predicate<CustomListViewItem> mc)
        {
            base.RemoveAll(mc);
            if (DataChanged != null) DataChanged();
        }
        public new CustomListViewItem this[int index]
        {
            get
            {
                return base[index];
            }

            set
            {
                base[index] = value;
                if (DataChanged != null) DataChanged();
            }
        }
    }

    //数据结构 任意列表数据  该列表不支持数据修改则刷新函数
    public class customList<T>: System.Collections.Generic.List<T>
    {
        public event DataChangedEventHandler DataChanged;
        public delegate void DataChangedEventHandler();
        public new void Add(T item)
        {
            base.Add(item);
            if (DataChanged != null) DataChanged();
        }
        public new void Remove(T item)
        {
            base.Remove(item);
            if (DataChanged != null) DataChanged();
        }
        public new void RemoveAt(int index)
        {
            base.RemoveAt(index);
            if (DataChanged != null) DataChanged();
        }
        public new void Clear()
        {
            base.Clear();
            if (DataChanged != null) DataChanged();
        }
        public new void RemoveAll(Predicate<T> mc)
        {
            base.RemoveAll(mc);
            if (DataChanged != null) DataChanged();
        }
        public new T this[int index]
        {
            get
            {
                return base[index];
            }

            set
            {
                // This setter raises no DataChanged, so replacing an element does not refresh
                // listeners.
                base[index] = value;
            }
        }
    }

    //数据结构 列标题列表数据
    public class ColHeadItemCollection : System.Collections.Generic.List<subItem>
    {
        public event DataChangedEventHandler DataChanged;
        public delegate void DataChangedEventHandler();
        public new void Add(subItem item)
        {
            base.Add(item);
            if (DataChanged != null) DataChanged();
        }
        public new void Remove(subItem item)
        {
            base.Remove(item);
            if (DataChanged != null) DataChanged();
        }
        public new void RemoveAt(int index)
        {
            base.RemoveAt(index);
            if (DataChanged != null) DataChanged();
        }
        public new void Clear()
        {
            base.Clear();
            if (DataChanged != null) DataChanged();
        }
        public new void RemoveAll(Predicate<subItem> mc)
        {
            base.RemoveAll(mc);
            if (DataChanged != null) DataChanged();
        }
        public new subItem this[int index]
        {
            get
            {
                return base[index];
            }

            set
            {
                base[index] = value;
                if (DataChanged != null) DataChanged();
            }
        }
    }

    //事件参数列表
    public class MyListViewSelectArgs
    {
        public MyListViewSelectArgs() { }  //基本构造器
        public MyListViewSelectArgs(int cRindex, int cCindex, int oRindex, int oCindex)
        {
            currentColumnIndex = cCindex;
            currentRowIndex = cRindex;

            oldColumnIndex = oCindex;
            oldRowIndex = oRindex;
        }  //带参数构造器
        public MyListViewSelectArgs(MyListViewSelectArgs temp) //参数列表构造器(拷贝构造)
        {
            currentColumnIndex = temp.currentColumnIndex;
            currentRowIndex = temp.currentRowIndex;

            oldColumnIndex = temp.oldColumnIndex;
            oldRowIndex = temp.oldRowIndex;
        }
        private int currentRowIndex; //当前的选中的行
        private int currentColumnIndex; //当前的选中的列

        private int oldRowIndex;
        private int oldColumnIndex;

        public int OldColumnIndex { get { return oldColumnIndex; } }
        public int OldRowIndex { get { return oldRowIndex; } }

        public int CurrentColumnIndex { get { return currentColumnIndex; } }
        public int CurrentRowIndex { get { return currentRowIndex; } }
    }

    //点类定义
    public class RCPoint
    {
        //点坐标属性
        public double x, y, h;
        public string ID;

        //测量点
        public RCPoint(string ID, double tx, double ty, double th)
        {
            x = tx;
            y = ty;
            h = th;
            this.ID = ID;
        }
    }

    /// <summary>
    /// Keeps xmin, xmax, ymin and ymax matching the stored points. They are 0 when the collection
    /// is empty.
    /// </summary>
    public class RCPointCollection : IEnumerable<RCPoint>
    {
        public RCPointCollection() { }  //基本构造器

        //当前数据的范围
        private double xmax, xmin, ymax, ymin;    //X轴，y轴最大值，最小值
        public double Xmax
        {
            get { return xmax; }
        }
        public double Xmin
        {
            get { return xmin; }
        }
        public double Ymax
        {
            get { return ymax; }
        }
        public double Ymin
        {
            get { return ymin; }
        }
        private List<RCPoint> m_list = new List<RCPoint>(); //存储集合

        //数据属性
        public int Count                    
        {
            get { return m_list.Count; }
        }

        //方法：
        public RCPoint this[int index]
        {
            //属性Attributes 索引
            get
            {
                return m_list[index];
            }
            set
            {
                // Assigning through the indexer does not update the stored range.
                m_list[index] = value;
            }
        }

        //功能方法
        //添加
        public void Add(RCPoint pt)
        {
            m_list.Add(pt);
            GetBound(pt);
        }

        //添加一组点
        public void AddRange(IEnumerable<RCPoint> collection)
        {
            m_list.AddRange(collection);
            GetBound();
        }

        //删除
        public void Remove(RCPoint pt)
        {
            // The range is recomputed only when the removed point lay on an edge of it. Other
            // points sharing that value keep the range unchanged.
            m_list.Remove(pt);

            // If the list is now empty, GetBound iterates nothing and the previous range is left
            // in place.
            if ((pt.x == xmax) || (pt.x == xmin) ||
                (pt.y == ymax) || (pt.y == ymin))
            {
                GetBound();
            }

        }

        //按索引位置删除
        public void RemoveAt(int index)
        {
            RCPoint temp = this[index];
            m_list.RemoveAt(index);
            // The range is reset to 0 first, so an empty list reads as zero extent and GetBound
            // leaves it there.
            if (Count == 0)
            {
                xmax = xmin = ymax = ymin = 0; //当前数据的范围
            }

            if ((temp.x == xmax) || (temp.x == xmin) ||
                (temp.y == ymax) || (temp.y == ymin))
            {
                GetBound();
            }
        }

        //全部删除
        public void Clear()
        {
            m_list.Clear();
            xmax = xmin = ymax = ymin = 0; //当前数据的范围
        }

        //查找坐标
        public int IndexOf(RCPoint pt)
        {
            return m_list.IndexOf(pt);
        }

        //查找坐标
        public int IndexOf(RCPoint pt, int index)
        {
            return m_list.IndexOf(pt, index);
        }

        //排序
        public void Sort()
        {
            // List.Sort needs RCPoint to be comparable, and RCPoint does not implement
            // IComparable, so a call with two or more points throws InvalidOperationException.
            m_list.Sort();
        }

        //查找：
        public IEnumerator<RCPoint> GetEnumerator()
        {
            return this.m_list.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.m_list.GetEnumerator();
        }

        //得到数据范围
        public void GetBound()
        {
            // The first point seeds all four values and later points widen them. An empty list
            // leaves the old values unchanged.
            bool first = false;
            foreach (RCPoint item_pt in this)
            {
                xmax = (first ? Math.Max(xmax, item_pt.x) : item_pt.x);    //X轴最大值
                xmin = (first ? Math.Min(xmin, item_pt.x) : item_pt.x);    //X轴最小值
                ymax = (first ? Math.Max(ymax, item_pt.y) : item_pt.y);    //Y轴最大值
                ymin = (first ? Math.Min(ymin, item_pt.y) : item_pt.y);    //Y轴最小值
                first = true;
            }
        }

        //得到数据范围
        public void GetBound(RCPoint pt)
        {
            // Called after the point is added, so a Count of 1 means it is the only point and it
            // seeds the range.
            if (Count == 1)
            {
                xmax = xmin = pt.x;    //X轴最大值
                ymax = ymin = pt.y;    //Y轴最小值
            }
            else
            {
                xmax = Math.Max(xmax, pt.x);    //X轴最大值
                xmin = Math.Min(xmin, pt.x);    //X轴最小值
                ymax = Math.Max(ymax, pt.y);    //Y轴最大值
                ymin = Math.Min(ymin, pt.y);    //Y轴最小值
            }

        }
    }
}
