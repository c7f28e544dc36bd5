/*
 * Sets up the phone application's startup and debug hooks. The constructor registers the
 * unhandled-exception handler, turns on the frame-rate counter when a debugger is attached, loads
 * the XAML and then builds the root frame. The frame is created without being shown; the first
 * completed navigation makes it the root visual and unsubscribes itself, so the splash screen
 * stays up until a page is ready. Navigation failures and unhandled exceptions break into an
 * attached debugger, and the handlers take no other action.
 */
using System.Diagnostics;
using System.Windows;
using System.Windows.Navigation;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;

namespace RepidDBLocalDemo
{
    public partial class App : Application
    {
        /// <summary>
        /// 提供对Phone应用程序的根框架的轻松访问。
        /// </summary>
        /// <returns>Phone应用程序的根框架。</returns>
        public PhoneApplicationFrame RootFrame { get; private set; }

        /// <summary>
        /// 构造函数
        /// </summary>
        public App()
        {
            // 全局的未捕获异常处理程序。可在此添加全局异常处理。
            UnhandledException += Application_UnhandledException;

            if (Debugger.IsAttached)
            {
                // 将当前帧速率计数器显示在 UI
                // 的右上角。
                Application.Current.Host.Settings.EnableFrameRateCounter = true;
            }

            // 标准 Silverlight 初始化
            InitializeComponent();

            // 特定于 Phone 的初始化
            InitializePhoneApplication();
        }

        // 应用程序启动(例如，从“开始”菜单启动)时执行的代码
        private void Application_Launching(object sender, LaunchingEventArgs e)
        {
        }

        // 应用程序激活(被置于前台)时执行的代码
        private void Application_Activated(object sender, ActivatedEventArgs e)
        {
        }

        // 应用程序停用(被发送到后台)时执行的代码
        private void Application_Deactivated(object sender, DeactivatedEventArgs e)
        {
        }

        // 应用程序关闭(例如，用户点击“后退”)时执行的代码
        private void Application_Closing(object sender, ClosingEventArgs e)
        {
        }

        // 导航到失败时执行的代码
        private void RootFrame_NavigationFailed(object sender, NavigationFailedEventArgs e)
        {
            if (Debugger.IsAttached)
            {
                // 导航已失败;强行进入调试器
                Debugger.Break();
            }
        }

        // 出现未处理的异常时执行的代码
        private void Application_UnhandledException(object sender, ApplicationUnhandledExceptionEventArgs e)
        {
            if (Debugger.IsAttached)
            {
                // 出现未处理的异常;强行进入调试器
                Debugger.Break();
            }
        }

        #region Phone 应用程序初始化

        // 避免双重初始化
        private bool phoneApplicationInitialized;

        // 请勿向此方法中添加任何其他代码
        private void InitializePhoneApplication()
        {
            // The flag makes a second call return early, so it never creates a second frame or
            // attaches the same handlers twice.
            if (phoneApplicationInitialized)
                return;

            // 创建框架，但先不要将它设置为 RootVisual;这使得启动闪
            // 屏保持活动状态，直到应用程序准备呈现。
            RootFrame = new PhoneApplicationFrame();
            // Navigated fires once the first page has loaded, which is the point where the frame
            // has something to render; the handler removes itself so the root visual is assigned
            // only once.
            RootFrame.Navigated += CompleteInitializePhoneApplication;

            // 处理导航失败
            RootFrame.NavigationFailed += RootFrame_NavigationFailed;

            // 确保我们不会再次初始化
            phoneApplicationInitialized = true;
        }

        // 请勿向此方法中添加任何其他代码
        private void CompleteInitializePhoneApplication(object sender, NavigationEventArgs e)
        {
            // 将 RootVisual 设置为允许呈现应用程序的 PhoneApplicationFrame
            if (RootVisual != RootFrame)
                RootVisual = RootFrame;

            // 无需继续侦听此事件
            RootFrame.Navigated -= CompleteInitializePhoneApplication;

        }
        #endregion
    }
}
