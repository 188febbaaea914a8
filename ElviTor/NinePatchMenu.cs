/*
 * Draws a three-by-three menu of icon items into an off-screen bitmap and lets the user move a
 * single pressed selection with the mouse or the arrow keys. NinePatchMenu owns the bitmap and a
 * NinePatchItemCollections of NinePatchItem objects. Assigning Items creates the bitmap. Each
 * paint then places every item through CalcPath, which writes the item's Top and Left. Mouse
 * hit-testing reads those stored positions, so it follows the last paint. Key handling maps arrow
 * keys onto items by their Index, raises Click on Return or Escape, and can use
 * First_PressIconIndex to restore an earlier selection on Escape.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using QUADATIA.Win32;

namespace ElviTor
{
	/// <summary>
	/// 九宫菜单
	/// </summary>
	public class NinePatchMenu : Control
	{
		public NinePatchMenu()
		{

		}

		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="width">控件宽度</param>
		/// <param name="height">控件高度</param>
		public NinePatchMenu(int width,int height)
		{
			Width = width;
			Height = height;
			Top = 0;
			Left = 0;
			// The drawing area is inset by 2 pixels on every side, so a 300 by 300 control gets
			// the area (2, 2, 296, 296).
			if (drawNinePatchArea == Rectangle.Empty)
			{
				int inflate = 2;
				drawNinePatchArea = new Rectangle(inflate, inflate, Width - 2 * inflate, Height - 2 * inflate);
			}
		}
		/// <summary>
		/// Created on demand by the Items getter, or replaced by the Items setter.
		/// </summary>
		private NinePatchItemCollections itemCollection;
		/// <summary>
		/// Off-screen surface that OnPaint draws into. It stays null until Items is assigned, and
		/// while it is null OnPaint only clears to BackColor.
		/// </summary>
		private Bitmap bmp;
		/// <summary>
		/// The value -1 means no remembered first selection, which turns off the Escape restore in
		/// OnKeyDown.
		/// </summary>
		private int firstPressIconIndex = -1;
		public Rectangle DrawNinePatchArea
		{
			get
			{
				// Falls back to the whole client area when no inset was set, as after the
				// parameterless constructor, and keeps that rectangle from then on.
				if (drawNinePatchArea == Rectangle.Empty) 
				{
					drawNinePatchArea = this.ClientRectangle;
				}
				return drawNinePatchArea;
			}
			set
			{
				drawNinePatchArea = value;
			}
		}
		private Rectangle drawNinePatchArea = System.Drawing.Rectangle.Empty;
		/// <summary>
		/// 控件的项集，设置项集后，控件大小将不再发生改变
		/// </summary>
		public NinePatchItemCollections Items
		{
			set
			{
				// The bitmap is rebuilt at the control's current Width and Height, so later
				// resizes do not change the drawing surface. Filling the collection only through
				// the getter leaves no bitmap at all.
				itemCollection = value;
				if (bmp != null)
				{
					bmp.Dispose();
					CreateBitmap();
				}
				else
					CreateBitmap();
			}
			get
			{
				if (itemCollection == null)
				{
					itemCollection = new NinePatchItemCollections();
				}
				return itemCollection;
			}
		}
		/// <summary>
		/// 选中的项
		/// </summary>
		public NinePatchItem SelectedItem
		{
			get
			{
				NinePatchItem selectedItem = null;
				// Returns the first item whose Press flag is set, or null when none is.
				// OnMouseDown clears every other item whenever it presses one.
				for (int i = 0;i < Items.Count;i++)
				{
					if (Items[i].Press)
					{
						selectedItem = Items[i];
						break;
					}
						
				}
				return selectedItem;
			}
		}

		/// <summary>
		/// 首次对话框打开时某个图标被按下，需要检查是否为后续所有对话框打开时的图标是否被按下，若不是就将此图标下标设置到此参数
		/// </summary>
		public int First_PressIconIndex
		{
			get
			{
				return firstPressIconIndex;
			}
			set
			{
				firstPressIconIndex = value;
			}
		}

		#region 私有方法

		private void CreateBitmap()
		{
			try
			{
				// Format32bppRgb has no alpha channel, so the surface is opaque. A failure is
				// shown in a message box and the field is not reassigned.
				bmp = new Bitmap(Width, Height, System.Drawing.Imaging.PixelFormat.Format32bppRgb);
			}
			catch (System.Exception ex)
			{
				MessageBox.Show(ex.Message + ex.StackTrace);
			}
		}

		/// <summary>
		/// Disposes the off-screen bitmap first, then the control itself.
		/// </summary>
		public void Release()
		{
			if (bmp != null)
			{
				bmp.Dispose();
			}
			this.Dispose();
		}

		private void CalcPath(NinePatchItem item)
		{
			// The row comes from Index / 3 as a double. Indices 0–2 use the area's Top, 3–5 a
			// third of the area height, and 6 and up two thirds. For index 4 in an area 90 high
			// and 120 wide, Top is 30, and since 4 % 3 is 1, Left is 40.
			if (item.Index/3d >= 2)
			{
				
				item.Top = DrawNinePatchArea.Height * 2 / 3;
			}
			else
				if (item.Index/3d >= 1)
			{
				item.Top = DrawNinePatchArea.Height / 3;
			}
			else
			{
				item.Top = DrawNinePatchArea.Top;
			}
			// For the column, multiples of three take the area's Left, indices 2, 5 and 8 take two
			// thirds of its width, and any other index takes one third.
			if (item.Index % 3 == 0)
			{
				item.Left = DrawNinePatchArea.Left;
			}
			else
				if (item.Index == 2 || item.Index == 5 || item.Index == 8)
			{
				item.Left = DrawNinePatchArea.Width * 2 / 3;
			}
			else
			{
				item.Left = DrawNinePatchArea.Width / 3;
			}
		}

		private void DrawPatch(NinePatchItem itemData, Graphics g)
		{
			CalcPath(itemData);
			Bitmap itemIcon = null;
			// A pressed item that has a pressed icon gets a gradient-filled, bordered cell one
			// third of the area each way. A pressed item without one is drawn like an unpressed
			// item.
			if (itemData.Press && itemData.PressIcon != null)
			{
				// The icon is copied into a Bitmap so GetPixel can be called on it, and the copy
				// is disposed after drawing.
				itemIcon = new Bitmap(itemData.PressIcon);
				Rectangle rectPressed;
				rectPressed = new Rectangle(itemData.Left, itemData.Top, DrawNinePatchArea.Width / 3, DrawNinePatchArea.Height / 3);
				Win32API.GradientFill(g, rectPressed, Color.FromArgb(12451823), Color.DodgerBlue, Win32API.FillDirection.VERTICAL);
				g.DrawRectangle(new Pen(Color.FromArgb(14548975),2.5f), rectPressed);
			}
			else
			{
				itemIcon = new Bitmap(itemData.Icon);
			}
			// The color key takes the icon's top-left pixel, so every pixel of exactly that color
			// is left undrawn.
			System.Drawing.Imaging.ImageAttributes imgAttrubutes = new System.Drawing.Imaging.ImageAttributes();
			//去掉图标的背景色
			imgAttrubutes.SetColorKey(itemIcon.GetPixel(0, 0), itemIcon.GetPixel(0, 0));
			// Centres the icon in its cell. A 120-wide area gives 40-pixel cells, so a 32-pixel
			// icon is offset by (40 - 32) / 2 = 4.
			int itemIconLeft = itemData.Left + (DrawNinePatchArea.Width / 3 - itemIcon.Width) / 2;
			int itemIconTop = itemData.Top + (DrawNinePatchArea.Height / 3 - itemIcon.Height) / 2;
			Rectangle rectSourceImage;
			rectSourceImage = new Rectangle(itemIconLeft, itemIconTop, itemIcon.Width, itemIcon.Height);
			//图标绘制在中央
			g.DrawImage(itemIcon, rectSourceImage, 0, 0, itemIcon.Width, itemIcon.Height, GraphicsUnit.Pixel, imgAttrubutes);
			itemIcon.Dispose();
		}

		private void InitTimer()
		{
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
			timer.Interval = 1000;
			timer.Tick += new EventHandler(timer_Tick);
		}

		private void timer_Tick(object sender,EventArgs e)
		{
		}

		#endregion

		#region 重载OnPaint，OnMouseDown，OnPaintBackground，OnKeyDown

		protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
		{
			// Each frame is composed in bmp first and then copied to the screen with one DrawImage
			// call.
			if (bmp != null)
			{
				Graphics g = Graphics.FromImage(bmp);
				g.Clear(BackColor);
				Win32API.GradientFill(g, this.ClientRectangle, Color.White, Color.White, Win32API.FillDirection.VERTICAL);
				// Drawing each item also recomputes its Top and Left, which OnMouseDown later
				// hit-tests.
				for (int i = 0; i < Items.Count; i++)
				{
					DrawPatch(Items[i], g);
				}
				int additionWidth, additionHeight;
				additionWidth = DrawNinePatchArea.Left - Left;
				additionHeight = DrawNinePatchArea.Top - Top;
				g.DrawRectangle(new Pen(Color.DodgerBlue, 2), new Rectangle(this.Left + additionWidth / 2, this.Top + additionHeight / 2, this.Width - additionWidth - 1, this.Height - additionHeight - 1));
				e.Graphics.DrawImage(bmp, 0, 0);
				g.Dispose();
			}
			else
			{
				e.Graphics.Clear(BackColor);
			}
		}
		
		protected override void OnMouseDown(MouseEventArgs e)
		{
			// Each hit cell is a third of the control's Width and Height, placed at the item's
			// last painted position. The first item hit is pressed and all others cleared; a click
			// outside every cell changes nothing.
			for (int i = 0; i < Items.Count; i++)
			{
				Rectangle rect = new Rectangle(Items[i].Left, Items[i].Top, Width / 3, Height / 3);
				if (rect.Contains(e.X, e.Y))
				{
					Items[i].Press = true;
					for (int j = 0; j < Items.Count; j++)
					{
						if (j != i)
						{
							Items[j].Press = false;
						}
					}
					Invalidate();
					break;
				}
			}
			base.OnMouseDown(e);
		}
		/// <summary>
		/// Left empty so the background is never erased separately, because OnPaint covers the
		/// control with the bitmap or clears it itself.
		/// </summary>
		protected override void OnPaintBackground(System.Windows.Forms.PaintEventArgs e)
		{
		}


		protected override void OnKeyDown(System.Windows.Forms.KeyEventArgs e)
		{
			// Keys.None returns before base.OnKeyDown, so no KeyDown event is raised for it.
			if (e.KeyCode == System.Windows.Forms.Keys.None) return;
			else
			{
				if (SelectedItem != null)
				{
					// Navigation indexes Items by the selected item's Index, so each item's Index
					// must equal its position in the collection.
					int index = SelectedItem.Index;
					switch (e.KeyCode)
					{
						// Down from the bottom row wraps to the same column of the top row (index
						// - 6). Otherwise it moves three ahead, clamped to the last item, so with
						// 8 items Down from 5 selects 7.
						case System.Windows.Forms.Keys.Down:
							//当前是下面一行控件
							if (SelectedItem.Index >= 6)
							{
								SelectedItem.Press = false;
								Items[index - 6].Press = true;
								Invalidate();
							}
							else
							{
								SelectedItem.Press = false;
								Items[Math.Min(index + 3, Items.Count - 1)].Press = true;
								Invalidate();
							}
							break;
						// Up from the top row wraps to the bottom row (index + 6, clamped to the
						// last item); otherwise it moves back three.
						case System.Windows.Forms.Keys.Up:
							//当前是上面一行控件
							if (SelectedItem.Index <= 2)
							{
								SelectedItem.Press = false;
								Items[Math.Min(index + 6, Items.Count - 1)].Press = true;
								Invalidate();
							}
							else
							{
								SelectedItem.Press = false;
								Items[index - 3].Press = true;
								Invalidate();
							}
							break;
						// Left from 0 wraps to 8, or to the last item when there are fewer than
						// nine. Otherwise it steps back one, crossing row ends.
						case System.Windows.Forms.Keys.Left:
							//当前是顶部最左面一个控件
							if (SelectedItem.Index == 0)
							{
								SelectedItem.Press = false;
								Items[Math.Min(8, Items.Count - 1)].Press = true;
								Invalidate();
							}
							else
							{
								SelectedItem.Press = false;
								Items[index - 1].Press = true;
								Invalidate();
							}
							break;
						// Right from 8 wraps to 0. Otherwise it steps forward one, and the modulo
						// wraps the last item of a shorter list, so with 7 items Right from 6
						// selects 0.
						case System.Windows.Forms.Keys.Right:
							//当前是底部最右面一个控件
							if (SelectedItem.Index == 8)
							{
								SelectedItem.Press = false;
								Items[0].Press = true;
								Invalidate();
							}
							else
							{
								SelectedItem.Press = false;
								Items[(index + 1) % Items.Count].Press = true;
								Invalidate();
							}
							break;
						case System.Windows.Forms.Keys.Return:
							//回车当前选择的菜单项
							OnClick(e);
							break;
						// Escape moves the press back to the remembered first item when one is set
						// and differs from the current one, then raises Click the same way Return
						// does.
						case System.Windows.Forms.Keys.Escape:
							//首次选择菜单项不为空时，Escape
							if (firstPressIconIndex != -1 && SelectedItem.Index != firstPressIconIndex) 
							{
								SelectedItem.Press = false;
								itemCollection[firstPressIconIndex].Press = true;
							}
							OnClick(e);
							break;
					} 
				}
				else
				{
					// With nothing pressed, any key other than None presses the first item instead
					// of navigating.
					Items[ 0].Press = true;
					Invalidate();
				}
			}
			base.OnKeyDown(e);
		}

		#endregion
	}

	/// <summary>
	/// 项集合
	/// </summary>
	public class NinePatchItemCollections : CollectionBase
	{
		/// <summary>
		/// 移除特定的菜单项
		/// </summary>
		/// <param name="value">一个菜单项</param>
		public void Remove(NinePatchItem value)
		{
			List.Remove(value);
		}
		/// <summary>
		/// 获取某一项是否存在该菜单集合
		/// </summary>
		/// <param name="value">目标菜单项</param>
		/// <returns>包含该目标菜单项返回true，否则返回false</returns>
		public bool Contains(NinePatchItem value)
		{
			return List.Contains(value);
		}
		/// <summary>
		/// 插入菜单项
		/// </summary>
		/// <param name="index">下标</param>
		/// <param name="value">等待插入的菜单项</param>
		public void Insert(int index, NinePatchItem value)
		{
			List.Insert(index, value);
		}
		/// <summary>
		/// 获取某特定菜单项的下标
		/// </summary>
		/// <param name="value">菜单项</param>
		/// <returns>下标</returns>
		public int IndexOf(NinePatchItem value)
		{
			return List.IndexOf(value);
		}
		/// <summary>
		/// 添加菜单项
		/// </summary>
		/// <param name="value">将添加的菜单项</param>
		/// <returns>菜单集合中的下标</returns>
		public int Add(NinePatchItem value)
		{
			// Returns the new position, and NinePatchMenu expects the item's Index to match it.
			return List.Add(value);
		}
		/// <summary>
		/// 菜单集合的索引器
		/// </summary>
		public NinePatchItem this[int index]
		{
			get
			{
				return ((NinePatchItem)List[index]);
			}
			set
			{
				List[index] = value;
			}
		}
	}

	/// <summary>
	/// 菜单项
	/// </summary>
	public class NinePatchItem
	{
		string itemText;
		Image icon;
		Image pressIcon;
		/// <summary>
		/// Top and Left are overwritten by NinePatchMenu on every paint, so values set from outside
		/// do not last.
		/// </summary>
		int top;
		int left;
		/// <summary>
		/// Picks the grid cell in row-major order (0–8) and must match the item's position in the
		/// collection.
		/// </summary>
		int index;
		bool pressed;
		/// <summary>
		/// 描述文本
		/// </summary>
		public string ItemText
		{
			get
			{
				return itemText;
			}
			set
			{
				itemText = value;
			}
		}
		/// <summary>
		/// 项对象的图标
		/// </summary>
		public Image Icon
		{
			get 
			{ 
				return icon; 
			}
			set 
			{ 
				icon = value; 
			}
		}

		/// <summary>
		/// 项对象被选中时的图标
		/// </summary>
		public Image PressIcon
		{
			get 
			{ 
				return pressIcon; 
			}
			set 
			{ 
				pressIcon = value; 
			}
		}
		/// <summary>
		/// 距顶部的位置
		/// </summary>
		public int Top
		{
			get 
			{ 
				return top; 
			}
			set 
			{ 
				top = value; 
			}
		}
		/// <summary>
		/// 距左侧的位置
		/// </summary>
		public int Left
		{
			get 
			{ 
				return left; 
			}
			set 
			{ 
				left = value; 
			}
		}
		/// <summary>
		/// 下标
		/// </summary>
		public int Index
		{
			get 
			{ 
				return index; 
			}
			set 
			{ 
				index = value; 
			}
		}
		/// <summary>
		/// 是否选中
		/// </summary>
		public bool Press
		{
			get 
			{ 
				return pressed; 
			}
			set 
			{ 
				pressed = value; 
			}
		}
	}
}
