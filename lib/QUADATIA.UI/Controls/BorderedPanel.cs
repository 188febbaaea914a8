/*
 * Shows a bordered container whose text is drawn as a tab-shaped label along the top edge, with
 * the text word-wrapped to half the control width. Painting is done off-screen into a bitmap and
 * then copied once to the screen, and background painting is suppressed. The fill color and text
 * color depend on Enabled, and the border is either a flat line or a shadow border. Resizing or
 * setting Text re-runs the wrapping and repaints.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using QUADATIA.UI.Drawing;

namespace QUADATIA.UI.Controls
{
	/// <summary>
	/// 一个带标签的Panel控件
	/// </summary>
	public class BorderedPanel : System.Windows.Forms.ScrollableControl
	{
		private bool m_bFlatAppearance = false;

		/// <summary>
		/// 获取控件的可用工作区域
		/// </summary>
		/// <remarks>
		/// 注意：尽量少用这个属性，因为要读取控件的Graphics_Text，如果在OnPaint事件中调用，可能会导致递归调用。
		/// </remarks>
		public Rectangle WorkArea
		{
			get
			{
				Graphics g = this.CreateGraphics();
				SizeF szf = g.MeasureString(this.Text, this.Font);
				// Adding 0.999 before truncating rounds the text height up, so the work area
				// starts below the full label.
				Rectangle rc = new Rectangle(0, (int)(szf.Height+0.999), this.Width, this.Height - (int)(szf.Height+0.999));
				g.Dispose();
				return rc;
			}
		}

		/// <summary>
		/// 获取或设置控件是否平面化。
		/// </summary>
		public bool FlatAppearance
		{
			get{return m_bFlatAppearance;}
			set
			{
				if(m_bFlatAppearance!=value)
				{
					m_bFlatAppearance = value;

					//重绘
					this.Refresh();
				}
			}
		}

		/// <summary>
		/// 控件文本
		/// </summary>
		public override string Text
		{
			get
			{
				return base.Text;
			}
			set
			{
				// The Text setter stores the wrapped text, and Refresh repaints the label with it.
				SetText(value);

				//重绘装入新的Graphics_Text
				this.Refresh();
			}
		}

		/// <summary>
		/// 设置控件文本
		/// </summary>
		/// <param name="value">控件文本</param>
		private void SetText(string value)
		{
			if(value==null || value=="")
			{
				base.Text="";
				return;
			}

			string s=value;

			//先去掉回车换行符号
			while(s.IndexOfAny(new char[]{'\r','\n'})!=-1)
			{
				// Line breaks are removed first so that wrapping an already-wrapped Text, as
				// OnResize does, starts from a single line.
				s=s.Remove(s.IndexOfAny(new char[]{'\r','\n'}),1);
			}

			//接着按控件宽度进行文字折行
			float maxLength = this.Width/2f;//要显示字符的宽度

			// When half the width is under two font sizes, the text is left unwrapped.
			if(maxLength<this.Font.Size*2)
			{
				base.Text=s;
				return;
			}

			Image image = new Bitmap(this.Width,this.Height);
			Graphics gr = Graphics.FromImage(image);

			int pos=1;

			//文本的长度大于一个字符
			while(gr.MeasureString(s,this.Font).Width>maxLength && pos<s.Length)
			{
				float w=gr.MeasureString(s.Substring(0,pos),this.Font).Width;

				// The inner loop extends the prefix until it is wider than the limit. The break is
				// then inserted before the character that overflowed.
				while(w<=maxLength)
				{
					pos++;
					w=gr.MeasureString(s.Substring(0,pos),this.Font).Width;
				}
				s=s.Insert(pos-1,"\r\n");
			}

			gr.Dispose();
			image.Dispose();

			base.Text=s;
		}

		/// <summary>
		/// 重载OnPaint()以绘制自定义的样式。
		/// </summary>
		/// <param name="e">Paint事件参数。</param>
		protected override void OnPaint(PaintEventArgs e)
		{
			Font font=this.Font;

			//如果控件包含文本，则显示上边框
			if(!this.Text.Equals(""))
			{
				//在Image上生成图像
				Graphics gr=e.Graphics;
				Image image=new Bitmap(this.ClientSize.Width,this.ClientSize.Height);
				Graphics memGC=Graphics.FromImage(image);

				// Disabled panels are filled with light gray instead of BackColor.
				Color bkColor = this.Enabled?this.BackColor:Color.LightGray;
				SolidBrush brush = new SolidBrush(bkColor);
				memGC.FillRectangle(brush,this.ClientRectangle);

				//绘制标签
				SizeF szf = memGC.MeasureString(this.Text, font);
				// The width of the label tab is the text width plus 8 pixels of padding. hl is the
				// horizontal run of the tab's slanted right edge.
				int tw = (int)szf.Width + 8;
				int th = (int)szf.Height;
				int hl = th / 2;//标签三角的高度   
				int x2 = this.Width - 1;
				int y2 = this.Height - 1;

				// This polygon traces the border: the bottom edge, the right side, the top line at
				// height th, the slanted tab edge, the tab top from x=10, and then back down to
				// the left.
				Point[] cpt = {
								  new Point(0, y2), 	 //1
								  new Point(x2, y2), 	 //2
								  new Point(x2, th), 	 //3
								  new Point(10+tw+hl, th),   //4
								  new Point(10+tw, 0),  //5
								  new Point(10, 0), 	//6
								  new Point(10, th), 	//7
								  new Point(0, th)		//8
							  };

				//模拟透明背景的标签（以Parent的BackColor作为画刷颜色）
				brush.Color = this.Parent.BackColor;
				// The areas above the top line on either side of the tab are painted in the
				// parent's color so that they look transparent.
				memGC.FillRectangle(brush, 0,0,10,th);
				x2 += 1;

				Point[] pts=new Point[]{new Point(x2, th), new Point(10+tw+hl, th), new Point(10+tw, 0), new Point(x2, 0)};
				memGC.FillPolygon(brush,pts);

				if(this.m_bFlatAppearance)
				{
					//生成1象素线条的Pen
					LabColor destClr=LabColor.FromRGB(bkColor);
					// In flat mode the outline color is the background color with its Lab
					// lightness halved, which gives a darker shade of the same hue.
					destClr.L=destClr.L/2;

					using(Pen pen=new Pen(LabColor.ToRGB(destClr)))
					{
						memGC.DrawLines(pen, cpt);
						memGC.DrawLine(pen, 0,y2,0,th);
					}
				}
				else
				{
					//绘制阴影(为了减少代码，利用绘制的颜色和亮度成反比的原理来获得。
					//绘制的颜色使用窗口的背景色)
					Border.DrawShadowBorder(memGC, cpt, bkColor, true);
				}

				brush.Color = this.Enabled? this.ForeColor: Color.White;
				if(!this.Enabled)
				{
					// Disabled text is drawn in white, then in gray one pixel up and to the left,
					// for an engraved look.
					memGC.DrawString(this.Text, font, brush, 18,4);
					brush.Color = Color.Gray;
				}
				memGC.DrawString(this.Text, font, brush, 17,3);

				gr.DrawImage(image,0,0);
				image.Dispose();
				brush.Dispose();
				memGC.Dispose();
			}
			else
			{
				if(this.m_bFlatAppearance)
				{
					using(Pen pen=new Pen(Color.Gray))
					{
						e.Graphics.DrawRectangle(pen,0,0,this.Width-1,this.Height-1);
					}
				}
				else
				{
					Border.FillShadowBorder(e.Graphics,this.BackColor,new Point(0,0),this.Size,true);
				}
			}
			base.OnPaint (e);
		}

		/// <summary>
		/// 重载OnPaintBackground(),防止控件刷新时闪烁
		/// </summary>
		/// <param name="e"></param>
		protected override void OnPaintBackground(PaintEventArgs e)
		{
		}


		/// <summary>
		/// 重载OnResize()重新折行
		/// </summary>
		/// <param name="e"></param>
		protected override void OnResize(EventArgs e)
		{
			base.OnResize (e);
			// The text is re-wrapped because the wrap width depends on Width.
			SetText(this.Text);
		}

		/// <summary>
		/// 重载OnEnabledChanged()以绘制自定义的样式。
		/// </summary>
		/// <param name="e">Paint事件参数。</param>
		protected override void OnEnabledChanged(EventArgs e)
		{
			base.OnEnabledChanged (e);
			// The panel repaints because both the fill color and the text color depend on Enabled.
			this.Refresh();
		}
	}
}
