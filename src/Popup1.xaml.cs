using System.Windows;

namespace BaboonApp
{
    /// <summary>
    /// Interaction logic for Popup1.xaml
    /// </summary>
    public partial class Popup1: Window
    {
        public Popup1()
        {
            // The view model for this popup comes from ShowDialog, which gets null for Popup1.
            InitializeComponent();
        }

    }
}
