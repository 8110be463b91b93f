// Stand-in for Ninject, which no registry here serves: a kernel that holds bindings and builds what is asked
// of it through constructors, handing each constructor what the kernel gives for its parameters.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Ninject
{
    public interface IContext
    {
        IKernel Kernel { get; }
    }

    public interface IKernel : IDisposable
    {
        IBindingToSyntax<T> Bind<T>();
        object TryGet(Type service);
    }

    public interface IBindingToSyntax<T>
    {
        void To<TImplementation>() where TImplementation : T;
        void ToMethod(Func<IContext, T> method);
    }

    public class StandardKernel : IKernel, IContext
    {
        readonly Dictionary<Type, Func<IContext, object>> bindings = new Dictionary<Type, Func<IContext, object>>();

        public IKernel Kernel
        {
            get { return this; }
        }

        public IBindingToSyntax<T> Bind<T>()
        {
            return new Binding<T>(this);
        }

        // What the service is bound to; else a class that is not abstract, built with its widest constructor; else null.
        public object TryGet(Type service)
        {
            Func<IContext, object> method;
            if (bindings.TryGetValue(service, out method))
                return method(this);
            if (!service.IsClass || service.IsAbstract)
                return null;
            var constructor = service.GetConstructors().OrderByDescending(c => c.GetParameters().Length).FirstOrDefault();
            if (constructor == null)
                return null;
            return constructor.Invoke(constructor.GetParameters().Select(p => TryGet(p.ParameterType)).ToArray());
        }

        public void Dispose()
        {
            bindings.Clear();
        }

        class Binding<T> : IBindingToSyntax<T>
        {
            readonly StandardKernel kernel;

            public Binding(StandardKernel kernel)
            {
                this.kernel = kernel;
            }

            public void To<TImplementation>() where TImplementation : T
            {
                kernel.bindings[typeof(T)] = context => context.Kernel.TryGet(typeof(TImplementation));
            }

            public void ToMethod(Func<IContext, T> method)
            {
                kernel.bindings[typeof(T)] = context => method(context);
            }
        }
    }
}
