using System;
using System.Drawing;
using System.Windows.Forms;

namespace QUADATIA.UI.Controls
{
    /// <summary>
    /// 输入框：设好 InputText、InputType、CaptionText、Boss 后 ShowDialog，确定时 InputText 为输入的文字。
    /// IsShowPanelNumeric 表示调用者希望数字键盘；桌面上有实体键盘，只用于选择输入限制。
    /// </summary>
    public static class MyInputBox
    {
        public static string InputText = string.Empty;
        public static InputType InputType = InputType.Text;
        public static string CaptionText = string.Empty;
        public static Control Boss;
        public static bool IsShowPanelNumeric;

        public static DialogResult ShowDialog()
        {
            using (Form form = new Form())
            {
                form.Text = string.IsNullOrEmpty(CaptionText) ? "输入" : CaptionText;
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.StartPosition = FormStartPosition.CenterParent;
                form.MinimizeBox = false;
                form.MaximizeBox = false;
                form.ShowInTaskbar = false;
                form.ClientSize = new Size(260, 92);

                Label label = new Label();
                label.Text = CaptionText ?? string.Empty;
                label.SetBounds(8, 6, 244, 18);

                TextBox box = new TextBox();
                box.SetBounds(8, 28, 244, 22);
                box.Text = InputText ?? string.Empty;
                bool numeric = IsShowPanelNumeric && (InputType == InputType.Numeric || InputType == InputType.Int);
                if (numeric)
                {
                    box.KeyPress += delegate (object s, KeyPressEventArgs e)
                    {
                        char c = e.KeyChar;
                        if (!char.IsControl(c) && !char.IsDigit(c) && c != '.' && c != '-' && c != '+' && c != 'e' && c != 'E')
                        {
                            e.Handled = true;
                        }
                    };
                }

                Button ok = new Button();
                ok.Text = "确定";
                ok.DialogResult = DialogResult.OK;
                ok.SetBounds(96, 60, 75, 24);
                Button cancel = new Button();
                cancel.Text = "取消";
                cancel.DialogResult = DialogResult.Cancel;
                cancel.SetBounds(177, 60, 75, 24);

                form.Controls.Add(label);
                form.Controls.Add(box);
                form.Controls.Add(ok);
                form.Controls.Add(cancel);
                form.AcceptButton = ok;
                form.CancelButton = cancel;

                Form owner = Boss == null ? null : Boss.FindForm();
                DialogResult result = owner != null && owner.Visible ? form.ShowDialog(owner) : form.ShowDialog();
                if (result == DialogResult.OK)
                {
                    InputText = box.Text;
                }
                IsShowPanelNumeric = false;
                return result;
            }
        }
    }
}
