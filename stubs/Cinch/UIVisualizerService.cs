// Stand-in for the Cinch library's popup window service: only the members BaboonApp calls.
using System;
using System.Collections.Generic;
using System.Windows;

namespace Cinch
{
    public interface IUIVisualizerService
    {
        void Register(string key, Type winType);
        bool? ShowDialog(string key, object state);
    }

    public class WPFUIVisualizerService : IUIVisualizerService
    {
        readonly Dictionary<string, Type> windows = new Dictionary<string, Type>();

        public void Register(string key, Type winType)
        {
            windows[key] = winType;
        }

        //Creates the window registered under key (an unknown key throws), with state as its
        //DataContext, and shows it modally over the main window
        public bool? ShowDialog(string key, object state)
        {
            Window win = (Window)Activator.CreateInstance(windows[key]);
            win.DataContext = state;
            win.Owner = Application.Current.MainWindow;
            return win.ShowDialog();
        }
    }
}
