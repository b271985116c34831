using System;
using Cinch;
using System.ComponentModel;
using System.Windows.Input;
using System.Collections.ObjectModel;
using System.Windows;
using BaboonApp.BaboonServices;

namespace BaboonApp
{
    //Our Main ViewModel
    public class BaboonViewModel : ViewModelBase
    {
        #region Data
        /// <summary>
        /// Each static args object names its property through a lambda, so a rename keeps the
        /// notification name in step with the property.
        /// </summary>
        static PropertyChangedEventArgs dataEntry1ChangeArgs = ObservableHelper.CreateArgs<BaboonViewModel>(x => x.DataEntry1);
        string dataEntry1;
        static PropertyChangedEventArgs dataStored1ChangeArgs = ObservableHelper.CreateArgs<BaboonViewModel>(x => x.DataStored1);
        /// <summary>
        /// DataStored1 starts with a value while DataEntry1 starts as null.
        /// </summary>
        string dataStored1 = "this is the stuff";
        //Example of a collection
        static PropertyChangedEventArgs personDataChangeArgs = ObservableHelper.CreateArgs<BaboonViewModel>(x => x.PersonData);
        ObservableCollection<PersonViewModel> personData = new ObservableCollection<PersonViewModel>();
        static PropertyChangedEventArgs pickFileCommandChangeArgs = ObservableHelper.CreateArgs<BaboonViewModel>(x => x.PickFileCommand);
        ICommand pickFileCommand;
        static PropertyChangedEventArgs showItCommandChangeArgs = ObservableHelper.CreateArgs<BaboonViewModel>(x => x.ShowItCommand);
        ICommand showItCommand;
        static PropertyChangedEventArgs addNewPersonCommandChangeArgs = ObservableHelper.CreateArgs<BaboonViewModel>(x => x.AddNewPersonCommand);
        ICommand addNewPersonCommand;
        static PropertyChangedEventArgs useFactoryFuneralCommandChangeArgs = ObservableHelper.CreateArgs<BaboonViewModel>(x => x.UseFactoryFuneralCommand);
        ICommand useFactoryFuneralCommand;
        #endregion

        #region Services and constructor
        IMessageBoxService messagerService;
        IUIVisualizerService popupShowerService;
        IOpenFileService openfileService;

        IFactoryFuneral<Baboon> baboonFactory;

        public BaboonViewModel()
        {
            // Every service is resolved once, in the constructor, so the services must already be
            // registered before Window1 creates this view model.
            messagerService = ServiceProvider.Resolve<IMessageBoxService>();
            popupShowerService = ServiceProvider.Resolve<IUIVisualizerService>();

            //Lets make use of the IOpenFileService.  There is a similar SaveFileService as well.  We could go ahead and make our own but that's beyond the scope for this example.
            openfileService = ServiceProvider.Resolve<IOpenFileService>();

            baboonFactory = ServiceProvider.Resolve<IFactoryFuneral<Baboon>>();

            //Here we are binding methods (CanExecuteShowItCommand an ExecuteShowItCommand) to our ShowItCommand
            //The CanExecute method is called when WPF thinks it might need to re-validate the command to see if the GUI bound to it should be enabled/disabled
            ShowItCommand = new SimpleCommand { CanExecuteDelegate = x => CanExecuteShowItCommand, ExecuteDelegate = x => ExecuteShowItCommand() };

            PickFileCommand = new SimpleCommand
            {
                CanExecuteDelegate = x => CanExecutePickFileCommand,
                ExecuteDelegate = x => ExecutePickFileCommand()
            };

            AddNewPersonCommand = new SimpleCommand
            {
                CanExecuteDelegate = x => CanExecuteAddNewPersonCommand,
                ExecuteDelegate = x => ExecuteAddNewPersonCommand()
            };

            UseFactoryFuneralCommand = new SimpleCommand
            {
                CanExecuteDelegate = x => this.CanExecuteUseFactoryFuneralCommand,
                ExecuteDelegate = x => this.ExecuteUseFactoryFuneralCommand()
            };
            
        }
        #endregion

        #region Public Commands/Properties
        public string DataEntry1
        {
            get { return dataEntry1; }
            set
            {
                dataEntry1 = value;
                NotifyPropertyChanged(dataEntry1ChangeArgs);
            }
        }

