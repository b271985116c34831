// Stand-in for the Cinch library's ServiceProvider: only the members BaboonApp calls.
using System;
using System.Collections.Generic;

namespace Cinch
{
    public class ServiceProvider : IServiceProvider
    {
        readonly Dictionary<Type, object> services = new Dictionary<Type, object>();

        //A later Add for the same type replaces the earlier service
        public void Add(Type serviceType, object service)
        {
            services[serviceType] = service;
        }

        public T Resolve<T>()
        {
            return (T)GetService(typeof(T));
        }

        //Null when nothing is registered for the type
        public object GetService(Type serviceType)
        {
            object service;
            services.TryGetValue(serviceType, out service);
            return service;
        }
    }
}
