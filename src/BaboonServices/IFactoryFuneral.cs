namespace BaboonApp.BaboonServices
{
    //An example interface that exposes both 'takers' and a 'quasher'
    public interface IFactoryFuneral<T>
    {

        /// <summary>
        /// Every object obtained here must be given back through Quash.
        /// </summary>
        T ReleaseOne();

        T ReleaseMany();

        void Quash(T boon);

    }
}
