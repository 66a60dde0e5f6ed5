using System;
using System.Windows;

namespace WindAnalysis
{
    /// <summary>
    /// Interaction logic for Topography.xaml: shows the topographic factor figures from the
    /// FigImage folder beside the executable.
    /// </summary>
    public partial class Topography : Window, IDisposable
    {
        public Topography()
        {
            InitializeComponent();
            Map.AddFigures(Topography_pnlFigures, typeof(EnumTPImageClasses));
        }

        /// <summary>
        /// Runs after the modal window has closed.
        /// </summary>
        public virtual void Dispose()
        {
            GC.SuppressFinalize(this);
        }
    }
}
