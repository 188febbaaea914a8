namespace ElviTor
{
    /// <summary>
    /// 程序宿主：MainForm 通过它找到启动画面（Program.LogoForm），
    /// 并在退出时记录是否关闭手簿（Program.ShutdownOnExit，由 Main 在退出时使用）。
    /// </summary>
    internal sealed class AppHost
    {
        private static readonly AppHost current = new AppHost();

        private AppHost()
        {
        }

        /// <summary>唯一实例</summary>
        public static AppHost Current
        {
            get { return current; }
        }

        /// <summary>启动画面，MainForm 初始化完成后关闭它。</summary>
        public frmLogo SplashForm
        {
            get { return Program.LogoForm; }
        }

        /// <summary>退出程序后是否关闭手簿。</summary>
        public bool ShutDownHpc
        {
            get { return Program.ShutdownOnExit; }
            set { Program.ShutdownOnExit = value; }
        }
    }
}
