using System.Windows;

namespace WindAnalysis.GUI
{
    /// <summary>
    /// Interaction logic for Splash.xaml; MainWindow shows it while it loads and then closes it.
    /// </summary>
    public partial class Splash : Window
    {
        public Splash()
        {
            InitializeComponent();
        }
    }
}
