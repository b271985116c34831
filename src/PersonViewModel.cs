/*
 * Holds a person's first and last name as bindable properties that raise change notifications
 * whenever either is set.
 */
using Cinch;
using System.ComponentModel;

namespace BaboonApp
{
    public class PersonViewModel : ViewModelBase
    {
        /// <summary>
        /// Static, so the event arguments are built once from the property expression and shared by
        /// every instance on each set.
        /// </summary>
        static PropertyChangedEventArgs firstNameChangeArgs = ObservableHelper.CreateArgs<PersonViewModel>(x => x.FirstName);
        string firstName;
        static PropertyChangedEventArgs lastNameChangeArgs = ObservableHelper.CreateArgs<PersonViewModel>(x => x.LastName);
        string lastName;        

        public PersonViewModel()
        {            
        }

        public string FirstName
        {
            get { return firstName; }
            set
            {
                // Notification fires even when the value is unchanged, and null or empty names are
                // accepted here.
                firstName = value;
                NotifyPropertyChanged(firstNameChangeArgs);
            }
        }
        public string LastName
        {
            get { return lastName; }
            set
            {
                lastName = value;
                NotifyPropertyChanged(lastNameChangeArgs);
            }
        }
    }
}
