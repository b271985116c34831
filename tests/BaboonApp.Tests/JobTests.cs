/*
 * Runs each command of the view model against doubles that record what the user would see, then
 * checks the exact popup keys and messages in order. The doubles share one record each with the
 * view model, through the static ViewModelBase.ServiceProvider, so a test arranges answers on them
 * first and reads their lists afterwards. AnsweringVisualizer writes names into any
 * PersonViewModel it is handed, and AnsweringOpenFile answers a cancel unless Answer is set.
 */
using System;
using System.Collections.Generic;
using BaboonApp.BaboonServices;
using BaboonApp.Interop;
using Cinch;
using Xunit;

namespace BaboonApp.Tests
{
    //Each job runs through a BaboonViewModel built after the services are registered as App.OnStartup
    //registers them, with the Cinch UI services replaced by the doubles below
    public class JobTests
    {
        readonly RecordingMessageBox messages = new RecordingMessageBox();
        readonly AnsweringVisualizer popups = new AnsweringVisualizer();
        readonly AnsweringOpenFile openFile = new AnsweringOpenFile();
        readonly BaboonViewModel viewModel;

        public JobTests()
        {
            // ServiceProvider is static, and Add replaces by type, so each test's new doubles
            // replace the previous test's and start with empty lists.
            ViewModelBase.ServiceProvider.Add(typeof(IMessageBoxService), messages);
            ViewModelBase.ServiceProvider.Add(typeof(IUIVisualizerService), popups);
            ViewModelBase.ServiceProvider.Add(typeof(IOpenFileService), openFile);
            ViewModelBase.ServiceProvider.Add(typeof(IBaboonProvider), new BaboonServices.BaboonProvider());
            ViewModelBase.ServiceProvider.Add(typeof(IFactoryFuneral<Baboon>), new BaboonFactoryFuneral());
            viewModel = new BaboonViewModel();
        }

        [Fact]
        public void ShowItShowsPopup1ThenTheDataEntered()
        {
            viewModel.DataEntry1 = "bananas";
            viewModel.ShowItCommand.Execute(null);

            // Assert.Equal on sequences checks both count and order, so an extra popup or message
            // fails the test.
            Assert.Equal(new[] { "Popup1" }, popups.Shown);
            Assert.Equal(new[] { "Data Entered was bananas" }, messages.Shown);
        }

        [Fact]
        public void PickFileShowsPopup1AndThePickedFile()
        {
            openFile.Answer = "/home/baboon/bananas.txt";
            viewModel.PickFileCommand.Execute(null);

            // The double only stores what it is given, so this proves the view model set the
            // starting directory before showing the dialog.
            Assert.Equal("c:\\", openFile.InitialDirectory);
            Assert.Equal(new[] { "Popup1" }, popups.Shown);
            Assert.Equal(new[] { "File picked was /home/baboon/bananas.txt" }, messages.Shown);
        }

        [Fact]
        public void PickFileCancelledShowsNothing()
        {
            // Answer is left null, so the dialog returns false and neither a popup nor a message
            // is expected.
            viewModel.PickFileCommand.Execute(null);

            Assert.Empty(popups.Shown);
            Assert.Empty(messages.Shown);
        }

        [Fact]
        public void AddNewPersonWithBothNamesAddsThePerson()
        {
            popups.FirstName = "Ada";
            popups.LastName = "Lovelace";
            viewModel.AddNewPersonCommand.Execute(null);

            Assert.Equal(new[] { "NewPersonPopup" }, popups.Shown);
            PersonViewModel person = Assert.Single(viewModel.PersonData);
            Assert.Equal("Ada Lovelace", person.FirstName + " " + person.LastName);
            Assert.Equal(new[] { "Person entered was added" }, messages.Shown);
        }

        [Fact]
        public void AddNewPersonWithANameMissingOrCancelledAddsNobody()
        {
            // Only the first name is set and LastName stays null; the expected message has no
            // "Warning: " prefix, so it must come through ShowInformation.
            popups.FirstName = "Ada";
            viewModel.AddNewPersonCommand.Execute(null);
            Assert.Equal(new[] { "You must fill in both first and last names" }, messages.Shown);

            popups.LastName = "Lovelace";
            // Both names are now filled in, but a false result stands for a cancel, so no person
            // and no second message are expected.
            popups.Result = false;
            viewModel.AddNewPersonCommand.Execute(null);

            Assert.Empty(viewModel.PersonData);
            Assert.Single(messages.Shown);
        }

        [Fact]
        public void UseFactoryFuneralMeasuresABaboonThenQuashesIt()
        {
            viewModel.UseFactoryFuneralCommand.Execute(null);

            // The information message comes first and the warning second; the "Warning: " prefix
            // shows the second went through ShowWarning.
            Assert.Equal(new[] { "Using IFactoryFuneral<Baboon> yields : Baboon Average Height is [3.84] ", "Warning: Death of a Baboon" }, messages.Shown);
        }

        [Fact]
        public void ReleaseManyAlwaysThrows()
        {
            IFactoryFuneral<Baboon> factory = ViewModelBase.ServiceProvider.Resolve<IFactoryFuneral<Baboon>>();

            Exception thrown = Assert.Throws<Exception>(() => factory.ReleaseMany());
            Assert.Equal("Dangerous method call attempted", thrown.Message);
        }

        [Fact]
        public void JungleBoogieGivesABaboonsHeight()
        {
            // The same 3.84 appears in the factory message above; the comparison is exact double
            // equality.
            Assert.Equal(3.84, new Jungle().Boogie());
        }

        [Fact]
        public void ConvertToBaboonGoesThroughTheNativeLibrary()
        {
            Assert.Equal("Baboon says: bananas", NativeBaboonWrapper.ConvertToBaboon("bananas"));
            // A null input is expected to come back as null rather than throw.
            Assert.Null(NativeBaboonWrapper.ConvertToBaboon(null));
        }
    }

    class RecordingMessageBox : IMessageBoxService
    {
        public readonly List<string> Shown = new List<string>();

        public void ShowInformation(string message)
        {
            Shown.Add(message);
        }

        public void ShowWarning(string message)
        {
            // The prefix lets one list hold both kinds of message while tests still tell them
            // apart.
            Shown.Add("Warning: " + message);
        }
    }

    //Answers as the user would, filling in the new person's names when asked
    class AnsweringVisualizer : IUIVisualizerService
    {
        public readonly List<string> Shown = new List<string>();
        public bool? Result = true;
        public string FirstName;
        public string LastName;

        public void Register(string key, Type winType)
        {
        }

        public bool? ShowDialog(string key, object state)
        {
            Shown.Add(key);
            // Only a PersonViewModel gets names; any other state, such as Popup1's, is ignored.
            PersonViewModel person = state as PersonViewModel;
            if (person != null)
            {
                person.FirstName = FirstName;
                person.LastName = LastName;
            }
            // Result is shared by every call and stays true unless a test changes it.
            return Result;
        }
    }

    //Answers a picked file, or a cancel (false with no file name) when Answer is null
    class AnsweringOpenFile : IOpenFileService
    {
        public string Answer;
        public string InitialDirectory { get; set; }
        public string FileName { get; set; }

        public bool? ShowDialog(object owner)
        {
            // On a cancel FileName becomes empty, not null, matching what WPFOpenFileService
            // leaves after a cancel.
            FileName = Answer ?? "";
            return Answer != null;
        }
    }
}
