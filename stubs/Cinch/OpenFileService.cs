// Stand-in for the Cinch library's open file service: only the members BaboonApp calls.
using System.Windows;
using Microsoft.Win32;

namespace Cinch
{
    public interface IOpenFileService
    {
        string InitialDirectory { get; set; }
        string FileName { get; set; }
        bool? ShowDialog(object owner);
    }

    public class WPFOpenFileService : IOpenFileService
    {
        public string InitialDirectory { get; set; }
        public string FileName { get; set; }

        //FileName is empty after a cancel
        public bool? ShowDialog(object owner)
        {
            OpenFileDialog dialog = new OpenFileDialog { InitialDirectory = InitialDirectory };
            Window ownerWindow = owner as Window;
            bool? result = ownerWindow == null ? dialog.ShowDialog() : dialog.ShowDialog(ownerWindow);
            FileName = dialog.FileName;
            return result;
        }
    }
}
