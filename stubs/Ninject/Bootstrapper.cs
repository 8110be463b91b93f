// Stand-in for Ninject.Web.Common and Ninject.MVC5, which no registry here serves: the bootstrapper keeps the
// application's kernel and makes it MVC's dependency resolver, so that MVC builds every controller through it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace Ninject.Web.Common
{
    public class Bootstrapper
    {
        static IKernel kernel;

        public IKernel Kernel
        {
            get { return kernel; }
        }

        public void Initialize(Func<IKernel> createKernel)
        {
            kernel = createKernel();
            DependencyResolver.SetResolver(kernel.TryGet, service => new[] { kernel.TryGet(service) }.Where(o => o != null));
        }

        public void ShutDown()
        {
            kernel.Dispose();
        }
    }

    // Starts the module that the kernel binds to IHttpModule with each application instance.
    public class NinjectHttpModule : IHttpModule
    {
        public void Init(HttpApplication application)
        {
            var module = (IHttpModule)new Bootstrapper().Kernel.TryGet(typeof(IHttpModule));
            if (module != null)
                module.Init(application);
        }

        public void Dispose()
        {
        }
    }

    // No binding here is scoped to a request, so there is nothing to release when one ends.
    public class OnePerRequestHttpModule : IHttpModule
    {
        public void Init(HttpApplication application)
        {
        }

        public void Dispose()
        {
        }
    }

    // The application has no properties for the kernel to inject.
    public class HttpApplicationInitializationHttpModule : IHttpModule
    {
        public void Init(HttpApplication application)
        {
        }

        public void Dispose()
        {
        }
    }
}
