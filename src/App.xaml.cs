/*
 * Starts the WPF application: Main creates an App, sets Window1.xaml as the relative startup page,
 * then calls Run, which opens that window and keeps the application running.
 */
namespace WpfApplication1
{
    using System;
    using System.Windows;

    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public class App : Application
    {
        #region Methods

        /// <summary>
        /// InitializeComponent
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent()
        {
            this.StartupUri = new System.Uri("Window1.xaml", System.UriKind.Relative);
        }

        /// <summary>
        /// Application Entry Point.
        /// </summary>
        [System.STAThreadAttribute()]
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static void Main()
        {
            var app = new App();
            // Must come before Run, because the startup page is read when the application starts.
            app.InitializeComponent();
            app.Run();
        }

        #endregion
    }
}
