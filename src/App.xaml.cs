using System.Windows;

namespace WindAnalysis
{
    /// <summary>
    /// Interaction logic for App.xaml; WAEnt.Main creates and runs it, and it opens MainWindow.
    /// </summary>
    public partial class App : Application
    {
    }
}
