using System.Windows;

namespace BaboonApp
{
    /// <summary>
    /// Interaction logic for Window1.xaml
    /// </summary>
    public partial class Window1 : Window
    {
        public Window1()
        {
            // DataContext is set before InitializeComponent, so bindings already find the view
            // model when the XAML is loaded.
            DataContext = new BaboonViewModel();
            InitializeComponent();
        }
    }
}
