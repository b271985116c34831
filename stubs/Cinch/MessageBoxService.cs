// Stand-in for the Cinch library's message box service: only the members BaboonApp calls.
using System.Windows;

namespace Cinch
{
    public interface IMessageBoxService
    {
        void ShowInformation(string message);
        void ShowWarning(string message);
    }

    public class WPFMessageBoxService : IMessageBoxService
    {
        public void ShowInformation(string message)
        {
            MessageBox.Show(message, "Information", MessageBoxButton.OK, MessageBoxImage.Information);
        }

        public void ShowWarning(string message)
        {
            MessageBox.Show(message, "Warning", MessageBoxButton.OK, MessageBoxImage.Warning);
        }
    }
}
