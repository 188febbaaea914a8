/*
 * Keeps one angle in three synchronized forms (radians, degrees and a signed degree:minute:second
 * string) and mirrors the string into a registered WinForms TextBox. Each setter (Radian, Angle,
 * strText) recomputes all three fields and writes the text to the box when one is registered.
 * Regist must come before typing: it hooks key handlers that edit the box in overwrite mode, keep
 * the sign character in the first position, and protect separator positions. On every key release
 * the box text is parsed back into the angle fields, so the box text drives the numbers.
 */
using System;
using System.Windows.Forms;
using System.Text.RegularExpressions; 

namespace QUADATIA.UI
{
    using Resources = QUADATIA.UI.InputResources;
	/// <summary>
	/// 角度输入框类，用于定制的角度输入框。
	/// </summary>
	public class AngleInput
	{
		private double m_dbRadian=0;//弧度值
		private double m_dbAngle=0;//角度值
		private TextBox m_objTextbox=null;//寄主文本框
		private string m_strDotm="";//角度数据采用度分秒表示的文本，如23:30:45

		/// <summary>
		/// 获得或设置表示角度的弧度值
		/// </summary>
		public double Radian
		{
			get{return m_dbRadian;}
			// Values outside ±2π are wrapped by whole turns; for example, 7 becomes 7−2π ≈ 0.7168.
			set
			{
				//角度值必须为-2PI到2PI之间。
				while(value>2*Math.PI)value-=2*Math.PI;
				while(value<-2*Math.PI)value+=2*Math.PI;

				m_dbRadian=value;

				string strFlag="";
				double dbValueD=0;
				if(m_dbRadian<0)
				{
					strFlag="-";
					dbValueD=Math.Abs(m_dbRadian);
				}
				else
				{
					strFlag="+";
					dbValueD=m_dbRadian;
				}
				// The tiny offset keeps truncation in the next lines from losing a unit to
				// floating-point error, such as 29.9999999 minutes becoming 29. Example: 23.5125°
				// gives 23, then (0.5125·60)=30, then (0.5125−0.5)·3600=45 seconds.
				m_dbAngle=dbValueD*180/Math.PI+0.000000001;

				int nD=(int)m_dbAngle;
				int nM=(int)((m_dbAngle-nD)*60);
				double dS=((m_dbAngle-nD)-nM/60.0)*3600.0;

				m_strDotm=strFlag+nD.ToString(Resources.Get("String_Format_Int3"))+":"+
					nM.ToString(Resources.Get("String_Format_Int2"))+":"+
					dS.ToString(Resources.Get("String_Format_Double6"));
				// This replaces the offset magnitude with the exact signed degrees, so Angle reads
				// back negative for negative radians.
				m_dbAngle=m_dbRadian*180/Math.PI;

				if(m_objTextbox!=null) m_objTextbox.Text=m_strDotm;
			}
		}

		/// <summary>
		/// 获得或设置表示角度的角度值
		/// </summary>
		public double Angle
		{
			get{return m_dbAngle;}
			set
			{
				//角度值不能大于360，值可以为负数，表示反方向的角度
				while(value>360)value-=360;

				m_dbAngle=value;

				string strFlag="";
				if(m_dbAngle<0)
				{
					strFlag=Resources.Get("String_Label_Negative");
					// Until the text is built, m_dbAngle holds the magnitude; the signed
					// value is stored afterwards.
					m_dbAngle=Math.Abs(m_dbAngle);
				}
				else
				{
					strFlag=Resources.Get("String_Label_Positive");
				}

				int nD=(int)m_dbAngle;
				int nM=(int)((m_dbAngle-nD)*60);
				double dS=((m_dbAngle-nD)-nM/60.0)*3600.0;
				m_strDotm=strFlag+nD.ToString(Resources.Get("String_Format_Int3"))+":"+
					nM.ToString(Resources.Get("String_Format_Int2"))+":"+
					dS.ToString(Resources.Get("String_Format_Double6"));
				// Restores the signed input. It is needed because the branch above replaced
				// m_dbAngle with its magnitude.
				m_dbAngle=value;
				m_dbRadian=m_dbAngle/180*Math.PI;

				if(m_objTextbox!=null) m_objTextbox.Text=m_strDotm;
			}
		}

