/*
 * Dialog window code-behind that reports acceptance from its OK button.
 */
using System.Windows;

namespace BaboonApp
{
    /// <summary>
    /// Interaction logic for NewPersonPopup.xaml
    /// </summary>
    public partial class NewPersonPopup : Window
    {
        public NewPersonPopup()
        {
            InitializeComponent();
        }

        private void OkButton_Click(object sender, RoutedEventArgs e)
        {
            // Closes the modally shown window and makes ShowDialog return true.
            DialogResult = true;
        }
    }
}
