namespace ElviTor
{
    partial class frmSelStakePoint
    {
        #region Windows 窗体设计器生成的代码

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// 关闭按钮
        /// </summary>
        private QUADATIA.UI.Controls.QUADATIAButton btnClose;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label5;
        private QUADATIA.UI.Controls.QUADATIATextBox txtY;
        private QUADATIA.UI.Controls.QUADATIATextBox txtX;
        private System.Windows.Forms.Label label3;

        private QUADATIA.UI.Controls.QUADATIATextBox txtH;
        private QUADATIA.UI.Controls.QUADATIATextBox txtPtName;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label10;
        /// <summary>
        /// 从点库输入
        /// </summary>
        private QUADATIA.UI.Controls.QUADATIAButton btnInputFromLib;
        private QUADATIA.UI.Controls.QUADATIAButton btnInputFromGraph;
        private QUADATIA.UI.Controls.QUADATIAButton quadatiaButton1;
        private QUADATIA.UI.Controls.QUADATIAButton btnSearch;
        private QUADATIA.UI.Controls.QUADATIAButton btnNext;
        private QUADATIA.UI.Controls.QUADATIAButton btnPrevious;

        #endregion
    }
}
