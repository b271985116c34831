using System;
using Cinch;

namespace BaboonApp.BaboonServices
{
    public class Jungle
    {
        public double Boogie()
        {
            // This creates its own provider rather than using the registered one, so it works
            // without any registration in the service provider.
            IBaboonProvider provider = new BaboonProvider();
            Baboon baboon = provider.GetBaboon();
            return baboon.GetHeight();
        }
    }

    //This class is made public only so that our FactoryFuneral class has visibility on it's type.
    //In a real world scenario the Baboon itself would live in an assembly the standard App binary references - thus
    //it would be public directly
    public class Baboon : IDisposable
    {
        public double GetHeight()
        {
            // The height is a fixed value: every baboon returns 3.84.
            return 3.84;
        }

        //Called by the BaboonFactoryFuneral when a baboon is quashed;
        //you can also call it manually if you decide you wish
        //to 'dispose' of a baboon (ie kill it )
        public void Dispose()
        {
            //Killing performed inside here in a real world
            //scenario you would use this dispose method to destroy
            //any resources created within the Baboon class
        }
    }

    //Factory Funeral 'sandwich' - ie a 'creator/releaser' has a matching 'quasher'
    //usefull when you need to control the life cycle of an object with some resource management over head 
    public class BaboonFactoryFuneral : IFactoryFuneral<Baboon>
    {
        IMessageBoxService messagerService;

        public BaboonFactoryFuneral()
        {
            // The message service is resolved once here, so it must be registered before App adds
            // this factory.
            messagerService = ViewModelBase.ServiceProvider.Resolve<IMessageBoxService>();

        }
        
        //Our factory essentially 'bolts' on to the IBaboonProvider with which its creational work is working with.
        //Ie the BaboonFactory obtains the registered IBaboonProvider and then uses that to actually create one instance of a class (that
        //happens to be a Baboon).
        public Baboon ReleaseOne()
        { 
            // This fails if IBaboonProvider has no registration; App adds it before the
            // factory, and every call gives a new baboon.
            IBaboonProvider provider = (IBaboonProvider)ViewModelBase.ServiceProvider.GetService(typeof(IBaboonProvider));
            return provider.GetBaboon();
        }

        //This method WONT BE CALLED by our ViewModel - requesting more than a single Baboon
        //results in an exception being thrown.
        public Baboon ReleaseMany()
        {
            // This throws on every call, so callers may only use ReleaseOne.
            throw new Exception("Dangerous method call attempted");
        }

        //To cover cleaning up, we call the Baboon classes' Dispose method
        //where we would write code to gracefully clean up any resources
        public void Quash(Baboon boon)
        {
            // Dispose runs before the warning is shown, so the baboon is already released if the
            // message fails.
            boon.Dispose();
            //A little trace to show we got here and called dispose
            messagerService.ShowWarning("Death of a Baboon");
        }
       
    }

    //An example of a service factory. Itself never acts as an actual service rather
    //is acts as an agent to instances of services that provide 'real' services.
    //In a DI pattern this is really like the 'constructor' of the service. So for instance
    //if the service to be instantiated required data (imagine an logging service) passing
    //into its constructor so the service knows where its log repository lives,the factory
    //is the place to create (or fetch) an instance of logging service that is ready to go.
    public class BaboonProvider : IBaboonProvider
    {
        public Baboon GetBaboon()
        {
            return new Baboon();
        }
    }
    
    public interface IBaboonProvider
    {
        Baboon GetBaboon();
    }
}
