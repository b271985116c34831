using System.Windows;
using BaboonApp.BaboonServices;
using Cinch;
namespace BaboonApp
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        protected override void OnStartup(StartupEventArgs e)
        {
            // The base startup runs first, then popups are registered and services are added
            // before Window1 is shown from StartupUri.
            base.OnStartup(e);

            //Here we register the popup windows we are going to use and give them each a 'key' (first parameter) we can use to look them
            //up later.  Notice we don't create any instances of our popups, we just add them to a lookup table.  Our UIVisualizerService
            //will take care of creation for us
            IUIVisualizerService visualiserService = ViewModelBase.ServiceProvider.Resolve<IUIVisualizerService>();
            // The keys given here must match the strings passed to ShowDialog in BaboonViewModel;
            // an unknown key cannot be resolved to a window.
            visualiserService.Register("Popup1", typeof(Popup1));
            visualiserService.Register("NewPersonPopup", typeof(NewPersonPopup));

            //Provide instances of services to the ServiceProvider
            //Later on we can obtain these using the ViewModelBase GetService method
            ViewModelBase.ServiceProvider.Add(typeof(IBaboonProvider), new BaboonServices.BaboonProvider());
            // This must be added before any BaboonViewModel is built, because the view model
            // resolves the factory in its constructor.
            ViewModelBase.ServiceProvider.Add(typeof(IFactoryFuneral<Baboon>), new BaboonFactoryFuneral());
        }
    }
}
