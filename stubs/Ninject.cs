// Stand-in for Ninject, Ninject.Web.Common and Ninject.MVC5, which no registry here serves: what
// App_Start/NinjectWebCommon.cs calls. MVC's DependencyResolver asks the kernel for controllers.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace Ninject
{
    public interface IKernel : IDisposable
    {
        Binding<T> Bind<T>();
        object TryGet(Type service);
    }

    public class Binding
    {
        public Func<IKernel, object> Get;
    }

    public class Binding<T> : Binding
    {
        public void To<U>() where U : T
        {
            Get = k => k.TryGet(typeof(U));
        }

        public void ToMethod(Func<IKernel, T> method)
        {
            Get = k => method(k);
        }
    }

    public class StandardKernel : IKernel
    {
        private readonly Dictionary<Type, Binding> bindings = new Dictionary<Type, Binding>();

        public Binding<T> Bind<T>()
        {
            var b = new Binding<T>();
            bindings[typeof(T)] = b;
            return b;
        }

        // The bound service, else a concrete type built with its constructor's arguments, else null.
        public object TryGet(Type service)
        {
            Binding b;
            if (bindings.TryGetValue(service, out b))
            {
                return b.Get(this);
            }
            var c = service.GetConstructors().OrderBy(x => -x.GetParameters().Length).FirstOrDefault();
            if (service.IsAbstract || c == null)
            {
                return null;
            }
            return c.Invoke(c.GetParameters().Select(p => TryGet(p.ParameterType)).ToArray());
        }

        public void Dispose()
        {
            bindings.Clear();
        }
    }
}

namespace Ninject.Web.Common
{
    public class Bootstrapper
    {
        private static IKernel kernel;

        public IKernel Kernel
        {
            get { return kernel; }
        }

        public void Initialize(Func<IKernel> createKernelCallback)
        {
            kernel = createKernelCallback();
            DependencyResolver.SetResolver(t => kernel.TryGet(t), t => new[] { kernel.TryGet(t) }.Where(o => o != null));
        }

        public void ShutDown()
        {
            kernel.Dispose();
        }
    }

    // Nothing is bound per request, nor injected into the application: these modules have no work here.
    public class OnePerRequestHttpModule : IHttpModule
    {
        public void Init(HttpApplication context)
        {
        }

        public void Dispose()
        {
        }
    }

    public class NinjectHttpModule : OnePerRequestHttpModule
    {
    }

    public class HttpApplicationInitializationHttpModule : OnePerRequestHttpModule
    {
    }
}