		/// <summary>
		/// 获得或设置输入框中的显示角度文本数据
		/// </summary>
		public string strText
		{
			get
			{
				return m_strDotm;
			}
			set
			{
				//当输入空值时，即清除角度，角度的值为0
				if(value==null || value.Length==0)
				{
					m_strDotm=Resources.Get("String_AngleDMS");
					m_dbAngle=0;
					m_dbRadian=0;
				}
				else
				{
					// This dereferences the host box, so strText can only be set after Regist.
					if(value.Length>m_objTextbox.MaxLength)
						value=value.Substring(0,m_objTextbox.MaxLength-1);
                    
					Regex objRegex=new Regex(Resources.Get("String_DMSExpr"));

					//去除符号。正负值不影响长度的计算，只影响正负的值
					string strPMvalue="";
					// The first character is dropped when it is a sign or split label; the sign is
					// applied later from the original first character.
					if(
						value.Substring(0,1).Equals(Resources.Get("String_Label_Positive")) || 
						value.Substring(0,1).Equals(Resources.Get("String_Label_Negative")) || 
						value.Substring(0,1).Equals(Resources.Get("String_Label_Split"))
						)
						strPMvalue=value.Substring(1);
					else
						strPMvalue=value;

					// Leading and trailing colons are trimmed so that "12:30:" splits into two
					// fields, not three.
					strPMvalue=strPMvalue.Trim(':');

					//分析文本数据，表达式负责验证文本必须以数字和":"构成；且数字个数必须小于3，":"至多为2个；":"不能做首个字符；最多仅由两个":"可以被分割开
					if(objRegex.IsMatch(strPMvalue))
					{
						string []strDMSValue=strPMvalue.Split(':');

						double nD,nM,dS;
						int nSplitCount=strDMSValue.Length;
						// Missing trailing fields count as zero; for example, "12:30" gives 12 +
						// 30/60 = 12.5°.
						switch(nSplitCount)
						{
							case 3:
								nD=double.Parse(strDMSValue[0]);
								nM=double.Parse(strDMSValue[1]);
								dS=double.Parse(strDMSValue[2]);
								break;
							case 2:
								nD=double.Parse(strDMSValue[0]);
								nM=double.Parse(strDMSValue[1]);
								dS=0;
								break;
							case 1:
								nD=double.Parse(strDMSValue[0]);
								nM=0;
								dS=0;
								break;
							default:
								nD=0;
								nM=0;
								dS=0;
								break;
						}

						m_dbAngle=nD+nM/60.0+dS/3600.0;
						m_dbRadian=m_dbAngle/180*Math.PI;

						// The negative sign is checked on the raw input, since strPMvalue no
						// longer has it.
						if(value.Substring(0,1).Equals(Resources.Get("String_Label_Negative")))
						{
							m_dbAngle=-m_dbAngle;
							m_dbRadian=-m_dbRadian;
							m_strDotm=value.Substring(0,1)+nD.ToString(Resources.Get("String_Format_Int3"))+":"+nM.ToString(Resources.Get("String_Format_Int2"))+":"+dS.ToString(Resources.Get("String_Format_Double6"));
						}
						else
						{
							m_strDotm=Resources.Get("String_Label_Positive")+nD.ToString(Resources.Get("String_Format_Int3"))+":"+nM.ToString(Resources.Get("String_Format_Int2"))+":"+dS.ToString(Resources.Get("String_Format_Double6"));
						}
					}
					else
					{
						// Text that fails the resource pattern resets the angle to zero and shows
						// the default DMS text.
						m_strDotm=Resources.Get("String_AngleDMS");
						m_dbAngle=0;
						m_dbRadian=0;
					}
				}
				if(m_objTextbox!=null) m_objTextbox.Text=m_strDotm;
			}
		}