        public string DataStored1
        {
            get { return dataStored1; }
            set
            {
                //We don't really need to notify here because we don't really want this bound to anything
                dataStored1 = value;
                NotifyPropertyChanged(dataStored1ChangeArgs);
            }
        }
        //Example Collection of PersonViewModels
        public ObservableCollection<PersonViewModel> PersonData
        {
            get { return personData; }
            // Replacing the whole collection raises a change for PersonData, so bindings move to
            // the new collection; adding items only raises the collection's own events.
            set
            {
                personData = value;
                NotifyPropertyChanged(personDataChangeArgs);
            }
        }

        public ICommand PickFileCommand
        {
            get { return pickFileCommand; }
            private set
            {
                pickFileCommand = value;
                NotifyPropertyChanged(pickFileCommandChangeArgs);
            }
        }

        public ICommand ShowItCommand
        {
            get { return showItCommand; }
            private set
            {
                showItCommand = value;
                NotifyPropertyChanged(showItCommandChangeArgs);
            }
        }

        public ICommand AddNewPersonCommand
        {
            get { return addNewPersonCommand; }
            private set
            {
                addNewPersonCommand = value;
                NotifyPropertyChanged(addNewPersonCommandChangeArgs);
            }
        }

        public ICommand UseFactoryFuneralCommand
        {
            get { return useFactoryFuneralCommand; }
            private set
            {
                useFactoryFuneralCommand = value;
                NotifyPropertyChanged(useFactoryFuneralCommandChangeArgs);
            }
        }

        #endregion

        #region Command Methods

        public bool CanExecuteShowItCommand
        {
            get { return true; }
        }

        public void ExecuteShowItCommand()
        {
            // The popup is modal, so the message only appears after Popup1 is closed, and it shows
            // DataEntry1 as it stands at that moment, null included.
            popupShowerService.ShowDialog("Popup1", null);

            messagerService.ShowInformation(String.Format("Data Entered was {0}", DataEntry1));
        }

        public bool CanExecuteAddNewPersonCommand
        {
            get { return true; }
        }

        public void ExecuteAddNewPersonCommand()
        {
            // The new person becomes the popup's data, so the dialog's bindings fill in FirstName
            // and LastName directly.
            PersonViewModel newPerson = new PersonViewModel();

            // Only a true dialog result counts; cancel or close gives false or null and the person
            // is dropped.
            if (popupShowerService.ShowDialog("NewPersonPopup", newPerson) == true)
            {
                // A null or empty name rejects the entry, while names of only whitespace pass this
                // check and are added.
                if (string.IsNullOrEmpty(newPerson.FirstName) || string.IsNullOrEmpty(newPerson.LastName))
                {
                    messagerService.ShowInformation("You must fill in both first and last names");
                }
                else
                {
                    // Adding to the ObservableCollection updates bound lists without raising
                    // PersonData itself.
                    PersonData.Add(newPerson);
                    messagerService.ShowInformation("Person entered was added");
                }
            }
        }

        public bool CanExecutePickFileCommand
        {
            get { return true; }
        }

        public void ExecutePickFileCommand()
        {
            openfileService.InitialDirectory = "c:\\";
            // HasValue is true for both OK and cancel, so the file name check is what stops a
            // cancelled dialog from going on.
            if (openfileService.ShowDialog(null).HasValue && !string.IsNullOrEmpty(openfileService.FileName))
            {
                //Here we call the popupShowerService created above
                popupShowerService.ShowDialog("Popup1", null);

                messagerService.ShowInformation(string.Format("File picked was {0}", openfileService.FileName));
            }
        }

        public bool CanExecuteUseFactoryFuneralCommand
        {
            get { return true; }
        }

        //The main purpose of using Factories is more to do with their necessity withing 
        //IOC/DI patterns. However, they are also extremely usefull for ensuring instantiated
        //items are properly cleaned up.
        //In this example we use a factory to 'acquire' and then destroy a baboon. The act of destroying
        //the baboon ensures that the Dispose method within the Baboon class is called. This method is 
        //ideally where you would place code to cleanly dispose resources a class may hold expecially for types
        //that would traditionally use the dispose pattern
        //Ths factory is really trivial in this simple example - adding a little more complexity
        //to emphasise the usefullness of factories is a little harder to pull off.
        public void ExecuteUseFactoryFuneralCommand()
        {
            
            // Each ReleaseOne is paired with one Quash below; if ShowInformation throws, Quash is
            // never reached and the baboon is not disposed.
            Baboon localBaboon = baboonFactory.ReleaseOne();
            messagerService.ShowInformation(String.Format("Using IFactoryFuneral<Baboon> yields : Baboon Average Height is [{0}] ",localBaboon.GetHeight()));
            //Dispose of the baboon so we can request another!.
            baboonFactory.Quash(localBaboon);

        }


        #endregion

        
    }


}
