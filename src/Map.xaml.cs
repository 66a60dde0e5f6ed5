using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;

namespace WindAnalysis
{
    /// <summary>
    /// Interaction logic for Map.xaml: shows the basic wind speed map figures from the FigImage
    /// folder beside the executable.
    /// </summary>
    public partial class Map : Window, IDisposable
    {
        public Map()
        {
            InitializeComponent();
            AddFigures(Map_pnlFigures, typeof(EnumWDImageClasses));
        }

        /// <summary>
        /// Adds to the panel each figure that the enum names and that the FigImage folder holds;
        /// a missing file is left out.
        /// </summary>
        internal static void AddFigures(Panel panel, Type imageEnum)
        {
            string appPath = AppDomain.CurrentDomain.BaseDirectory + "FigImage";
            foreach (string imageName in Enum.GetNames(imageEnum))
            {
                string file = Path.Combine(appPath, imageName + ".png");
                if (File.Exists(file))
                {
                    Image image = new Image();
                    image.Source = new BitmapImage(new Uri(file));
                    image.Stretch = System.Windows.Media.Stretch.None;
                    panel.Children.Add(image);
                }
            }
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