		/// <summary>
		/// 注册用于显示表达角度的寄主文本框
		/// </summary>
		/// <param name="hostTextbox">文本框</param>
		public void Regist(TextBox hostTextbox)
		{
			// The field is assigned before the strText call on the next lines because that setter
			// reads m_objTextbox.MaxLength.
			m_objTextbox=hostTextbox;
			
			m_objTextbox.MaxLength=16;//这里MaxLength不代表文本框中的字符个数，此设置是为了限制寄主文本框中显示的角度值的精度，角度精度为16位是比较合适的
			// Reparses whatever the box already holds, so the fields start in sync with it.
			strText=m_objTextbox.Text;

			m_objTextbox.KeyDown+=new KeyEventHandler(objHostTextbox_KeyDown);
			m_objTextbox.KeyPress+=new KeyPressEventHandler(objHostTextbox_KeyPress);
			m_objTextbox.KeyUp+=new KeyEventHandler(objHostTextbox_KeyUp);
		}

		/// <summary>
		/// 取消注册的寄主文本框
		/// </summary>
		public void UnRegist()
		{
			if(m_objTextbox==null)return;

			// New delegates built from the same instance and method compare equal, so these lines
			// remove the handlers that Regist added.
			m_objTextbox.KeyDown-=new KeyEventHandler(objHostTextbox_KeyDown);
			m_objTextbox.KeyPress-=new KeyPressEventHandler(objHostTextbox_KeyPress);
			m_objTextbox.KeyUp-=new KeyEventHandler(objHostTextbox_KeyUp);

			m_objTextbox.MaxLength=32767;//恢复文本框默认的最大长度
			m_objTextbox=null;
		}

		/// <summary>
		/// 键盘按下处理事件
		/// </summary>
		/// <param name="sender">发送者</param>
		/// <param name="e">键盘按下事件的参数</param>
		private void objHostTextbox_KeyDown(object sender, KeyEventArgs e)
		{
			//屏蔽键盘del键，如果直接清空会破坏固定的格式
			if(e.KeyData==Keys.Delete)
			{
				e.Handled=true;
			}
		}

		/// <summary>
		/// 键盘按下处理事件
		/// </summary>
		/// <param name="sender">发送者</param>
		/// <param name="e">键盘按下事件的参数</param>
		private void objHostTextbox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			//文本框只读时，任何键都不生效
			if(m_objTextbox.ReadOnly)
			{
				e.Handled=true;
				return;
			}

			//ctrl+v或ctrl+c
			if(e.KeyChar==(char)22 || e.KeyChar==(char)3)
			{
				return;
			}

			//输入时如果有选择文本，则不允许
			if(m_objTextbox.SelectionLength>0)m_objTextbox.SelectionLength=0;

			//找到当前字符的下标
			string str=m_objTextbox.Text.Substring(1);
			// nIndex becomes an index into str, the text without its sign character; a caret at 0
			// is first pushed past the sign for ordinary keys.
			int nIndex=m_objTextbox.SelectionStart;
			if(nIndex==0 && e.KeyChar!=(char)8 && e.KeyChar!='-')nIndex++;//保证正负符号始终存在，移动光标至符号之后
			nIndex-=1;
			
