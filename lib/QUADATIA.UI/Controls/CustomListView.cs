/*
 * Draws a scrollable, multi-column list entirely by itself inside a Windows Forms user control.
 * Column headers and rows are kept in two lists. Whenever either list changes, CalculateTitle and
 * CalculateBlock recompute the scroll-thumb sizes and raise private events, and the control's own
 * handlers render the full content, the header strip, the selected rows and both thumbs into
 * separate cached bitmaps. OnPaintBackground copies the visible slice of each bitmap, chosen by
 * _offset_x and _offset_y, into one off-screen bitmap and puts that on screen; OnPaint only
 * overlays the red drag rectangle or the column-resize line. The mouse handlers hit-test the bars,
 * header and content, move the offsets and thumb positions together, and turn clicks or drag
 * rectangles into row and column selections. Offsets are stored as origin minus scroll distance,
 * so scrolling down or right makes them smaller.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace QUADATIA.UI.Controls
{
    /// <summary>
    /// 用户图形控件列表类。
    /// </summary>
    public class CustomListView : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// 在鼠标单击标题时触发的事件。
        /// </summary>
        public event dClickColumnHeader ClickColumnHead;
        /// <summary>
        /// 内容区所选项变更时触发的事件。
        /// </summary>
        public event dSelectIndexChanged SelectedIndexChanged;
        /// <summary>
        /// 处理内容区委托的变量。
        /// </summary>
        private event EventHandler_ContentChanged OnContentChangedEvent;
        /// <summary>
        /// 处理标题栏委托的变量。
        /// </summary>
        private event EventHandler_TitleChanged OnTitleChangedEvent;
        /// <summary>
        /// 处理水平滚动块委托的变量。
        /// </summary>
        private event EventHandler_HBlock OnHScrollBlockChangedEvent;
        /// <summary>
        /// 处理垂直滚动块委托的变量。
        /// </summary>
        private event EventHandler_VBlock OnVScrollBlockChangedEvent;
        /// <summary>
        /// 内存位图的绘图对象
        /// </summary>
        private Graphics myg;
        /// <summary>
        /// 内存位图
        /// </summary>
        private Bitmap _memorybmp;
        /// <summary>
        /// 上一次绘制内存位图时的背景颜色
        /// </summary>
        private Color _ncolormemorybmp;
        /// <summary>
        /// 内容显示区的宽度
        /// </summary>
        private int _viewWidth;
        /// <summary>
        /// 内容显示区的高度
        /// </summary>
        private int _viewHeight;
        /// <summary>
        /// 内容区的起始横坐标
        /// </summary>
        private int _startx;
        /// <summary>
        /// 列表内容区的水平偏移
        /// </summary>
        private int _offset_x;
        /// <summary>
        /// 列表内容区的垂直偏移
        /// </summary>
        private int _offset_y;
        /// <summary>
        /// Backing field of scrooll_H_Width: the absolute x where the horizontal thumb begins, kept
        /// inside the track by that property's setter.
        /// </summary>
        private int nscrooll_H_Width;
        /// <summary>
        /// Backing field of scrooll_V_Height: the y where the vertical thumb begins, kept inside
        /// the track by that property's setter.
        /// </summary>
        private int nscrooll_V_Height;
        /// <summary>
        /// 当前拖动的区域
        /// </summary>
        private BlockNode _current_drag_node;
        /// <summary>
        /// Mouse position at the previous move event of a thumb drag; OnMouseMove takes the delta
        /// from it and then updates it, so each event scrolls only by the distance moved since the
        /// last one.
        /// </summary>
        private Point _tempPoint;
        /// <summary>
        /// Moving end of a drag: the opposite corner of the content selection rectangle, or the x
        /// of the column boundary being resized, which OnPaint draws as a dashed line.
        /// </summary>
        private Point _currentPoint;
        /// <summary>
        /// 记录鼠标按下的位置
        /// </summary>
        private Point _lastPoint;
        /// <summary>
        /// 列宽拖动标志
        /// </summary>
        private bool _columnhead_moving;
        /// <summary>
        /// 标题栏的背景颜色
        /// </summary>
        private Color _backcolor;
        /// <summary>
        /// Every row and grid line drawn at full content size by OnContentChanged;
        /// OnPaintBackground copies only the window given by the current scroll distance.
        /// </summary>
        private Bitmap _contentimg;
        /// <summary>
        /// Header strip for all columns at full width, rendered by OnTitleChanged and sliced
        /// horizontally with the same scroll distance as the content.
        /// </summary>
        private Bitmap _titleimg;
        /// <summary>
        /// The selected rows, drawn again in highlight colours by OnSelectItemsChanged and pasted
        /// over the content while _Hilight is set.
        /// </summary>
        private Bitmap _itemselectimg;
        /// <summary>
        /// Image of the horizontal thumb, rebuilt by OnHScrollBlockChanged; it only grows, so it
        /// may be larger than the part that is drawn.
        /// </summary>
        private Bitmap _HScrollblockimg;
        /// <summary>
        /// Image of the vertical thumb, rebuilt by OnVScrollBlockChanged; like the horizontal one
        /// it is only replaced when it is too small.
        /// </summary>
        private Bitmap _VScrollblockimg;
        /// <summary>
        /// 所有列的总宽度，至少为控件宽度
        /// </summary>
        private int _offset_x_standard;
        /// <summary>
        /// 内容区的总高度
        /// </summary>
        private int _visual_height;
        /// <summary>
        /// Becomes true in OnMouseUp once a content click leaves at least one selected row;
        /// OnPaintBackground pastes the selection bitmap only while it is set, and no code in this
        /// class sets it back to false.
        /// </summary>
        private bool _Hilight;
        /// <summary>
        /// Whether the horizontal thumb image is composed; CalculateTitle sets it from whether the
        /// columns overflow the view, and the scroll-bar mouse handlers force it on.
        /// </summary>
        private bool _HScrollbarBlock;
        /// <summary>
        /// Whether the vertical thumb image is composed; CalculateBlock sets it when the total row
        /// height exceeds the view height, and OnVScrollBlockChanged clears it when the rows fit.
        /// </summary>
        private bool _vbigwhite;
        /// <summary>
        /// Border style captured in OnParentChanged; OnPaintBackground assigns it back to
        /// SoBorderStyle on a resize so the origin and view size are recomputed for the new size.
        /// </summary>
        private BorderStyle _tmpbordeType;
        /// <summary>
        /// Scroll-bar flag captured with _tmpbordeType and assigned back to IsShowScrollbar on a
        /// resize.
        /// </summary>
        private bool _tmpFlashScrolllbar;
        /// <summary>
        /// On Windows CE this is the primary screen width divided by 240, so a 480-pixel-wide
        /// screen gives 2.0 and turns the 18-pixel header and row height into 36; elsewhere it
        /// stays 1.
        /// </summary>
        private double _constRate = 1;      //比例,根据设备不同而有所不同的比例
        /// <summary>
        /// 每一行的行高。
        /// </summary>
        private int _heigth_line = 18;
        /// <summary>
        /// 滚动条宽度
        /// </summary>
        private int _scrollweith = 16;
        /// <summary>
        /// 边框类型：0=无边框，1=凹陷，2=细边框。
        /// </summary>
        private BorderStyle _borderStyle = BorderStyle.FixedSingle;
        /// <summary>
        /// _items是CustomListViewItem列表，用于存储列表项。
        /// </summary>
        private List<CustomListViewItem> _items = new List<CustomListViewItem>();
        /// <summary>
        /// 存储列头的列表
        /// </summary>
        private List<subItem> _colItems = new List<subItem>();
        /// <summary>
        /// 设置表格线，默认为true
        /// </summary>
        private bool _gridline = true;
        /// <summary>
        /// 设置滚动条,默认为true
        /// </summary>
        private bool _isshowScroolBar = true;
        /// <summary>
        /// 水平滚动条滚动块宽度
        /// </summary>
        private int nscroolbarScollwidth = 60;
        /// <summary>
        /// 垂直滚动条滚动块宽度
        /// </summary>
        private int nscroolbarvScollheight = 60;
        /// <summary>
        /// Pixels of content scrolled sideways by one arrow-button click or one MoveLeft/MoveRight
        /// call, scaled by _constRate in the constructor.
        /// </summary>
        private int _basestep = 30;//基步长
        /// <summary>
        /// 当前选中行链表
        /// </summary>
        private List<int> _selectrowindexlist = new List<int>();
        /// <summary>
        /// 当前选中列链表
        /// </summary>
        private List<int> _selectcolindexlist = new List<int>();
        /// <summary>
        /// 正在拖动宽度的列
        /// </summary>
        private int _columnhead_index_hover_nosort = -1;
        /// <summary>
        /// 控件边框的颜色
        /// </summary>
        private Color _bordercolor = Color.Gray;
        /// <summary>
        /// 滚动条按钮的颜色
        /// </summary>
        private Color _blockcolor = Color.FromArgb(136, 170, 210);
        /// <summary>
        /// 三角形的颜色
        /// </summary>
        private Color _trianglecolor = Color.DarkBlue;
        /// <summary>
        /// 每一行在内容位图中的纵坐标
        /// </summary>
        private List<int> _ItemYvalue = new List<int>();
        /// <summary>
        /// 每一列右边界的横坐标
        /// </summary>
        private List<int> _itemX_Calsswidth = new List<int>();
        /// <summary>
        /// 是否绘制边框
        /// </summary>
        private bool _showborder = true;
        /// <summary>
        /// 是否绘制标题栏
        /// </summary>
        private bool _hBigwhite = true;
        /// <summary>
        /// 重绘标志
        /// </summary>
        private bool _drawing = false;
        /// <summary>
        /// 当前选中行链表
        /// </summary>
        public List<int> SelectRowIndexList
        {
            // Returns the live list, so a caller that edits it directly changes the selection
            // without raising SelectedIndexChanged.
            get { return _selectrowindexlist; }
            set
            {
                // Replaces the list reference and then raises SelectedIndexChanged, whose built-in
                // handler OnSelectItemsChanged redraws the selection bitmap.
                _selectrowindexlist = value;
                if (SelectedIndexChanged != null) SelectedIndexChanged(this, new EventArgs());
            }
        }
        /// <summary>
        /// 当前选中行
        /// </summary>
        public int SelectRowIndex
        {
            get
            {
                // -1 means no row is selected; with several rows the first list entry is returned,
                // which after SelectRange is the smallest index.
                if (_selectrowindexlist.Count <= 0) return -1;
                return _selectrowindexlist[0];
            }
            set
            {
                // Collapses any multi-row selection to at most one row; a negative value leaves it
                // empty, and the event fires even when the index did not change.
                _selectrowindexlist.Clear();
                if (value >= 0) _selectrowindexlist.Add(value);
                if (SelectedIndexChanged != null) SelectedIndexChanged(this, new EventArgs());
            }
        }
        /// <summary>
        /// 当前选中列链表
        /// </summary>
        public List<int> SelectColumnIndexList
        {
            // Column selection has no change event; unlike the row list, assigning it raises
            // nothing.
            get { return _selectcolindexlist; }
            set { _selectcolindexlist = value; }
        }
        /// <summary>
        /// 当前选中列
        /// </summary>
        public int SelectColumnIndex
        {
            // Same rules as SelectRowIndex (-1 when empty, negative values clear), but no event is
            // raised.
            get { if (_selectcolindexlist.Count <= 0) return -1; return _selectcolindexlist[0]; }
            set { _selectcolindexlist.Clear(); if (value >= 0)_selectcolindexlist.Add(value); }
        }
        /// <summary>
        /// 标题显示区的高度
        /// </summary>
        private int _head_height = 18;
        /// <summary>
        /// Y where the first row is drawn: header height plus the top border width, as set by
        /// SoBorderStyle.
        /// </summary>
        private int _starty;
        /// <summary>
        /// 边框类型
        /// </summary>
        public BorderStyle SoBorderStyle
        {
            set
            {
                // Border thickness sets the content origin and view size: Fixed3D takes 2 px per
                // edge, FixedSingle 1 and None 0, and one scroll-bar width is always reserved at
                // the right and bottom. Example, FixedSingle on a 200x150 control with an 18 px
                // header and 16 px bars: _startx 1, _starty 19, view width 200-18 = 182, view
                // height 150-36 = 114. PViewWidth and PViewHeight also recompute the thumb
                // lengths.
                _borderStyle = value;
                if (_borderStyle == BorderStyle.Fixed3D)
                {
                    _startx = 2;
                    _starty = _head_height + 2;
                    PViewWidth = this.Width - (4 + _scrollweith);
                    PViewHeight = this.Height - (_head_height + 4 + _scrollweith);
                }
                else if (_borderStyle == BorderStyle.FixedSingle)
                {
                    _startx = 1;
                    _starty = _head_height + 1;
                    PViewWidth = this.Width - (2 + _scrollweith);
                    PViewHeight = this.Height - (_head_height + 2 + _scrollweith);
                }
                else
                {
                    _startx = 0;
                    _starty = _head_height;
                    PViewWidth = this.Width - _scrollweith;
                    PViewHeight = this.Height - (_head_height + _scrollweith);
                }
                // Resets both offsets to the origin, which scrolls the list back to its top-left
                // corner.
                _offset_x = _startx;
                _offset_y = _starty;
                //设置水平宽度和垂直高度
                scrooll_H_Width = _startx + _scrollweith;
                // Puts the vertical thumb just under the up-arrow button (border width plus one
                // bar width); the setter raises anything below _scrollweith + 1 to that value.
                scrooll_V_Height = _starty - _head_height + _scrollweith;
            }
            // Returns the stored style only; the layout fields are changed by the setter alone.
            get { return this._borderStyle;  }
        }
        /// <summary>
        /// 水平滚动条滚动块的宽度
        /// </summary>
        private int scrollbarScollwidth
        {
            // Any value below 10 is stored as 10, including the 0 that some callers pass when
            // nothing overflows; only code that writes nscroolbarScollwidth directly can make the
            // length 0.
            get { return nscroolbarScollwidth; }
            set
            {
                if (value < 10) nscroolbarScollwidth = 10;
                else nscroolbarScollwidth = value;
            }
        }
        /// <summary>
        /// 垂直滚动条滚动块的高度
        /// </summary>
        private int scrollbarvScollheight
        {
            // Same minimum of 10 as the horizontal thumb; CalculateBlock and Reposition write 0
            // straight to nscroolbarvScollheight to mark that no thumb is needed.
            get { return nscroolbarvScollheight; }
            set
            {
                if (value < 10) nscroolbarvScollheight = 10;
                else nscroolbarvScollheight = value;
            }
        }
        /// <summary>
        /// 水平滚动条滚动块的左坐标值
        /// </summary>
        private int scrooll_H_Width
        {
            // Clamps the thumb start between the end of the left arrow (_startx + _scrollweith)
            // and the start of the right arrow; the thumb width is not subtracted here, so callers
            // subtract scrollbarScollwidth themselves. Example: _startx 1, bars 16, view 182 gives
            // the range 17..167.
            get { return nscrooll_H_Width; }
            set
            {
                if (value < _startx + _scrollweith)//检测左界
                {
                    nscrooll_H_Width = _startx + _scrollweith;
                }
                else if (value > _startx + PViewWidth - _scrollweith)//检测右界
                {
                    nscrooll_H_Width = _startx + PViewWidth - _scrollweith;
                }
                else
                    nscrooll_H_Width = value;
            }
        }
        /// <summary>
        /// 垂直滚动条滚动块的上坐标值
        /// </summary>
        private int scrooll_V_Height
        {
            // Lower bound is one pixel under the up arrow. The upper bound is _starty + view
            // height - bar width - thumb length, and any value above it is stored as that bound
            // plus one. Example: _starty 19, view 114, bar 16, thumb 40 gives a bound of 77, so 90
            // becomes 78.
            get { return nscrooll_V_Height; }
            set
            {
                if (value < _scrollweith + 1)//是否超上界
                {
                    nscrooll_V_Height = _scrollweith + 1;
                }
                else if (value > _starty + PViewHeight - _scrollweith - scrollbarvScollheight)//是否越下界
                {
                    nscrooll_V_Height = _starty + PViewHeight - _scrollweith - scrollbarvScollheight + 1;
                }
                else
                    nscrooll_V_Height = value;
            }
        }

        /// <summary>
        /// Getter returns a new array; the setter replaces every row, clears the row selection,
        /// sizes the vertical thumb and rebuilds the bitmaps.
        /// </summary>
        public CustomListViewItem[] zItems
        {
            get { return _items.ToArray(); }
            set
            {
                _items.Clear();
                _items.AddRange(value);
                _selectrowindexlist.Clear();

                // Thumb length is view height x track length / content height, where the track
                // spans the header too, minus the two arrows. Example: view 114, header 18, bars
                // 16, 20 rows of 18 px (360): 114 x 100 / 360 = 31. An empty array or rows that
                // fit take the first branch.
                if (value.Length * _heigth_line <= _viewHeight || value.Length * _heigth_line <= 0) scrollbarvScollheight = 0;
                else
                    scrollbarvScollheight = _viewHeight * (_viewHeight + _head_height - 2 * _scrollweith) /
                        (value.Length * _heigth_line);
                // CalculateBlock positions the vertical offset, redraws the content bitmap through
                // its event and raises SelectedIndexChanged.
                CalculateBlock();
                this.Invalidate();
            }
        }
        /// <summary>
        /// Alias for the row list itself, not a copy.
        /// </summary>
        List<CustomListViewItem> _rows
        {
            get { return _items; }
        }
        /// <summary>
        /// Getter returns a new array holding the same subItem objects; the setter replaces all
        /// columns and sizes the horizontal thumb.
        /// </summary>
        public subItem[] zColItems
        {
            get { return _colItems.ToArray(); }
            set
            {
                _colItems.Clear();
                _colItems.AddRange(value);
                int iw = 0;
                foreach (subItem i in value) iw += i.Width;
                if (iw <= _viewWidth || iw <= 0) scrollbarScollwidth = 0;
                else
                {
                    // Thumb width is view width x track (view minus two arrows) / total column
                    // width. Example: view 182, bars 16, columns totalling 400: 182 x 150 / 400 =
                    // 68.
                    scrollbarScollwidth = _viewWidth * (_viewWidth - 2 * _scrollweith) / iw;
                }

                // CalculateTitle fires the content, header and thumb rebuilds, so the new columns
                // show up in every cached bitmap.
                CalculateTitle();

                this.Invalidate();
            }
        }
        /// <summary>
        /// Alias for the column list itself, not a copy.
        /// </summary>
        List<subItem> _columns
        {
            get { return _colItems; }
        }
        /// <summary>
        /// 是否显示滚动条，通过设反
        /// </summary>
        public bool IsShowScrollbar
        {
            // The view shrinks or grows only when the flag actually flips: turning bars on takes
            // _scrollweith off both view dimensions, turning them off gives it back. Assigning the
            // current value leaves the sizes alone.
            get { return _isshowScroolBar; }
            set
            {
                if (_isshowScroolBar != value)
                {
                    if (value)
                    {
                        PViewHeight = PViewHeight - _scrollweith;
                        PViewWidth = PViewWidth - _scrollweith;
                    }
                    else
                    {
                        PViewHeight = PViewHeight + _scrollweith;
                        PViewWidth = PViewWidth + _scrollweith;
                    }
                }
                _isshowScroolBar = value;
            }
        }
        /// <summary>
        /// Setting the width also recomputes the horizontal thumb length from the current columns,
        /// using the same formula as zColItems.
        /// </summary>
        private int PViewWidth
        {
            get { return _viewWidth; }
            set
            {
                _viewWidth = value;
                int iw = 0;
                foreach (subItem i in _colItems) iw += i.Width;
                if (iw <= _viewWidth || iw <= 0) scrollbarScollwidth = 0;
                else
                {
                    scrollbarScollwidth = _viewWidth * (_viewWidth - 2 * _scrollweith) / iw;
                }
            }
        }
        /// <summary>
        /// Setting the height recomputes the vertical thumb length; here the track is taken as the
        /// view height alone, so 20 rows of 18 px in a 114 px view give 114 x 114 / 360 = 36.
        /// </summary>
        private int PViewHeight
        {
            get { return _viewHeight; }
            set
            {
                _viewHeight = value;
                if (_items.Count * _heigth_line <= _viewHeight || _items.Count * _heigth_line <= 0) scrollbarvScollheight = 0;
                else
                {
                    scrollbarvScollheight = _viewHeight * _viewHeight / (_items.Count * _heigth_line);
                }
            }
        }
        /// <summary>
        /// 网格线显示
        /// </summary>
        public bool GridLine
        {
            // The setter only stores the flag; it takes effect when OnContentChanged or
            // OnSelectItemsChanged next rebuild their bitmaps.
            get { return _gridline; }
            set { _gridline = value; }
        }

        public CustomListView()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();

            // On Windows CE the header height, row height and scroll step are scaled by screen
            // width / 240; the scroll-bar width and thumb minimums stay unscaled.
            if (Environment.OSVersion.Platform == PlatformID.WinCE)
            {
                _constRate = Screen.PrimaryScreen.Bounds.Width * 1.0 / 240;
            }
            _head_height = (int)(_head_height * _constRate);
            _heigth_line = (int)(_heigth_line * _constRate);
            _basestep = (int)(_basestep * _constRate);

            // Header fill colour is taken once here, so a later BackColor change does not recolour
            // the header strip.
            _backcolor = this.BackColor;

            #region 用户添加事件

            // Wires the private change events to this control's own renderers; CalculateTitle,
            // CalculateBlock and OnMouseUp raise these events to keep the cached bitmaps up to
            // date.
            ClickColumnHead += new dClickColumnHeader(OnCLVColHeaderClick);
            OnContentChangedEvent += new EventHandler_ContentChanged(OnContentChanged);
            OnTitleChangedEvent += new EventHandler_TitleChanged(OnTitleChanged);
            SelectedIndexChanged += new dSelectIndexChanged(OnSelectItemsChanged);
            OnHScrollBlockChangedEvent += new EventHandler_HBlock(OnHScrollBlockChanged);
            OnVScrollBlockChangedEvent += new EventHandler_VBlock(OnVScrollBlockChanged);
            #endregion
            // Colour last used to fill the content bitmap; OnPaintBackground compares BackColor
            // with it to detect a change and redraw the content.
            _ncolormemorybmp = this.BackColor;
        }

        /// <summary>
        /// Frees the cached bitmaps and the off-screen Graphics when the object is finalized, in
        /// the same order as DisposeByHand.
        /// </summary>
        ~CustomListView()
        {
            if (_memorybmp != null)
            {
                _memorybmp.Dispose();
                _memorybmp = null;
            }
            if (myg != null)
            {
                myg.Dispose();
            }
            if (_contentimg != null)
            {
                _contentimg.Dispose();
                _contentimg = null;
            }
            if (_titleimg != null)
            {
                _titleimg.Dispose();
                _titleimg = null;
            }
            if (_itemselectimg != null)
            {
                _itemselectimg.Dispose();
                _itemselectimg = null;
            }
            if (_HScrollblockimg != null)
            {
                _HScrollblockimg.Dispose();
                _HScrollblockimg = null;
            }
            if (_VScrollblockimg != null)
            {
                _VScrollblockimg.Dispose();
                _VScrollblockimg = null;
            }
        }
        /// <summary>
        /// 手动释放绘图资源
        /// </summary>
        public void DisposeByHand()
        {
            // Frees the cached bitmaps; nulling each field lets the On...Changed renderers and
            // OnPaintBackground re-create them when they next find null.
            if (_memorybmp != null)
            {
                _memorybmp.Dispose();
                _memorybmp = null;
            }
            if (myg != null)
            {
                myg.Dispose();
            }
            if (_contentimg != null)
            {
                _contentimg.Dispose();
                _contentimg = null;
            }
            if (_titleimg != null)
            {
                _titleimg.Dispose();
                _titleimg = null;
            }
            if (_itemselectimg != null)
            {
                _itemselectimg.Dispose();
                _itemselectimg = null;
            }
            if (_HScrollblockimg != null)
            {
                _HScrollblockimg.Dispose();
                _HScrollblockimg = null;
            }
            if (_VScrollblockimg != null)
            {
                _VScrollblockimg.Dispose();
                _VScrollblockimg = null;
            }
        }
        protected override void OnParentChanged(EventArgs e)
        {
            // Builds the off-screen bitmap at the current control size each time the parent
            // changes, releasing the old one and its Graphics first.
            if (_memorybmp != null)
                _memorybmp.Dispose();
            if (myg != null)
            {
                myg.Dispose();
            }
            // Captures border style and scroll-bar setting so OnPaintBackground can re-apply them
            // when the size later differs from this bitmap.
            _tmpbordeType = SoBorderStyle;
            _tmpFlashScrolllbar = IsShowScrollbar;
            _memorybmp = new Bitmap(this.Width, this.Height);
            myg = Graphics.FromImage(_memorybmp);
            myg.Clear(this.BackColor);

            // Renders the content bitmap only while there are no rows; OnContentChanged itself
            // returns at once until the columns have given a width.
            if (_items.Count == 0 && OnContentChangedEvent != null)
            {
                OnContentChangedEvent();
            }
            base.OnParentChanged(e);
        }

        /// <summary>
        /// 绘制拖选框和列宽拖动线
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            // The drag rectangle is normalised with Min and Abs so dragging up or left works: a
            // press at (50,80) with the pointer at (20,30) gives a rectangle at (20,30) of size
            // 30x50.
            base.OnPaint(e);
            if (_drawing)
            {
                int left = Math.Min(_lastPoint.X, _currentPoint.X), top = Math.Min(_lastPoint.Y, _currentPoint.Y);
                e.Graphics.DrawRectangle(new Pen(Color.Red),
                    left, top,
                    Math.Abs(_lastPoint.X - _currentPoint.X), Math.Abs(_lastPoint.Y - _currentPoint.Y));
            }

            // While a column is being resized, a dashed red line runs from the top of the header
            // to the bottom of the view at the pointer's x.
            if (_columnhead_moving)
            {
                //列拖动线
                Pen p = new Pen(Color.Red); p.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                e.Graphics.DrawLine(p, _currentPoint.X, _starty - _head_height, _currentPoint.X, _starty + PViewHeight);
            }
        }
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // The first paint can come before OnParentChanged has made the off-screen bitmap, so
            // it is created here at control size.
            if (_memorybmp == null) //第一次调用时还没有_memorybmp
            {
                _memorybmp = new Bitmap(this.Width, this.Height);
                myg.Dispose(); myg = Graphics.FromImage(_memorybmp);

            }
            // On a resize, assigning the saved border style recomputes the origin, view size and
            // thumb lengths for the new dimensions and resets the scroll; CalculateTitle then
            // rebuilds the bitmaps. This must come before the bitmap is replaced below, because
            // both blocks test the same size mismatch.
            if (_memorybmp.Width != this.Width || _memorybmp.Height != this.Height)
            {
                SoBorderStyle = _tmpbordeType;//当进行控件宽高发生变化时，边框0类型并不会发生变化
                IsShowScrollbar = _tmpFlashScrolllbar;
                CalculateTitle();
            }
            // The off-screen bitmap is rebuilt whenever its size differs from the control's.
            if (_memorybmp.Width != this.Width || _memorybmp.Height != this.Height)
            {
                _memorybmp.Dispose(); myg.Dispose();
                _memorybmp = new Bitmap(this.Width, this.Height);
                myg = Graphics.FromImage(_memorybmp);
            }

            Brush backgoudbrush = new SolidBrush(this.BackColor);
            Brush redbrush = new SolidBrush(Color.Red);
            // A BackColor change triggers a content redraw so the fill behind rows matches the new
            // colour.
            if (_ncolormemorybmp != this.BackColor)
            {
                //内容区内容
                if (OnContentChangedEvent != null) OnContentChangedEvent();
                _ncolormemorybmp = this.BackColor;
            }
            // During a content drag the last composed frame is reused, so OnPaint draws the
            // selection rectangle over an unchanged picture; the full compose resumes once the
            // mouse-up handler clears the flag.
            if (_drawing == true)
            {
                e.Graphics.DrawImage(_memorybmp, 0, 0);
                return;
            }
            // Same reuse during a column resize; the bitmaps are rebuilt in OnMouseUp once the
            // drag ends.
            if (_columnhead_moving)
            {
                e.Graphics.DrawImage(_memorybmp, 0, 0);
                return;
            }

            // Composes in layers, later ones covering earlier: white, content, selection overlay,
            // header, bar backgrounds, arrows, thumbs, border. The content source rectangle starts
            // at the scroll distances |_offset_x - _startx| and |_offset_y - _starty|, so
            // _offset_y = 19 - 54 starts the copy at content y 54, the top of row 3.
            myg.Clear(Color.White);
            //绘制内容区
            if (_contentimg != null)
                myg.DrawImage(_contentimg, _startx, _starty,
                new Rectangle(Math.Abs(_offset_x - _startx), Math.Abs(_offset_y - _starty), PViewWidth, PViewHeight), GraphicsUnit.Pixel);
            //标记所选行
            if (_Hilight && SelectRowIndexList.Count != 0 && _ItemYvalue.Count != 0)
            {
                // Pastes the selection bitmap at the screen y of the first selected row, its
                // content top plus _offset_y plus 1. Example: row 5 with 18 px rows sits at
                // content y 90; with _offset_y = 19 - 36 = -17 it lands at 74. The height covers
                // one row per selected index.
                myg.DrawImage(_itemselectimg, _startx, _ItemYvalue[SelectRowIndexList[0]] + _offset_y + 1,
                new Rectangle(Math.Abs(_offset_x - _startx), 0, PViewWidth, SelectRowIndexList.Count * _heigth_line - 1), GraphicsUnit.Pixel);
            }
            //绘制标题栏
            if (_hBigwhite && _titleimg != null)
            {
                // The header slice uses the same horizontal distance as the content, so header
                // columns stay over their content columns while scrolling.
                myg.DrawImage(_titleimg, _startx, _starty - _head_height,
                new Rectangle(Math.Abs(_offset_x - _startx), 0, PViewWidth, _head_height), GraphicsUnit.Pixel);
            }

            // Bar backgrounds are drawn first and the arrow images over them.
            DrawVScrollBarBK(myg);
            DrawHScrollBarBK(myg);
            DrawTriangles(myg);

            if (_HScrollbarBlock && _HScrollblockimg != null)
            {
                // The horizontal thumb is placed at scrooll_H_Width, which is already an absolute
                // x, on the strip just below the view.
                myg.DrawImage(_HScrollblockimg, scrooll_H_Width,
                    PViewHeight + _starty,
                    new Rectangle(0, 0, scrollbarScollwidth, _scrollweith), GraphicsUnit.Pixel);
            }
            if (_vbigwhite && _VScrollblockimg != null)
            {
                // The vertical thumb goes in the strip right of the view, at the absolute y held
                // in scrooll_V_Height.
                myg.DrawImage(_VScrollblockimg, _startx + PViewWidth,
                    scrooll_V_Height,
                    new Rectangle(0, 0, _scrollweith, scrollbarvScollheight), GraphicsUnit.Pixel);
            }

            if (_showborder)
            {
                Draw_MainBorder(myg, 0, 0, this.Width, this.Height);
            }

            // One copy of the finished frame to the screen, so the partial layers are never shown.
            e.Graphics.DrawImage(_memorybmp, 0, 0);
            backgoudbrush.Dispose();
            redbrush.Dispose();
        }
        /// <summary>
        /// 鼠标按下时判断点击的区域并进行相应处理
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Only the left button counts, read from the static Control.MouseButtons state. Areas
            // are tested in order: horizontal bar, vertical bar, content, header; a press
            // elsewhere clears the drag state. The press point is kept in _lastPoint for selection
            // and in _tempPoint for thumb drags.
            base.OnMouseDown(e);
            if (System.Windows.Forms.Control.MouseButtons == MouseButtons.Left)             //左键被按下
            {
                int selectrowindex_1;
                selectrowindex_1 = SelectRowIndex;
                bool refresh = false;
                _lastPoint = new Point(e.X, e.Y);
                _tempPoint = _lastPoint;
                int intvalue;
                // The horizontal bar is the strip one bar-width high under the view; it only
                // responds while scroll bars are shown.
                if (Mouse_inTheRect(_lastPoint, new Rectangle(_startx, _starty + _viewHeight, _viewWidth, _scrollweith)) && IsShowScrollbar)
                {
                    _current_drag_node = BlockNode.BN_Hscrollbar;
                    _HScrollbarBlock = true;
                    _hBigwhite = true;
                    int itemstotalwidth = 0;
                    // Total width of all columns, as the right edge of the last column.
                    if (_colItems.Count > 0) itemstotalwidth =
                        GetColumnsWidth(_columns.Count - 1, _columns);
                    //水平滚动条滚动块
                    if (itemstotalwidth > PViewWidth)//绘制滚动块
                    {
                        int scroll_v = 0;
                        // x relative to the bar start selects the zone: left arrow, track before
                        // the thumb, thumb, track after the thumb, otherwise the right arrow.
                        intvalue = _lastPoint.X - _startx;
                        if (intvalue <= _scrollweith)
                        {
                            // Left arrow: scroll back by _basestep and place the thumb in
                            // proportion (arrow end + distance x track / total). Example: track
                            // 150, total 400, distance 60 after the step gives a thumb at 17 + 22
                            // = 39. When the thumb is already near the start, both snap to the
                            // beginning.
                            scroll_v = _basestep * (PViewWidth - 2 * _scrollweith) / itemstotalwidth;
                            if (scrooll_H_Width - scroll_v > _startx + _scrollweith)
                            {
                                _offset_x += _basestep;
                                scrooll_H_Width = _startx + _scrollweith + Math.Abs(_offset_x - _startx) *
                                     (PViewWidth - 2 * _scrollweith) / GetColumnsWidth(_columns.Count - 1, _columns);
                                if (scrooll_H_Width > _startx + PViewWidth - _scrollweith - scrollbarScollwidth)
                                    scrooll_H_Width = _startx + PViewWidth - _scrollweith - scrollbarScollwidth;
                            }
                            else
                            {
                                scrooll_H_Width = _startx + _scrollweith;
                                _offset_x = _startx;
                            }
                            refresh = true;
                        }
                        else if (intvalue > _scrollweith && intvalue < scrooll_H_Width)//单击滚动条前 panel
                        {
                            // Clicking the track left of the thumb jumps the thumb to the click
                            // and scrolls the content by the gap scaled by total/track. Example:
                            // thumb at 100, click at 60, total 400, track 150 moves the content 40
                            // x 400 / 150 = 106 px.
                            _offset_x += (scrooll_H_Width - intvalue) * itemstotalwidth / (PViewWidth - 2 * _scrollweith);
                            scrooll_H_Width = intvalue;
                            refresh = true;
                        }
                        else if (intvalue >= scrooll_H_Width && intvalue <= scrooll_H_Width + scrollbarScollwidth)//滚动块移动
                        {
                            // A press on the thumb starts a drag; OnMouseMove moves it from here
                            // on.
                            _current_drag_node = BlockNode.BN_HerscrollBlock;
                            _currentPoint = _lastPoint;
                        }
                        else if (intvalue > scrollbarScollwidth + scrooll_H_Width && intvalue <= PViewWidth - _scrollweith)//单机滚动条后 panel
                        {
                            // Track right of the thumb: the thumb moves right by the gap and the
                            // content scrolls left by the gap scaled by total/track.
                            scroll_v = intvalue - scrooll_H_Width - scrollbarScollwidth;
                            _offset_x -= scroll_v * itemstotalwidth / (PViewWidth - 2 * _scrollweith);
                            scrooll_H_Width = scrooll_H_Width + scroll_v;
                            refresh = true;
                        }
                        else//单击往右按钮
                        {
                            // Right arrow: if one step would pass the end, the thumb is pinned and
                            // the offset set so the last column's right edge meets the view's
                            // right edge, _startx - (total - view); with total 400 and view 182
                            // that is 1 - 218 = -217.
                            scroll_v = _basestep * (PViewWidth - 2 * _scrollweith) / itemstotalwidth;
                            if (scroll_v + scrooll_H_Width > _startx + PViewWidth - _scrollweith - scrollbarScollwidth)
                            {
                                //滚动块到最右边
                                scrooll_H_Width = _startx + PViewWidth - _scrollweith - scrollbarScollwidth;
                                //总的偏移量
                                _offset_x = _startx - (GetColumnsWidth(_columns.Count - 1, _columns) - PViewWidth);
                            }
                            else
                            {
                                _offset_x -= _basestep;
                                scrooll_H_Width = _startx + _scrollweith + Math.Abs(_offset_x - _startx) *
                                    (PViewWidth - 2 * _scrollweith) / GetColumnsWidth(_columns.Count - 1, _columns);
                            }
                            refresh = true;
                        }
                    }
                }
                else if (Mouse_inTheRect(_lastPoint, new Rectangle(_startx + _viewWidth, _starty - _head_height, _scrollweith, _head_height + _viewHeight))
                    && IsShowScrollbar)//垂直滚动条
                {
                    // The vertical bar spans the header as well; intvalue is the y measured from
                    // the top of that bar.
                    _current_drag_node = BlockNode.BN_Vscrollbar;
                    _vbigwhite = true;
                    int scroll_v = 0;
                    intvalue = e.Y - _starty + _head_height;
                    // Vertical scrolling only acts when the rows are taller than the view.
                    if (_rows.Count * _heigth_line > PViewHeight)
                    {
                        if (intvalue <= _scrollweith)//单机按钮
                        {
                            // Track pixels per row, used to see whether one more step up would
                            // pass the top of the track.
                            scroll_v = (PViewHeight + _head_height - 2 * _scrollweith) / _rows.Count;
                            if (scrooll_V_Height - scroll_v < _starty - _head_height + _scrollweith)
                            {
                                _offset_y = _starty;
                                scrooll_V_Height = _starty - _head_height + _scrollweith;
                            }
                            else
                            {
                                // Scrolls up by one row unless the view is already at the top
                                // of the content.
                                if (_offset_y < _starty)//滚动到最底端不再滚动 dir panel
                                    _offset_y += _heigth_line;
                                if (_offset_y > _starty)/*panel顶端的坐标对应的就是起始行，那么起始行不可能超过panel的顶端*/
                                    _offset_y = _starty;
                                // Snaps the scroll distance to a row top so the first visible row
                                // is whole, then places the thumb in proportion. Example: distance
                                // 36, header 18, view 114, bars 16, 20 rows: thumb = 17 + 36 x 100
                                // / 360 = 27.
                                int rowstart = Math.Abs(_offset_y - _starty);
                                ConvertToItemStarty(ref rowstart);
                                _offset_y = _starty - rowstart;//转换到起始行的
                                scrooll_V_Height = _starty - _head_height + _scrollweith +
                                    Math.Abs(_offset_y - _starty) * (_head_height + PViewHeight - 2 * _scrollweith) / (_rows.Count * _heigth_line);
                                // Keeps the recomputed thumb from running past the bottom of the
                                // track.
                                if (scrooll_V_Height > _starty + _viewHeight - _scrollweith - scrollbarvScollheight)
                                {
                                    scrooll_V_Height = _starty + _viewHeight - _scrollweith - scrollbarvScollheight;
                                }
                            }
                            refresh = true;
                        }
                        else if (intvalue > _scrollweith && intvalue < scrooll_V_Height)//单机于滚动条上方 dir panel
                        {
                            // Track above the thumb: the thumb jumps to the click and the content
                            // scrolls up by the gap scaled by content height / track length.
                            _offset_y += (scrooll_V_Height - intvalue) * (_heigth_line * _rows.Count) / (PViewHeight - 2 * _scrollweith + _head_height);
                            scrooll_V_Height = intvalue;
                            refresh = true;
                        }
                        else if (intvalue >= scrooll_V_Height && intvalue <= scrooll_V_Height + scrollbarvScollheight)
                        {
                            // A press on the vertical thumb starts a drag handled by OnMouseMove.
                            _current_drag_node = BlockNode.BN_VerscrollBlock;

                            _currentPoint = _lastPoint;
                        }
                        else if (intvalue > scrollbarvScollheight + scrooll_V_Height
                            && intvalue < PViewHeight - _scrollweith)//dir panel
                        {

                            // Track below the thumb: the thumb moves down by the gap and the
                            // content scrolls by the gap scaled the same way.
                            scroll_v = intvalue - scrooll_V_Height - scrollbarvScollheight;
                            _offset_y -= scroll_v * (_heigth_line * _rows.Count) / (PViewHeight - 2 * _scrollweith + _head_height);
                            scrooll_V_Height = scrooll_V_Height + scroll_v;
                            refresh = true;
                        }
                        else
                        {
                            // Down arrow: if a step would pass the bottom, pin to the last page,
                            // _starty - (rows x line - view); 20 rows of 18 in a 114 px view give
                            // 19 - 246 = -227.
                            scroll_v = (PViewHeight + _head_height - 2 * _scrollweith) / _rows.Count;
                            if (scrooll_V_Height + scroll_v + _scrollweith + scrollbarvScollheight > PViewHeight + _starty)
                            {
                                _offset_y = _starty - (_rows.Count * _heigth_line - PViewHeight);
                                scrooll_V_Height = _starty + _viewHeight - _scrollweith - scrollbarvScollheight + 1;
                            }
                            else
                            {
                                // Otherwise scroll down one row, clamp to the last page and place
                                // the thumb from the new distance.
                                _offset_y -= _heigth_line;
                                if (_offset_y < _starty - (_rows.Count * _heigth_line - PViewHeight))
                                    _offset_y = _starty - (_rows.Count * _heigth_line - PViewHeight);
                                scrooll_V_Height = _starty - _head_height + _scrollweith +
                                    Math.Abs(_offset_y - _starty) * (_head_height + PViewHeight - 2 * _scrollweith) / (_rows.Count * _heigth_line);
                                if (scrooll_V_Height > _starty + _viewHeight - _scrollweith - scrollbarvScollheight)
                                {
                                    scrooll_V_Height = _starty + _viewHeight - _scrollweith - scrollbarvScollheight;
                                }
                            }
                            refresh = true;
                        }
                    }
                }
                else if (Mouse_inTheRect(_lastPoint, new Rectangle(_startx, _starty, PViewWidth, PViewHeight)))//内容区
                {
                    // A press in the content only starts a possible drag; the row and column are
                    // chosen in OnMouseUp.
                    _current_drag_node = BlockNode.BN_Content;
                    _currentPoint = _lastPoint;
                    if (selectrowindex_1 != SelectRowIndex)
                        refresh = true;
                }
                else if (Mouse_inTheRect(_lastPoint, new Rectangle(_startx, _starty - _head_height, PViewWidth, PViewHeight)))
                {

                    _current_drag_node = BlockNode.BN_TitleBar;
                    // Looks for a column boundary within 4 px of the press, at the running width
                    // sum plus _offset_x. Example: columns 100 and 80 with _startx and _offset_x
                    // both 1 test boundaries at 102 and 182, so a press at x 99 picks column 0 for
                    // resizing.
                    int widths = _startx;//检测是否在左边界时应该包括最左端边界
                    _columnhead_moving = false;
                    for (int i = 0; i < _columns.Count; i++)
                    {
                        widths += _columns[i].Width;
                        if (e.X >= widths + _offset_x - 4 && e.X <= widths + _offset_x + 4)
                        {
                            _columnhead_index_hover_nosort = i;
                            _columnhead_moving = true;
                            _currentPoint = _lastPoint;
                        }
                        else if (_columnhead_moving) break;
                    }
                    if (_columnhead_moving) refresh = true;
                }
                else //No any Click
                {
                    _current_drag_node = BlockNode.BN_None;
                }
                // Refresh repaints at once so the scrolled view or resize marker shows before the
                // next event.
                if (refresh) Refresh();
            }
        }


        /// <summary>
        /// 鼠标左键按下并移动时，处理滚动块拖动、列宽拖动和内容区拖选
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            // Cleared on every move, so the drag rectangle only shows while a content drag is
            // still in progress.
            _drawing = false;
            if (System.Windows.Forms.Control.MouseButtons == MouseButtons.Left)             //左键被按下
            {
                int mov = 0;
                if (_current_drag_node == BlockNode.BN_HerscrollBlock)
                {
                    _HScrollbarBlock = true;
                    _hBigwhite = true;
                    //处理水平滚动条的内容
                    mov = e.X - _tempPoint.X; _tempPoint.X = e.X;
                    // The delta since the last move is clamped: past the left end the thumb and
                    // offset snap to the start, past the right end they pin to the last page, and
                    // mov is cut to the distance actually moved.
                    if (mov + scrooll_H_Width < _startx + _scrollweith)
                    {
                        mov = _startx + _scrollweith - scrooll_H_Width;
                        scrooll_H_Width = _startx + _scrollweith;
                        _offset_x = _startx;
                    }
                    else if (mov + scrooll_H_Width > _startx + PViewWidth - _scrollweith - scrollbarScollwidth)//检测右界
                    {
                        mov = _startx + PViewWidth - _scrollweith - scrollbarScollwidth - scrooll_H_Width;
                        scrooll_H_Width = _startx + PViewWidth - _scrollweith - scrollbarScollwidth;
                        _offset_x = _startx - (GetColumnsWidth(_columns.Count - 1, _columns) - PViewWidth);
                    }
                    else
                    {
                        scrooll_H_Width = scrooll_H_Width + mov;
                        // Offset from the thumb position: _startx - (thumb - arrow end) x content
                        // width / track. Example: thumb at 47 (30 px in), content 400, track 150:
                        // 1 - 30 x 400 / 150 = -79.
                        _offset_x = -(scrooll_H_Width - _startx - _scrollweith) * _offset_x_standard
                            / (PViewWidth - 2 * _scrollweith) + _startx;
                    }
                    // The resize marker x follows the clamped delta, not the raw pointer.
                    _currentPoint.X += mov;
                    Invalidate();
                }

                else if (_current_drag_node == BlockNode.BN_VerscrollBlock)
                {
                    _vbigwhite = true;
                    _HScrollbarBlock = true;
                    //处理垂直滚动条的内容
                    mov = e.Y - _tempPoint.Y; _tempPoint.Y = e.Y;
                    // Same clamping for the vertical thumb: at the top the view returns to row 0,
                    // at the bottom it pins to the last page.
                    if (scrooll_V_Height + mov < _starty - _head_height + _scrollweith)
                    {
                        mov = _starty - _head_height + _scrollweith - scrooll_V_Height;
                        _offset_y = _starty;
                        scrooll_V_Height = _starty - _head_height + _scrollweith;
                    }
                    else if (scrooll_V_Height + mov > _starty + PViewHeight - scrollbarvScollheight - _scrollweith)//检测下界
                    {
                        mov = _starty + PViewHeight - _scrollweith - scrollbarvScollheight - scrooll_V_Height;
                        _offset_y = _starty - (_rows.Count * _heigth_line - PViewHeight);
                        scrooll_V_Height = _starty + _viewHeight - _scrollweith - scrollbarvScollheight + 1;
                    }
                    else
                    {
                        scrooll_V_Height = scrooll_V_Height + mov;
                        // Offset from the thumb position, then snapped to a row top by
                        // ConvertToItemStarty. Example: _starty 19, thumb at 47, 20 rows of 18,
                        // track 100: distance (47 - 19 + 2) x 360 / 100 = 108, a row top already,
                        // so _offset_y = -89.
                        _offset_y = _starty - (scrooll_V_Height - _starty + 2) * (_heigth_line * _rows.Count)
                            / (PViewHeight - 2 * _scrollweith + _head_height);
                        int rowstart = Math.Abs(_offset_y - _starty);
                        ConvertToItemStarty(ref rowstart);
                        _offset_y = _starty - rowstart;
                    }
                    _currentPoint.Y += mov;
                    Invalidate();
                }
                else if (_current_drag_node == BlockNode.BN_TitleBar)
                {
                    // Resizing: the dragged column's width changes by the pointer delta.
                    // CalculateTitle skips the bitmap rebuild while _columnhead_moving is set, and
                    // if the columns no longer fill the view, Reposition resets scroll and
                    // selection.
                    if (_columnhead_index_hover_nosort != -1)
                    {
                        // The array is new but its elements are the column objects themselves, so
                        // changing Width here resizes the real column.
                        zColItems[_columnhead_index_hover_nosort].Width += e.X - _currentPoint.X;
                        _currentPoint.X += e.X - _currentPoint.X;
                        CalculateTitle();
                        if (GetColumnsWidth(_columns.Count - 1, _columns) < PViewWidth)
                            Reposition();
                        Invalidate();
                    }
                }
                else if (_current_drag_node == BlockNode.BN_Content)
                {
                    // Content drag: the rectangle corner follows the pointer and _drawing makes
                    // OnPaintBackground reuse the last frame while OnPaint draws the rectangle.
                    _currentPoint.X = e.X; _currentPoint.Y = e.Y; _drawing = true;
                    Invalidate();
                }
            }
        }
		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			_drawing = false;
			_columnhead_index_hover_nosort = -1;
			// A release at the press point selects the cell under it; any movement selects the
			// range of rows and columns the rectangle spans.
			if (_current_drag_node == BlockNode.BN_Content)
			{
				if (_currentPoint == _lastPoint)
					SelectAtPoint(_lastPoint);
				else
					SelectRange(_lastPoint, _currentPoint);
				if (SelectRowIndexList.Count != 0) _Hilight = true;
			}

			_current_drag_node = BlockNode.BN_None;

			// Ending a column resize fires the rebuilds CalculateTitle skipped during the drag:
			// header, content, horizontal thumb, then the selection bitmap.
			if (_columnhead_moving)
			{
				if (OnTitleChangedEvent != null) OnTitleChangedEvent();
				if (OnContentChangedEvent != null) OnContentChangedEvent();
				if (OnHScrollBlockChangedEvent != null) OnHScrollBlockChangedEvent();
				if (SelectedIndexChanged != null) SelectedIndexChanged(this, new EventArgs());
				_columnhead_moving = false;
				Invalidate();
			}
			Refresh();
		}


        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
        }

        /// <summary>
        /// Public and shaped like an event handler so it can be attached to a button or menu. With
        /// no row selected it scrolls up one row like the up arrow; with a selection it moves the
        /// selection up one row and scrolls to keep it visible.
        /// </summary>
        public void MoveUp(object sender, EventArgs e)
        {
            //行选择，行最开始
            if (SelectRowIndex == -1)
            {
                if (_items.Count * _heigth_line > PViewHeight)
                {
                    // Track pixels per row; if the thumb is closer to the top than that, the view
                    // snaps to the first row.
                    int valuetemp = (PViewHeight + _head_height - 2 * _scrollweith) / _items.Count;
                    if (scrooll_V_Height - valuetemp < _starty - _head_height + _scrollweith)
                    {
                        _offset_y = _starty;
                        scrooll_V_Height = _starty - _head_height + _scrollweith;
                    }
                    else
                    {
                        _offset_y += _heigth_line;
                        if (_offset_y > _starty)/*panel顶端的坐标对应的就是起始行，那么起始行不可能超过panel的顶端*/
                            _offset_y = _starty;
                        scrooll_V_Height = _starty - _head_height + _scrollweith +
                        Math.Abs(_offset_y - _starty) * (_head_height + PViewHeight - 2 * _scrollweith) / (_items.Count * _heigth_line);
                        if (scrooll_V_Height > _starty + _viewHeight - _scrollweith - scrollbarvScollheight)
                        {
                            scrooll_V_Height = _starty + _viewHeight - _scrollweith - scrollbarvScollheight;
                        }
                    }
                }
            }
            else
            {
                //行被选中后，不能再按页变化了
                if (SelectRowIndex > 0)
                {
                    // Assigning SelectRowIndex collapses a multi-row selection to one row and
                    // raises SelectedIndexChanged, which redraws the selection bitmap.
                    SelectRowIndex -= 1;
                }
                EnSureVisible(SelectRowIndex);
            }
            this.Invalidate();
        }
        /// <summary>
        /// Mirror of MoveUp: scrolls down one row with no selection, otherwise moves the selected
        /// row down, stopping at the last row.
        /// </summary>
        public void MoveDown(object sender, EventArgs e)
        {
            if (SelectRowIndex == -1)
            {
                if (_items.Count * _heigth_line > PViewHeight)
                {
                    int valuetemp = (PViewHeight + _head_height - 2 * _scrollweith) / _items.Count;
                    if (scrooll_V_Height + valuetemp + _scrollweith + scrollbarvScollheight >
                        PViewHeight + _starty)
                    {
                        // Pins the view to the last page when one more row would take the thumb
                        // past the bottom.
                        _offset_y = _starty - (_items.Count * _heigth_line - PViewHeight);
                        scrooll_V_Height = _starty + _viewHeight - _scrollweith - scrollbarvScollheight;
                    }
                    else
                    {
                        _offset_y -= _heigth_line;
                        if (_offset_y < _starty - (_items.Count * _heigth_line - PViewHeight))
                            _offset_y = _starty - (_items.Count * _heigth_line - PViewHeight);
                        scrooll_V_Height = _starty - _head_height + _scrollweith +
                        Math.Abs(_offset_y - _starty) * (_head_height + PViewHeight - 2 * _scrollweith) / (_items.Count * _heigth_line);
                        if (scrooll_V_Height > _starty + _viewHeight - _scrollweith - scrollbarvScollheight)
                        {
                            scrooll_V_Height = _starty + _viewHeight - _scrollweith - scrollbarvScollheight;
                        }
                    }
                }
            }
            else
            {
                // Stays on the last row; EnSureVisible still scrolls it into view.
                if (SelectRowIndex < _items.Count - 1)
                {
                    SelectRowIndex += 1;
                }
                EnSureVisible(SelectRowIndex);
            }
            this.Invalidate();
        }
        /// <summary>
        /// Same behaviour as the left-arrow button, for external callers; nothing happens when the
        /// columns fit the view.
        /// </summary>
        public void MoveLeft(object sender, EventArgs e)
        {
            int ntitalwidth = 0;
            foreach (subItem i in _colItems) ntitalwidth += i.Width;

            if (ntitalwidth > PViewWidth)
            {
                int scroll_v = 0;
                scroll_v = _basestep * (PViewWidth - 2 * _scrollweith) / ntitalwidth;
                if (scrooll_H_Width - scroll_v > _startx + _scrollweith)//单击滚动条前 panel
                {
                    _offset_x += _basestep;
                    scrooll_H_Width = _startx + _scrollweith + Math.Abs(_offset_x - _startx) *
                         (PViewWidth - 2 * _scrollweith) / GetColumnsWidth(_columns.Count - 1, _columns);
                    if (scrooll_H_Width > _startx + PViewWidth - _scrollweith - scrollbarScollwidth)
                        scrooll_H_Width = _startx + PViewWidth - _scrollweith - scrollbarScollwidth;
                }
                else
                {
                    scrooll_H_Width = _startx + _scrollweith;
                    _offset_x = _startx;
                }
            }
            this.Invalidate();
        }
        /// <summary>
        /// Same behaviour as the right-arrow button; at the end the view pins so the last column's
        /// right edge meets the view edge.
        /// </summary>
        public void MoveRight(object sender, EventArgs e)
        {
            int ntitalwidth = 0;
            foreach (subItem i in _colItems) ntitalwidth += i.Width;

            if (ntitalwidth > PViewWidth)
            {
                int scroll_v = 0;
                scroll_v = _basestep * (PViewWidth - 2 * _scrollweith) / ntitalwidth;
                if (scroll_v + scrooll_H_Width > _startx + PViewWidth - _scrollweith - scrollbarScollwidth)
                {
                    //滚动块到最右边
                    scrooll_H_Width = _startx + PViewWidth - _scrollweith - scrollbarScollwidth;
                    //总的偏移量
                    _offset_x = _startx - (GetColumnsWidth(_columns.Count - 1, _columns) - PViewWidth);
                }
                else
                {
                    _offset_x -= _basestep;
                    scrooll_H_Width = _startx + _scrollweith + Math.Abs(_offset_x - _startx) *
                        (PViewWidth - 2 * _scrollweith) / GetColumnsWidth(_columns.Count - 1, _columns);
                }
            }
            this.Invalidate();
        }
        /// <summary>
        /// 重新计算列总宽度和水平滚动块，并重绘标题和内容位图
        /// </summary>
        private void CalculateTitle()
        {
            // Total column width drives the horizontal thumb, the width of every cached bitmap and
            // whether the thumb is drawn.
            int ntitalwidth = 0;
            foreach (subItem i in _columns) ntitalwidth += i.Width;
            // Writes the backing field directly so the length can be 0, which turns the thumb off
            // and makes OnHScrollBlockChanged return early.
            if (ntitalwidth <= _viewWidth || ntitalwidth <= 0) nscroolbarScollwidth = 0;
            else
            {
                // After resizing the thumb, if its right end passes the right arrow it is pulled
                // left. Example: track end 167, thumb at 120 and 68 wide ends at 188, so it moves
                // to 120 - 21 = 99.
                scrollbarScollwidth = _viewWidth * (_viewWidth - 2 * _scrollweith) / ntitalwidth;
                if (scrooll_H_Width + scrollbarScollwidth > _startx + PViewWidth - _scrollweith)
                {
                    scrooll_H_Width = scrooll_H_Width -
                        (scrooll_H_Width + scrollbarScollwidth - (_startx + PViewWidth - _scrollweith));
                }
            }

            // Bitmap width is the total column width but at least the control width; columns of
            // 150 in a 200-wide control give 200.
            _offset_x_standard = ntitalwidth;
            _offset_x_standard = _offset_x_standard < this.Width ? this.Width : _offset_x_standard;

            if (nscroolbarScollwidth > 0)
                this._HScrollbarBlock = true;
            else this._HScrollbarBlock = false;
            // During a column resize only sizes are updated; OnMouseUp raises the bitmap rebuilds
            // when the drag ends.
            if (_columnhead_moving)
                return;

            // Content is rebuilt before the header and thumb, and it also regenerates the row tops
            // in _ItemYvalue.
            if (OnContentChangedEvent != null) OnContentChangedEvent();
            if (OnTitleChangedEvent != null) OnTitleChangedEvent();
            if (OnHScrollBlockChangedEvent != null) OnHScrollBlockChangedEvent();
        }
        /// <summary>
        /// 重新计算垂直滚动块和内容区偏移，并重绘内容位图
        /// </summary>
        private void CalculateBlock()
        {
            // Recomputes the vertical thumb and offset for the current rows, then rebuilds the
            // content, vertical thumb and selection bitmaps through events.
            int itemcount = _rows.Count;
            // Old thumb length, used below to keep the thumb's bottom edge in place when its
            // length changes.
            int v_scroll_height = nscroolbarvScollheight;
            if (itemcount * _heigth_line <= _viewHeight || itemcount * _heigth_line <= 0) nscroolbarvScollheight = 0;
            else
            {
                scrollbarvScollheight = _viewHeight * (_viewHeight + _head_height - 2 * _scrollweith) /
                (itemcount * _heigth_line);
            }
            if (v_scroll_height != 0)
                scrooll_V_Height = scrooll_V_Height - (nscroolbarvScollheight - v_scroll_height);

            // Maps the thumb position back to a scroll distance (the same formula as a thumb
            // drag), then snaps it to a row top.
            _offset_y = _starty - (scrooll_V_Height - _starty + 2) * (_heigth_line * _rows.Count) / (PViewHeight - 2 * _scrollweith + _head_height);
            _visual_height = _items.Count * _heigth_line;
            int rowstart = Math.Abs(_offset_y - _starty);
            ConvertToItemStarty(ref rowstart);
            _offset_y = _starty - rowstart;
            if (_visual_height > PViewHeight) _vbigwhite = true; else _vbigwhite = false;
            if (OnContentChangedEvent != null) OnContentChangedEvent();
            if (OnVScrollBlockChangedEvent != null) OnVScrollBlockChangedEvent();
            // Raising SelectedIndexChanged here also redraws the selection bitmap to match the
            // changed rows.
            if (SelectedIndexChanged != null) SelectedIndexChanged(this, new EventArgs());
        }
		/// <summary>
		/// Recomputes everything, then draws the header, the resize marker, both scroll bars and
		/// the border straight onto the off-screen bitmap with its own Graphics.
		/// </summary>
		private void DrawTitle_manager()
		{
			CalculateTitle();
			CalculateBlock();
			Graphics tmpg = Graphics.FromImage(_memorybmp);
			Brush redbrush = new SolidBrush(Color.Red);
			//绘制标题
			DrawCLVTitle(tmpg, _offset_x, _starty - _head_height);

			//绘制拖动线
			if (_columnhead_moving)
			{
				// Marks the column being resized with a red dot and a 2 px bar at its right edge,
				// shifted by _offset_x.
				tmpg.FillEllipse(redbrush, _offset_x + GetColumnsWidth(_columnhead_index_hover_nosort, _columns),
					_starty - _head_height / 2, 5, 5);
				tmpg.FillRectangle(redbrush, _offset_x + GetColumnsWidth(_columnhead_index_hover_nosort, _columns),
					_starty - _head_height, 2, _head_height);
			}

			//绘制滚动条
			if (IsShowScrollbar)
			{
				DrawScrollbar(tmpg, _offset_x, _offset_y, _startx, _starty);
			}

			//绘制边框
			Draw_MainBorder(tmpg, 0, 0, this.Width, this.Height);
			tmpg.DrawImage(_memorybmp, 0, 0);
			redbrush.Dispose();
			tmpg.Dispose();
		}
        /// <summary>
        /// Fixed3D draws a gray outer frame and a white one 1 px inside; FixedSingle draws one
        /// black frame; None draws nothing.
        /// </summary>
        private void Draw_MainBorder(Graphics g, int x, int y, int width, int height)
        {
            switch (_borderStyle)
            {
                case System.Windows.Forms.BorderStyle.Fixed3D:
                    {
                        Pen blackeyepen = new Pen(Color.Gray);
                        Pen whiteeyepen = new Pen(Color.White);
                        g.DrawRectangle(blackeyepen, x, y, width, height);
                        g.DrawRectangle(whiteeyepen, x + 1, y + 1, width - 2, height - 2);
                        blackeyepen.Dispose();
                        whiteeyepen.Dispose();
                    }
                    break;
                case System.Windows.Forms.BorderStyle.FixedSingle:
                    {
                        Pen blackpen = new Pen(Color.Black);
                        g.DrawRectangle(blackpen, x, y, width, height);
                        blackpen.Dispose();
                    }
                    break;
                case System.Windows.Forms.BorderStyle.None:
                    break;
                default:
                    break;
            }
        }
		/// <summary>
		/// Fills the rectangle in c1 and outlines it in c2; the outline lines stop one pixel short
		/// of each corner.
		/// </summary>
		private void DrawBlock(Graphics g, int x, int y, int w, int h, Color c1, Color c2)
		{
			Pen c2p = new Pen(c2);
			Brush c1b = new SolidBrush(c1);
			g.FillRectangle(c1b, x, y, w, h);

			//水平线
			g.DrawLine(c2p, x + 1, y, x + w - 1, y);
			g.DrawLine(c2p, x + 1, y + h, x + w - 1, y + h);

			//垂直线
			g.DrawLine(c2p, x, y + 1, x, y + h - 1);
			g.DrawLine(c2p, x + w, y + 1, x + w, y + h - 1);
			c2p.Dispose();
			c1b.Dispose();
		}
        /// <summary>
        /// Draws the header directly: a gainsboro strip across the view, then one block per column
        /// from x. Text is clipped inside a 2 px margin and left out for columns 3 px wide or less.
        /// </summary>
        private void DrawCLVTitle(Graphics g, int x, int y)
        {
            //先绘制标题线
            Brush textbrush = new SolidBrush(Color.Black);
            Pen grayp = new Pen(Color.Gray);
            Brush titlebrush = new SolidBrush(Color.Gainsboro);
            g.FillRectangle(titlebrush, _startx, _starty - _head_height, PViewWidth, _head_height);
            g.DrawRectangle(grayp, _startx, _starty - _head_height, PViewWidth, _head_height);
            int i = 0, widths = x;
            RectangleF titleRectanglef;
            int current_itemheigth = _head_height;
            for (; i < _colItems.Count; i++)
            {
                DrawBlock(g, widths, y, _colItems[i].Width, current_itemheigth - 1, _backcolor, _bordercolor);

                if (_columns[i].Width > 3)
                {
                    titleRectanglef = new RectangleF(widths + 2, y + 2,
                        _colItems[i].Width - 3, (current_itemheigth - 3) > 0 ? current_itemheigth - 3 : 0);
                    g.DrawString(_colItems[i].Text, this.Font,
                        textbrush, titleRectanglef);
                }
                widths += _colItems[i].Width;
            }
            textbrush.Dispose();
            grayp.Dispose();
            titlebrush.Dispose();
        }
        /// <summary>
        /// 直接在指定画布上绘制可见行的背景、网格线和文本
        /// </summary>
        private void DrawContentBody(Graphics g, int tmpStartX, int tmpStartY, int x, int y)
        {
            // Draws only the visible rows onto g. The row count rounds up a partial row: a 114 px
            // view with 18 px rows gives 7. A scroll distance of 45 makes row 2 first and starts
            // drawing 9 px above y, so that row is cut at the top.
            Pen p = new Pen(Color.Gray);
            //可见的行数
            int lines = _viewHeight / _heigth_line + ((_viewHeight % _heigth_line > 0) ? 1 : 0);
            int firstrow = Math.Abs(tmpStartY - y) / _heigth_line;
            int rowy = y - Math.Abs(tmpStartY - y) % _heigth_line;
            Brush HilightBrushClient = new SolidBrush(SystemColors.Highlight);
            Brush bgBrushClient = new SolidBrush(this.BackColor);
            for (int i = 0; i < lines; i++)
            {
                if (firstrow + i < _rows.Count && _rows.Count > 0)
                {
                    // Selected rows are filled with the system highlight; others only when their
                    // BackColor differs from the control's.
                    if (SelectRowIndexList.Contains(i + firstrow))
                    {
                        g.FillRectangle(HilightBrushClient, x, rowy, _viewWidth, _heigth_line);
                    }
                    else if (_rows[firstrow + i].BackColor != this.BackColor)
                    {
                        bgBrushClient = new SolidBrush(_rows[firstrow + i].BackColor);
                        g.FillRectangle(bgBrushClient, x, rowy, _viewWidth, _heigth_line);
                    }
                    rowy += _heigth_line;
                }
            }
            HilightBrushClient.Dispose();
            bgBrushClient.Dispose();
            int colx = 0;
            //画内容边框
            if (GridLine)
            {
                // Grid lines: one under each visible row and one at each column's right edge,
                // starting at tmpStartX.
                int right = x + _viewWidth;
                rowy = y - Math.Abs(tmpStartY - y) % _heigth_line;
                for (int i = 0; i < lines; i++)
                {
                    rowy += _heigth_line;
                    g.DrawLine(p, x, rowy, right, rowy);
                }
                int bottom = y + _viewHeight;
                colx = tmpStartX;
                for (int i = 0; i < _colItems.Count; i++)
                {
                    colx += _colItems[i].Width;
                    g.DrawLine(p, colx, y, colx, bottom);
                }
            }
            //画内容
            colx = tmpStartX + 2;
            rowy = y + 1 - Math.Abs(tmpStartY - y) % _heigth_line;
            RectangleF rf;
            Brush textbrush = new SolidBrush(Color.Black);
            for (int j = 0; j < lines; j++)
            {
                if (firstrow + j >= _rows.Count) break;
                // Selected rows get white text, the rest black; cells stop at the shorter of the
                // column count and the row's sub-item count.
                if (SelectRowIndexList.Contains(j + firstrow))
                {
                    textbrush = new SolidBrush(Color.White);
                }
                else
                {
                    textbrush = new SolidBrush(Color.Black);
                }
                colx = tmpStartX + 2;
                for (int k = 0; k < _colItems.Count && k < _rows[firstrow + j].SubItems.Count; k++)
                {
                    if (_columns[k].Width > 3)
                    {
                        rf = new RectangleF(colx + 2, rowy + 2,
                            _columns[k].Width - 3, (_heigth_line - 3) > 0 ? _heigth_line - 3 : 0);
                        g.DrawString(_rows[firstrow + j].SubItems[k].Text, this.Font, textbrush, rf);
                    }
                    colx += _colItems[k].Width;
                }
                rowy += _heigth_line;
            }
            textbrush.Dispose();
            p.Dispose();
        }
        /// <summary>
        /// Clears both bar areas, draws their edge lines and arrow images, and draws each thumb as
        /// a block in the thumb colours when its length is positive.
        /// </summary>
        private void DrawScrollbar(Graphics g, int tmpStartX, int tmpStartY, int x, int y)
        {
            Pen blankpen = new Pen(Color.LightGray);
            Pen blackpen = new Pen(Color.DarkGray);
            Brush graybrush = new SolidBrush(Color.WhiteSmoke);

            //清空前一次绘制的滚动条
            g.FillRectangle(graybrush,
                x, y + _viewHeight, _viewWidth + _scrollweith, _scrollweith);
            g.FillRectangle(graybrush,
                x + _viewWidth, y - _head_height, _scrollweith, _head_height + _viewHeight + _scrollweith);

            //水平滚动条
            g.DrawLine(blankpen, x, y + _viewHeight, x + _viewWidth, y + _viewHeight);
            g.DrawLine(blackpen, x, y + _viewHeight + _scrollweith, x + _viewWidth, y + _viewHeight + _scrollweith);

            g.DrawImage(QUADATIA.UI.Properties.Resources.Left, x, y + _viewHeight);
            g.DrawImage(QUADATIA.UI.Properties.Resources.Right, x + _viewWidth - _scrollweith, y + _viewHeight);

            if (scrollbarScollwidth > 0)
            {
                DrawBlock(g, x + scrooll_H_Width, y + _viewHeight,
                    scrollbarScollwidth, _scrollweith - 1, _blockcolor, _trianglecolor);
            }
            //垂直滚动条
            g.DrawLine(blankpen, x + _viewWidth, y - _head_height, x + _viewWidth, y + _viewHeight);
            g.DrawLine(blackpen, x + _viewWidth + _scrollweith, y - _head_height, x + _viewWidth + _scrollweith, y + _viewHeight);

            g.DrawImage(QUADATIA.UI.Properties.Resources.Up, x + _viewWidth, y - _head_height);
            g.DrawImage(QUADATIA.UI.Properties.Resources.Down, x + _viewWidth, y + _viewHeight - _scrollweith);

            if (scrollbarvScollheight > 0)
            {
                DrawBlock(g, x + _viewWidth, y - _head_height + scrooll_V_Height,
                    _scrollweith - 1, scrollbarvScollheight, _blockcolor, _trianglecolor);
            }
            blankpen.Dispose();
            blackpen.Dispose();
            graybrush.Dispose();
        }
        /// <summary>
        /// 判断点是否在矩形内
        /// </summary>
        /// <param name="_point">鼠标位置</param>
        /// <param name="rect">区域</param>
        /// <returns></returns>
        private bool Mouse_inTheRect(Point _point, Rectangle rect)
        {
            // All four edges count as inside, unlike Rectangle.Contains, which leaves out Right
            // and Bottom; a point on an edge shared by two areas goes to whichever OnMouseDown
            // tests first.
            if (_point.X >= rect.Left && _point.X <= rect.Right && _point.Y >= rect.Top && _point.Y <= rect.Bottom)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Draws a 3D frame inside the header cell of columnIndex, placed from the column's
        /// unscrolled start. With Temp it draws dark right and bottom edges and a light top;
        /// without it the left edge is light as well.
        /// </summary>
        private void dragBlockCheck(Graphics gh, bool Temp, int columnIndex, int starty)
        {
            Rectangle rect = new Rectangle(GetColumnsStartX(columnIndex, _columns) + 2, 2,
                _columns[columnIndex].Width - 2, _heigth_line - 4);
            Pen temppen = new Pen(Color.White, 2);
            Pen rightPen = new Pen(Color.Black, 2);
            //起始点
            int starx = rect.Left, stary = rect.Top;
            int endx = rect.Width + starx,
                endy = rect.Bottom + stary;
            if (Temp)
            {
                gh.DrawLine(rightPen, endx, endy, endx, stary);
                gh.DrawLine(rightPen, endx, endy, starx, endy);
                gh.DrawLine(temppen, starx, stary, endx, stary);
            }
            else
            {
                gh.DrawLine(temppen, starx, stary, starx, endy);
                gh.DrawLine(rightPen, endx, endy, endx, stary);
                gh.DrawLine(rightPen, endx, endy, starx, endy);
                gh.DrawLine(temppen, starx, stary, endx, stary);
            }
            temppen.Dispose();
            rightPen.Dispose();
        }
        /// <summary>
        /// Left edge of a column: the sum of the widths before it. Widths 100, 80, 60 give 180 for
        /// index 2, and 0 for index 0.
        /// </summary>
        public static int GetColumnsStartX(int columnIndex, List<subItem> _columns)
        {
            int width = 0;
            for (int i = 0; i < columnIndex; i++)
            {
                width += _columns[i].Width;
            }
            return width;
        }
        /// <summary>
        /// Right edge of a column: the sum of the widths up to and including it. Widths 100, 80, 60
        /// give 240 for index 2; callers pass Count - 1 for the total, and an empty list gives -1
        /// and so 0.
        /// </summary>
        public static int GetColumnsWidth(int columnIndex, List<subItem> _columns)
        {
            int width = 0;
            for (int i = 0; i < columnIndex + 1; i++)
            {
                width += _columns[i].Width;
            }
            return width;
        }
        /// <summary>
        /// 使单击的点映射到真实的内容空间中，（搞一个画布）
        /// </summary>
        /// <param name="p"></param>
        private void SelectAtPoint(Point p)
        {
            // With no columns nothing is selected or changed.
            if (_columns == null || _columns.Count < 1) return;

            // Content y of the click: scroll distance plus the distance below _starty. Row =
            // ceil(y / line) - 1, so y 40 with 18 px rows gives row 2, while y 36 exactly falls in
            // row 1.
            int temprowy = Math.Abs(_offset_y - _starty) + p.Y - _starty;
            if (p.Y <= _starty || temprowy > _rows.Count * _heigth_line)
            {
                SelectRowIndex = -1;
            }
            else
                SelectRowIndex = temprowy / _heigth_line - 1 +
                        ((temprowy % _heigth_line > 0) ? 1 : 0);


            // Content x of the click, turned into the first column whose right edge is at or past
            // it; widths 100, 80 and x 150 give column 1.
            int tempSelectColIndex = p.X + Math.Abs(_offset_x - _startx) - _startx;
            if (tempSelectColIndex > GetColumnsWidth(_columns.Count - 1, _colItems)
                    || p.X < _startx)//没有减去scroll滚动区域也是正常的
            {                
                SelectColumnIndex = -1;
            }
            else
                SelectColumnIndex = ColumnsIndexByWidth(tempSelectColIndex, 0, _columns);
        }
        /// <summary>
        /// 鼠标释放相对采用，先获取滚动条相对初始滚动值
        /// 然后获取基坐标系中的行偏移值
        /// 然后获取基坐标系中的列偏移值
        /// </summary>
        /// <param name="p"></param>
        private void GetCellAtPoint(Point p, ref int xi, ref int xj)
        {
            // Like SelectAtPoint, but a point outside the view is moved to the nearest visible
            // edge pixel first, so dragging past the view selects up to the visible edge.
            int tmpValue = Math.Abs(_offset_y - _starty) + p.Y - _starty;
            if (p.Y <= _starty)
            {
                tmpValue = Math.Abs(_offset_y - _starty) + 1;
            }
            else if (p.Y > _starty + _viewHeight)
            {
                tmpValue = Math.Abs(_offset_y - _starty) + _viewHeight - 1;
            }
            xi = tmpValue / _heigth_line - 1 +
                ((tmpValue % _heigth_line > 0) ? 1 : 0);


            int tmpSelectColIndex = p.X + Math.Abs(_offset_x - _startx) - _startx;
            if (p.X <= _startx)
            {
                tmpSelectColIndex = Math.Abs(_offset_x - _startx) + 1;
            }
            else if (p.X > _startx + _viewWidth)
            {
                tmpSelectColIndex = Math.Abs(_offset_x - _startx) + _viewWidth - 1;
            }
            // The column comes from the clamped x in the same way, through ColumnsIndexByWidth.
            xj = ColumnsIndexByWidth(tmpSelectColIndex, 0, _columns);
        }
        private void SelectRange(Point beginP, Point endP)
        {
            if (_columns == null || _columns.Count < 1) return;
            // Clears both lists in place, so no event fires before the new range is filled.
            SelectRowIndexList.Clear();
            SelectColumnIndexList.Clear();
            int RP1 = -1, RP2 = -1;
            int CP1 = -1, CP2 = -1;
            GetCellAtPoint(beginP, ref RP1, ref CP1);
            GetCellAtPoint(endP, ref RP2, ref CP2);
            //上下
            int start, end;
            // Rows from the smaller to the larger end index inclusive are added in ascending
            // order, stopping at the last row.
            start = Math.Min(RP1, RP2); end = Math.Max(RP1, RP2);
            for (int i = start; i <= end; i++)
            {
                if (i >= _items.Count) break;
                SelectRowIndexList.Add(i);
            }
            if (SelectedIndexChanged != null)
                SelectedIndexChanged(this, new EventArgs());
            //左右
            end = Math.Max(CP1, CP2); start = Math.Min(CP1, CP2);
            // Columns are added after the row event fires, inclusive and capped at the last
            // column; column selection raises no event.
            for (int i = start; i <= end; i++)
            {
                if (i >= _columns.Count) break;
                _selectcolindexlist.Add(i);
            }
        }

        /********************/
        /*列表头数据处理方法*/
        private int ColumnsIndexByWidth(int vi, int index, List<subItem> _items)
        {
            // Recursive search from index: returns the first column whose right edge is at or past
            // vi, or -1 once past the last column. Each level sums the widths again from column 0.
            // The parameter _items is the column list passed in, not the row field.
            if (index < 0 || index >= _items.Count) return -1;
            if (vi <= GetColumnsWidth(index, _items))
                return index;
            return ColumnsIndexByWidth(vi, index + 1, _items);
        }
        /// <summary>
        /// Draws the four arrow images at the ends of the horizontal and vertical bars.
        /// </summary>
        public void DrawTriangles(Graphics g)
        {
            g.DrawImage(Properties.Resources.Left, _startx, _starty + PViewHeight);
            g.DrawImage(Properties.Resources.Right, _startx + PViewWidth - _scrollweith, _starty + PViewHeight);
            g.DrawImage(Properties.Resources.Up, _startx + PViewWidth, _starty - _head_height);
            g.DrawImage(Properties.Resources.Down, _startx + PViewWidth, _starty + PViewHeight - _scrollweith);
        }
        /// <summary>
        /// Paints the horizontal bar strip with a light top line and a darker bottom line.
        /// </summary>
        public void DrawHScrollBarBK(Graphics g)
        {
            Pen pen1 = new Pen(Color.LightGray);
            Pen pen2 = new Pen(Color.DarkGray);
            Brush brush1 = new SolidBrush(Color.WhiteSmoke);
            g.FillRectangle(brush1,
                _startx, _starty + _viewHeight, _viewWidth + _scrollweith, _scrollweith + 2);
            g.DrawLine(pen1, _startx, _starty + _viewHeight, _startx + _viewWidth, _starty + _viewHeight);
            g.DrawLine(pen2, _startx, _starty + _viewHeight + _scrollweith - 1, _startx + _viewWidth, _starty + _viewHeight + _scrollweith - 1);
            pen1.Dispose();
            pen2.Dispose();
            brush1.Dispose();
        }
        /// <summary>
        /// Paints the vertical bar strip, which spans the header and the view, with light and dark
        /// edge lines.
        /// </summary>
        public void DrawVScrollBarBK(Graphics g)
        {
            Pen pen1 = new Pen(Color.LightGray);
            Pen pen2 = new Pen(Color.DarkGray);
            Brush brush1 = new SolidBrush(Color.WhiteSmoke);
            g.FillRectangle(brush1,
                _startx + _viewWidth, _starty - _head_height, _scrollweith, _head_height + _viewHeight + _scrollweith);
            g.DrawLine(pen1, _startx + _viewWidth, _starty - _head_height, _startx + _viewWidth, _starty + _viewHeight);
            g.DrawLine(pen2, _startx + _viewWidth + _scrollweith - 1, _starty - _head_height, _startx + _viewWidth + _scrollweith - 1, _starty + _viewHeight);
            pen1.Dispose();
            pen2.Dispose();
            brush1.Dispose();
        }
        /// <summary>
        /// _starty放在此处的目的是为了返回缩影
        /// </summary>
        /// <param name="_starty"></param>
        public void ConvertToItemStarty(ref int _starty)
        {
            // Replaces a scroll distance with a nearby row top. If the control can show every row
            // it returns 0 (a 150 px control: (150-2-18-16)/18 + 1 = 7 rows). Otherwise it picks
            // the closer of the tops around the value, ties going to the lower row: 40 becomes 36,
            // 45 becomes 54. If the result would pass the last row top plus 18, it uses content
            // height minus view height. The parameter _starty is this distance, not the field.
            int createitemcount = (this.Height - 2 -
                _head_height - _scrollweith) / _heigth_line + 1;
            if (createitemcount >= _ItemYvalue.Count)
            {
                _starty = 0;
                return;
            }
            int _prevstarty = 0;
            foreach (int starty2 in _ItemYvalue)
            {
                if (starty2 > _starty)
                {
                    if (starty2 - _starty > _starty - _prevstarty)
                    {
                        _starty = _prevstarty;
                    }
                    else
                    {
                        _starty = starty2;
                    }
                    if (_starty + PViewHeight > _ItemYvalue[_ItemYvalue.Count - 1] + 18)
                    {
                        _starty = _visual_height - PViewHeight;
                    }
                    break;
                }
                _prevstarty = starty2;
            }
        }
        /// <summary>
        /// Renders every row into the content bitmap; it waits until the columns have given a
        /// width.
        /// </summary>
        public void OnContentChanged()
        {
            if (_offset_x_standard == 0) return;
            // Reserves at least as many row slots as the control can show, so the bitmap covers
            // the whole view even with few rows.
            int createitemcount = (this.Height - 2 - _head_height - _scrollweith) / _heigth_line + 1;

            int currentLines2 = _rows.Count <= createitemcount ? createitemcount : _rows.Count;
            if (_visual_height < currentLines2 * _heigth_line)
            {
                _visual_height = currentLines2 * _heigth_line;
            }
            // The bitmap is only replaced when it is too small, never shrunk.
            if (_contentimg == null)
            {
                _contentimg = new Bitmap(_offset_x_standard, _visual_height);
            }
            if (_contentimg.Width < _offset_x_standard || _contentimg.Height < _visual_height)
            {
                _contentimg.Dispose();
                _contentimg = new Bitmap(_offset_x_standard, _visual_height);
            }
            Pen p3 = new Pen(Color.Gray);
            Graphics g1 = Graphics.FromImage(_contentimg);
            // Row tops are rebuilt here as i x row height, kept 4 px above the text baseline used
            // below.
            _ItemYvalue.Clear();
            int ItemY = 0, tmpStartX = 0;
            Brush bkbrush = new SolidBrush(this.BackColor);
            g1.FillRectangle(bkbrush, tmpStartX, ItemY,
                _contentimg.Width, _contentimg.Height);
            bkbrush.Dispose();
            // Grid: a horizontal line at every slot boundary, including one past the last slot,
            // and a vertical line at each column's right edge.
            if (_gridline)
            {
                int yv = _contentimg.Width;
                for (int i = 0; i < currentLines2 + 1; i++)
                {
                    g1.DrawLine(p3, tmpStartX, ItemY, yv, ItemY);
                    ItemY += this._heigth_line;
                }
                //画竖线
                ItemY = 0;
                yv = _contentimg.Height;
                for (int i = 0; i < _colItems.Count; i++)
                {
                    tmpStartX += _colItems[i].Width;
                    g1.DrawLine(p3, tmpStartX, ItemY,
                        tmpStartX, yv);
                }
            }
            tmpStartX = _startx + 1; ItemY = 4;
            RectangleF df;
            Brush textbrush = new SolidBrush(Color.Black);
            for (int i = 0; i < _rows.Count; i++)
            {
                for (int j = 0; j < _colItems.Count; j++)
                {
                    if (_columns[j].Width > 3)
                    {
                        df = new RectangleF(tmpStartX, ItemY,
                            _columns[j].Width - 3, (_heigth_line - 3) > 0 ? _heigth_line - 3 : 0);
                        // Every row needs at least as many sub-items as there are columns, since
                        // each column's index is read from every row.
                        g1.DrawString(_rows[i].SubItems[j].Text, this.Font, textbrush, df);
                    }
                    tmpStartX += _colItems[j].Width;
                }
                _ItemYvalue.Add(ItemY - 4);
                tmpStartX = _startx + 1;
                ItemY += _heigth_line;

            }
            textbrush.Dispose();
            p3.Dispose();
            g1.Dispose();
        }
        /// <summary>
        /// Renders the header for all columns into a strip one row height tall and records each
        /// column's right edge in _itemX_Calsswidth.
        /// </summary>
        public void OnTitleChanged()
        {
            if (_offset_x_standard == 0) return;
            if (_titleimg == null)
            {
                _titleimg = new Bitmap(_offset_x_standard, _heigth_line);
            }
            if (_titleimg.Width < _offset_x_standard || _titleimg.Height < _heigth_line)
            {
                _titleimg.Dispose();
                _titleimg = new Bitmap(_offset_x_standard, _heigth_line);
            }
            _itemX_Calsswidth.Clear();
            Graphics g1 = Graphics.FromImage(_titleimg);
            Brush textbrush = new SolidBrush(Color.Black);
            Pen blockGrayPen = new Pen(_bordercolor);
            Brush titlebrush = new SolidBrush(_backcolor);
            RectangleF rf;
            int tmpStartX = 0, tmpStartY = 0;
            int tmpstepcy = _heigth_line;
            g1.FillRectangle(titlebrush, tmpStartX, tmpStartY, _offset_x_standard, tmpstepcy);
            //横向绘制
            for (int i = 0; i < _columns.Count; i++)
            {
                // Columns 3 px wide or less get no frame or text but still move the next column to
                // the right.
                if (_columns[i].Width > 3)
                {
                    g1.DrawRectangle(blockGrayPen, tmpStartX, tmpStartY,
                        _columns[i].Width, tmpstepcy - 1);

                    rf = new RectangleF(tmpStartX + 2, tmpStartY + 2,
                        _columns[i].Width - 3, (tmpstepcy - 3) > 0 ? tmpstepcy - 3 : 0);
                    g1.DrawString(_columns[i].Text, this.Font, textbrush, rf);
                }
                tmpStartX += _columns[i].Width;
                _itemX_Calsswidth.Add(tmpStartX);
            }

            g1.DrawLine(blockGrayPen, _startx, 0, _offset_x_standard + _startx, 0);
            g1.DrawLine(blockGrayPen, _startx, _starty - 2, _offset_x_standard + _startx, _starty - 2);

            textbrush.Dispose();
            blockGrayPen.Dispose();
            titlebrush.Dispose();
            g1.Dispose();
        }
        /// <summary>
        /// Renders the selected rows, stacked in list order one row height apart, to match how
        /// OnPaintBackground pastes this bitmap from the first selected row downward. It returns
        /// before content exists, with an empty selection, or when the last selected index is past
        /// the rows.
        /// </summary>
        public void OnSelectItemsChanged(object sender, EventArgs e)
        {
            if (_offset_x_standard == 0 || _visual_height == 0) return;
            if (SelectRowIndexList.Count == 0) return;
            if (SelectRowIndexList[SelectRowIndexList.Count - 1] >= _items.Count) return;
            int ivalue = SelectRowIndexList.Count * _heigth_line;
            if (_itemselectimg == null)
            {
                _itemselectimg = new Bitmap(_offset_x_standard, ivalue);
            }
            if (_itemselectimg.Width < _offset_x_standard || _itemselectimg.Height < ivalue)
            {
                _itemselectimg.Dispose();
                _itemselectimg = new Bitmap(_offset_x_standard, ivalue);
            }
            Brush hlbrush = new SolidBrush(SystemColors.Highlight);
            Pen blockGrayPen = new Pen(Color.Gray);
            Brush textbrush = new SolidBrush(Color.White);
            Graphics g1 = Graphics.FromImage(_itemselectimg);
            if (_offset_x_standard == 0)
            {
                foreach (subItem si in _columns)
                    _offset_x_standard += si.Width;
            }

            // Fills everything with the highlight first, then draws grid lines and white text on
            // top.
            g1.FillRectangle(hlbrush, 0, 0, _itemselectimg.Width, _itemselectimg.Height);
            int tmpStartX = 0, tmpStartY = 0;

            if (_gridline)
            {
                tmpStartY = 0;
                for (int i = 0; i < this.SelectRowIndexList.Count; i++)
                {
                    tmpStartY += this._heigth_line;
                    g1.DrawLine(blockGrayPen, tmpStartX, tmpStartY, _offset_x_standard, tmpStartY);
                }
                //画竖线
                tmpStartY = 0;
                for (int i = 0; i < _colItems.Count; i++)
                {
                    tmpStartX += _colItems[i].Width;
                    g1.DrawLine(blockGrayPen, tmpStartX, tmpStartY,
                        tmpStartX, _visual_height);
                }
            }
            //画行
            tmpStartX = _startx + 1; tmpStartY = 3;
            foreach (int y in SelectRowIndexList)
            {
                for (int i = 0; i < _colItems.Count; i++)
                {
                    if (_columns[i].Width > 3)
                    {
                        RectangleF df = new RectangleF(tmpStartX, tmpStartY,
                        _columns[i].Width - 3, (_heigth_line - 3) > 0 ? _heigth_line - 3 : 0);
                        g1.DrawString(_rows[y].SubItems[i].Text, this.Font, textbrush, df);
                    }
                    tmpStartX += _colItems[i].Width;
                }
                tmpStartX = _startx + 1;
                tmpStartY += _heigth_line;
            }
            hlbrush.Dispose();
            blockGrayPen.Dispose();
            textbrush.Dispose();
            g1.Dispose();
        }
        public void OnHScrollBKChanged()
        {

        }
        public void OnVScrollBKChanged()
        {
        }
        /// <summary>
        /// Draws the horizontal thumb image: light gray with a lighter upper half, a darker lower
        /// half and a gray outline. It returns when there is no content or the thumb length is 0,
        /// and the bitmap only grows.
        /// </summary>
        public void OnHScrollBlockChanged()
        {
            if (_offset_x_standard == 0 || scrollbarScollwidth == 0) return;
            if (_HScrollblockimg == null)
            {
                _HScrollblockimg = new Bitmap(scrollbarScollwidth, _scrollweith);
            }
            if (_HScrollblockimg.Width < scrollbarScollwidth || _HScrollblockimg.Height < _scrollweith)
            {
                _HScrollblockimg.Dispose();
                _HScrollblockimg = new Bitmap(scrollbarScollwidth, _scrollweith);
            }
            Graphics g1 = Graphics.FromImage(_HScrollblockimg);
            g1.Clear(Color.LightGray);
            Brush bluebrush = new SolidBrush(Color.FromArgb(0, 0, 191));
            Brush darkbrush = new SolidBrush(Color.FromArgb(220, 220, 220));
            Brush lickewbrush = new SolidBrush(Color.FromArgb(240, 240, 240));
            int tmpStartX = 0, tmpStartY = 0;

            g1.FillRectangle(lickewbrush, tmpStartX + 1, tmpStartY + 1, scrollbarScollwidth - 2, (_scrollweith - 2) / 2);
            g1.FillRectangle(darkbrush, tmpStartX + 1, tmpStartY + 1 + (_scrollweith - 2) / 2, scrollbarScollwidth - 2, _scrollweith - 2);
            Pen grayp = new Pen(Color.Gray);
            g1.DrawLine(grayp, tmpStartX + 1, tmpStartY, scrollbarScollwidth - 2, tmpStartY);
            g1.DrawLine(grayp, tmpStartX + 1, _scrollweith - 1, scrollbarScollwidth - 2, _scrollweith - 1);
            g1.DrawLine(grayp, tmpStartX, tmpStartY + 1, tmpStartX, _scrollweith - 2);
            g1.DrawLine(grayp, scrollbarScollwidth - 1, tmpStartY + 1, scrollbarScollwidth - 1, _scrollweith - 2);
            darkbrush.Dispose();
            lickewbrush.Dispose();
            grayp.Dispose();
            bluebrush.Dispose();
            g1.Dispose();
        }
        /// <summary>
        /// Draws the vertical thumb image with a lighter left half and a darker right half; rows
        /// that fit the view clear _vbigwhite and draw nothing.
        /// </summary>
        public void OnVScrollBlockChanged()
        {
            if (scrollbarvScollheight == 0) return;

            if (_visual_height < PViewHeight)
            {
                _vbigwhite = false; return;
            }
            else { _vbigwhite = true; }

            if (_VScrollblockimg == null)
            {
                _VScrollblockimg = new Bitmap(_scrollweith, scrollbarvScollheight);
            }
            if (_VScrollblockimg.Width < _scrollweith || _VScrollblockimg.Height < scrollbarvScollheight)
            {
                _VScrollblockimg.Dispose();
                _VScrollblockimg = new Bitmap(_scrollweith, scrollbarvScollheight);
            }
            Brush darkbrush = new SolidBrush(Color.FromArgb(220, 220, 220));
            Brush lickewbrush = new SolidBrush(Color.FromArgb(240, 240, 240));

            Graphics g1 = Graphics.FromImage(_VScrollblockimg);
            g1.Clear(Color.LightGray);
            Brush bluebrush = new SolidBrush(_trianglecolor);
            int tmpStartX = 0, tmpStartY = 0;
            Pen grayp = new Pen(Color.Gray);
            g1.FillRectangle(lickewbrush, tmpStartX + 1, tmpStartY + 1, (_scrollweith - 2) / 2, scrollbarvScollheight - 2);
            g1.FillRectangle(darkbrush, tmpStartX + 1 + (_scrollweith - 2) / 2, tmpStartY + 1, (_scrollweith - 2) / 2, scrollbarvScollheight - 2);
            g1.DrawLine(grayp, tmpStartX + 1, tmpStartY, _scrollweith - 2, tmpStartY);
            g1.DrawLine(grayp, tmpStartX + 1, scrollbarvScollheight - 2, _scrollweith - 2, scrollbarvScollheight - 2);
            g1.DrawLine(grayp, tmpStartX, tmpStartY + 1, tmpStartX, scrollbarvScollheight - 3);
            g1.DrawLine(grayp, _scrollweith - 1, tmpStartY + 1, _scrollweith - 1, scrollbarvScollheight - 3);
            darkbrush.Dispose();
            lickewbrush.Dispose();
            grayp.Dispose();
            bluebrush.Dispose();
            g1.Dispose();
        }
        public void OnTrianglesChanged()
        {

        }
        private void OnCLVColHeaderClick(int columnIndex)
        {

        }
        /// <summary>
        /// Does nothing for an index outside the rows or a row already fully visible. A row above
        /// the view is scrolled to the top, a row below it to the bottom. Example: 18 px rows, 114
        /// px view, distance 0, index 8: bottom 162 &gt; 114, so the distance becomes 48 and the
        /// row ends at the view's bottom.
        /// </summary>
        public void EnSureVisible(int index)
        {
            if (index < 0 || index >= 
                _items.Count || _items.Count == 0)
                return;
            if (Math.Abs(_offset_y - _starty) <= index * _heigth_line &&
                (index + 1) * _heigth_line <= Math.Abs(_offset_y - _starty) + PViewHeight)
                return;
            //计算offset_y对应的哪一行
            if (Math.Abs(_offset_y - _starty) > index * _heigth_line)
            {
                _offset_y = _starty - index * _heigth_line;
                scrooll_V_Height = _starty - _head_height + _scrollweith +
                                Math.Abs(_offset_y - _starty) * (_starty + PViewHeight - 2 * _scrollweith) / (_items.Count * _heigth_line);
            }
            else if ((index + 1) * _heigth_line > Math.Abs(_offset_y - _starty) + PViewHeight)
            {
                _offset_y = _starty + PViewHeight - (index + 1) * _heigth_line;
                scrooll_V_Height = _starty - _head_height + _scrollweith +
                                Math.Abs(_offset_y - _starty) * (_starty + PViewHeight - 2 * _scrollweith) / (_items.Count * _heigth_line);
            }
            Invalidate();
        }
        /// <summary>
        /// 返回图形控件重置按钮Click函数
        /// </summary>
        public void Reposition()
        {
            // Scrolls back to the top-left, clears both selections (raising SelectedIndexChanged),
            // returns both thumbs to the start and sets the vertical thumb length to 0.
            _offset_x = _startx;
            _offset_y = _starty;
            SelectColumnIndex = -1;
            SelectRowIndex = -1;
            scrooll_H_Width = _startx + _scrollweith;
            scrooll_V_Height = _starty - _head_height + _scrollweith;
            nscroolbarvScollheight = 0;
            Invalidate();
        }
        /// <summary>
        /// Header text of column i. The setter rebuilds the header through CalculateTitle; a
        /// negative i is rejected by the List indexer.
        /// </summary>
        public string this[int i]
        {
            get
            {
                if (i >= _colItems.Count)
                    throw new ArgumentOutOfRangeException("索引越界！\\...内部图形控件派生自Docodemo C++","获取子项文本信息");
                return _colItems[i].Text;
            }
            set
            {
                if (i >= _colItems.Count)
                    throw new ArgumentOutOfRangeException("索引越界！\\...内部图形控件派生自Docodemo C++", "设置子项文本信息");
                _colItems[i].Text = value;
                CalculateTitle();
                this.Invalidate();
            }
        }
        /// <summary>
        /// Text of cell (row i, column j); the setter rebuilds the content bitmap through
        /// CalculateBlock.
        /// </summary>
        public string this[int i, int j]
        {
            get
            {
                if (i >= _items.Count)
                    throw new ArgumentOutOfRangeException(i.ToString(),
                         i.ToString() + "索引越界！\\...内部图形控件派生自Docodemo C++");
                if (j >= _items[i].SubItems.Count)
                    throw new ArgumentOutOfRangeException(j.ToString(),
                         j.ToString() + "索引越界！\\...内部图形控件派生自Docodemo C++");
                return _items[i].SubItems[j].Text;
            }
            set
            {
                if (i >= _items.Count)
                    throw new ArgumentOutOfRangeException(i.ToString(),
                        i.ToString() + "索引越界！\\...内部图形控件派生自Docodemo C++");
                if (j >= _items[i].SubItems.Count)
                    throw new ArgumentOutOfRangeException(j.ToString(),
                        j.ToString() + "索引越界！\\...内部图形控件派生自Docodemo C++");
                _items[i].SubItems[j].Text = value;
                CalculateBlock();
                this.Invalidate();
            }
        }
        public int LvItemCount
        {
            get { return _items.Count; }
        }
        /// <summary>
        /// Removes one row. Selected indices at or past the new end are dropped, but the remaining
        /// ones are not renumbered.
        /// </summary>
        public void RemoveAt(int index)
        {
            _items.RemoveAt(index);
            _selectrowindexlist.RemoveAll(delegate(int r) { return r >= _items.Count; });
            // Tops are multiples of the row height, so dropping the last entry keeps one top per
            // row; the content rebuild also regenerates the list.
            _ItemYvalue.RemoveAt(_ItemYvalue.Count - 1);
            CalculateBlock();
            this.Invalidate();
        }
        /// <summary>
        /// Removes count rows from index; unlike RemoveAt it leaves the selection list unchanged.
        /// </summary>
        public void RemoveRange(int index, int count)
        {
            _items.RemoveRange(index, count);

            _ItemYvalue.RemoveRange(_ItemYvalue.Count - count, count);
            CalculateBlock();
            this.Invalidate();
        }
        /// <summary>
        /// Removes the first row equal to item and drops selected indices at or past the new end,
        /// as RemoveAt does.
        /// </summary>
        public void Remove(CustomListViewItem item)
        {
            _items.Remove(item);
            _selectrowindexlist.RemoveAll(delegate(int r) { return r >= _items.Count; });
            _ItemYvalue.RemoveAt(_ItemYvalue.Count - 1);
            CalculateBlock();
            this.Invalidate();
        }
        /// <summary>
        /// Appends a row; its top is the previous last top plus one row height, or 0 for the first
        /// row.
        /// </summary>
        public void Add(CustomListViewItem item)
        {
            _items.Add(item);
            if (_ItemYvalue.Count == 0)
            {
                _ItemYvalue.Add(0);
            }
            else
                _ItemYvalue.Add(_ItemYvalue[_ItemYvalue.Count - 1] + _heigth_line);

            CalculateBlock();
            this.Invalidate();
        }
        /// <summary>
        /// Appends all items at once and then recalculates once; the content rebuild regenerates
        /// the row tops from the full row list.
        /// </summary>
        public void Add(List<CustomListViewItem> items)
        {
            _items.AddRange(items);
            if (_ItemYvalue.Count == 0)
            {
                _ItemYvalue.Add(0);
            }
            else
                for (int i = 0; i < items.Count; i++)
                {
                    _ItemYvalue.Add(_ItemYvalue[_ItemYvalue.Count - 1] + _heigth_line);
                }
            CalculateBlock();
            this.Invalidate();
        }
        /// <summary>
        /// A negative index appends; otherwise the row is inserted. Tops depend only on position,
        /// so one top is added at the end either way.
        /// </summary>
        public void Insert(int index, CustomListViewItem item)
        {
            if (index < 0)
            {
                _items.Add(item);
            }
            else _items.Insert(index, item);
            if (_ItemYvalue.Count == 0)
            {
                _ItemYvalue.Insert(0, 0);
            }
            else
                _ItemYvalue.Add(_ItemYvalue[_ItemYvalue.Count - 1] + _heigth_line);

            CalculateBlock();
            this.Invalidate();
        }
        /// <summary>
        /// Adds one column and rebuilds the header, content and thumb bitmaps through
        /// CalculateTitle.
        /// </summary>
        public void AddColHeader(subItem item)
        {
            _columns.Add(item);
            CalculateTitle();
            this.Invalidate();
        }
        /// <summary>
        /// Adds the columns in order and recalculates once at the end.
        /// </summary>
        public void AddColHeader(List<subItem> items)
        {
            foreach (subItem sitem in items)
            {
                _columns.Add(sitem);
            }
            CalculateTitle();
            this.Invalidate();
        }
        /// <summary>
        /// Removes every column and recalculates; no repaint is requested here.
        /// </summary>
        public void ColClear()
        {
            _colItems.Clear();
            CalculateTitle();
        }
        /// <summary>
        /// Removes every row and the row selection and recalculates; no repaint is requested here.
        /// </summary>
        public void ItemsClear()
        {
            _items.Clear();
            _selectrowindexlist.Clear();
            CalculateBlock();
        }
        #region 组件设计器生成的代码
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the drawing bitmaps are freed by
            // DisposeByHand or the finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion

        /// <summary>
        /// 鼠标按下时所在的区域
        /// </summary>
        private enum BlockNode
        {
            /// <summary>
            /// No drag in progress; set on release and after a press outside every area.
            /// </summary>
            BN_None,
            /// <summary>
            /// Press on the header strip; if it hit a column boundary, moves resize that column.
            /// </summary>
            BN_TitleBar,
            /// <summary>
            /// Press in the content; moves draw the selection rectangle and the release selects.
            /// </summary>
            BN_Content,
            /// <summary>
            /// Press on the horizontal bar's arrows or track, handled completely in OnMouseDown.
            /// </summary>
            BN_Hscrollbar,
            /// <summary>
            /// Press on the horizontal thumb; OnMouseMove drags it and scrolls the content.
            /// </summary>
            BN_HerscrollBlock,
            /// <summary>
            /// Press on the vertical bar's arrows or track, handled completely in OnMouseDown.
            /// </summary>
            BN_Vscrollbar,
            /// <summary>
            /// Press on the vertical thumb; OnMouseMove drags it and snaps the view to rows.
            /// </summary>
            BN_VerscrollBlock
        }

        /// <summary>
        /// Parameterless signals raised by CalculateTitle, CalculateBlock and OnMouseUp and handled
        /// by this control's own bitmap renderers.
        /// </summary>
        private delegate void EventHandler_ContentChanged();
        private delegate void EventHandler_VBlock();
        private delegate void EventHandler_TitleChanged();
        /// <summary>
        /// Carries the index of a header column.
        /// </summary>
        public delegate void dClickColumnHeader(int columnIndex);
        public delegate void dItemStateChanged();
        /// <summary>
        /// Same shape as EventHandler; SelectedIndexChanged uses it for both the built-in selection
        /// renderer and outside subscribers.
        /// </summary>
        public delegate void dSelectIndexChanged(object sender, EventArgs e);
        private delegate void EventHandler_HBlock();
        private delegate void EventHandler_Select();
    }
}
