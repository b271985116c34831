// Stand-in for the Cinch library's ViewModelBase: only the members BaboonApp calls.
using System.ComponentModel;

namespace Cinch
{
    public abstract class ViewModelBase : INotifyPropertyChanged
    {
        //The default UI services are there before any program code runs; a program or a test may replace them
        static ViewModelBase()
        {
            ServiceProvider = new ServiceProvider();
            ServiceProvider.Add(typeof(IMessageBoxService), new WPFMessageBoxService());
            ServiceProvider.Add(typeof(IUIVisualizerService), new WPFUIVisualizerService());
            ServiceProvider.Add(typeof(IOpenFileService), new WPFOpenFileService());
        }

        public static ServiceProvider ServiceProvider { get; private set; }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void NotifyPropertyChanged(PropertyChangedEventArgs args)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, args);
        }
    }
}