			//删除字符
			if(e.KeyChar!=(char)8)
			{
				//输入数字
				if(char.IsNumber(e.KeyChar))
				{
					//为了防止出现：00:00和00.则需要移动光标到：之后
					//光标最后的位置只能为8(0-7)，分别为小数点前的3位，":"及2位，"."及后面的6位（0-5）
					if(nIndex < m_objTextbox.MaxLength-1)
					{
						// Positions 3, 6 and 9 of the unsigned text are stepped over so the digit
						// lands after them, not on them.
						if(nIndex==3 || nIndex==6 || nIndex==9)nIndex++;

						// The digit overwrites the character at nIndex instead of being inserted,
						// so the text length stays fixed.
						string strNewValue=str.Substring(0,nIndex)+e.KeyChar.ToString()+str.Substring(nIndex+1);
						Regex objRegex=new Regex(Resources.Get("String_DMSExpr"));
						if(objRegex.IsMatch(strNewValue))
						{
							m_objTextbox.Text=m_objTextbox.Text.Substring(0,1)+strNewValue;
							// The +2 accounts for the sign character and moves the caret past the
							// new digit; for example, caret 1 gives nIndex 0, the digit replaces
							// str[0], and the caret goes to 2.
							m_objTextbox.SelectionStart=nIndex+2;

							//不再接收输入的文本
							e.Handled=true;
						}
						else
						{
							//设置废黜的特殊情况
							Regex objExpand=new Regex(Resources.Get("String_DMSExpr2"));
							if(objExpand.IsMatch(strNewValue))
							{
								// This runs when the candidate fails the main pattern but matches
								// the secondary one. It keeps the first three characters and
								// appends the resource separator text.
								m_objTextbox.Text=m_objTextbox.Text.Substring(0,3)+Resources.Get("Value_DMS_Split");
								m_objTextbox.SelectionStart=3;
							}

							//不再接收输入的文本
							e.Handled=true;
						}
					}
				}
				else if(e.KeyChar=='-')
				{
					//只允许在首位输入：负号
					if(m_objTextbox.SelectionStart>0)
					{
						//不再接收输入的文本
						e.Handled=true;
						return;
					}
					
					// The '-' takes the place of the current sign character.
					m_objTextbox.Text=(e.KeyChar).ToString()+str;
					m_objTextbox.SelectionStart=1;

					//不再接收输入的文本
					e.Handled=true;
				}
				else
				{
					//不接收其它的输入
					e.Handled=true;
				}
			}
			//删除
			else
			{
				//为了防止将：删除掉，那么当遇到：之后的字符，需要将光标移动至：
				//b度分秒i：00:00:00；
				if(nIndex==4)nIndex=3;
				//b度分m：00:00:00；
				else if(nIndex==7)nIndex=6;
				//b度分秒.：00:00:00；
				else if(nIndex==10)nIndex=9;

				// In this branch nIndex indexes the full text. The character before the caret is
				// replaced by the zero resource rather than removed, which keeps the layout
				// intact. At full-text positions 4, 7 and 10 the preceding position is zeroed
				// instead.
				if(nIndex>0)
				{
					m_objTextbox.Text=m_objTextbox.Text.Substring(0,nIndex)+ Resources.Get("String_Format_NumberZero") +m_objTextbox.Text.Substring(nIndex+1);
					m_objTextbox.SelectionStart=nIndex;
				}
				else if(nIndex==0)
				{
					// Backspace on the sign resets it to the positive label. With the caret at 0,
					// nIndex is −1 and nothing changes.
					m_objTextbox.Text= Resources.Get("String_Label_Positive") +str;
					m_objTextbox.SelectionStart=0;
				}

				e.Handled=true;
			}
		}
        
		/// <summary>
		/// 键盘抬起处理事件 角度换算为弧度，角度仅是用于显示
		/// </summary>
		/// <param name="sender">发送者</param>
		/// <param name="e">键盘抬起事件的参数</param>
		private void objHostTextbox_KeyUp(object sender, KeyEventArgs e)
		{
			//格式化m_strDotm文本
			m_strDotm=m_objTextbox.Text;

			//去除符号。正负值不影响长度的计算，只影响正负的值
			string strPMvalue=m_strDotm.Substring(1);
			string []strDMSValue=strPMvalue.Split(':');//分隔

			double nD,nM,dS;
			// The value is taken from the box on every key release; text without exactly three
			// numeric fields reads as zero.
			if(strDMSValue.Length==3 &&
				double.TryParse(strDMSValue[0],out nD) &&
				double.TryParse(strDMSValue[1],out nM) &&
				double.TryParse(strDMSValue[2],out dS))
			{
			}
			else
			{
				// When fewer or more than three fields parse, the angle becomes zero and the
				// stored text becomes the resource placeholder.
				nD=nM=dS=0;
				m_strDotm=Resources.Get("String_AngleDMS_NotExsit");
			}

			m_dbAngle=nD+nM/60.0+dS/3600.0;
			m_dbRadian=m_dbAngle/180*Math.PI;

			// The sign comes only from the first character of the text; the parsed fields are
			// taken as magnitudes.
			if(m_strDotm.Substring(0,1).Equals(Resources.Get("String_Label_Negative")))
			{
				m_dbAngle=-m_dbAngle;
				m_dbRadian=-m_dbRadian;
			}
		}
	}
}
