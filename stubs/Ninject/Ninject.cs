// Stand-in for Ninject and its web integration (not served here): only what
// NinjectWebCommon calls. The kernel builds a bound type through its binding,
// another concrete class through its longest public constructor, else null.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace Ninject
{
    public interface IKernel : IDisposable
    {
        BindingSyntax<T> Bind<T>();
        object Get(Type type);
    }

    public class BindingSyntax<T>
    {
        private readonly Dictionary<Type, Func<IKernel, object>> bindings;

        public BindingSyntax(Dictionary<Type, Func<IKernel, object>> bindings)
        {
            this.bindings = bindings;
        }

        public void To<TImplementation>() where TImplementation : T
        {
            bindings[typeof(T)] = kernel => kernel.Get(typeof(TImplementation));
        }

        public void ToMethod(Func<IKernel, T> method)
        {
            bindings[typeof(T)] = kernel => method(kernel);
        }
    }

    public class StandardKernel : IKernel
    {
        private readonly Dictionary<Type, Func<IKernel, object>> bindings = new Dictionary<Type, Func<IKernel, object>>();

        public BindingSyntax<T> Bind<T>()
        {
            return new BindingSyntax<T>(bindings);
        }

        public object Get(Type type)
        {
            Func<IKernel, object> binding;
            if (bindings.TryGetValue(type, out binding))
            {
                return binding(this);
            }
            // An unbound interface or abstract type gives null in this stub, unlike Ninject, which
            // throws an ActivationException when it cannot resolve a request.
            if (type.IsAbstract || type.IsInterface || type.IsGenericTypeDefinition)
            {
                return null;
            }
            var constructor = type.GetConstructors().OrderByDescending(c => c.GetParameters().Length).FirstOrDefault();
            if (constructor == null)
            {
                return null;
            }
            return constructor.Invoke(constructor.GetParameters().Select(p => Get(p.ParameterType)).ToArray());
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

        public void Initialize(Func<IKernel> createKernel)
        {
            kernel = createKernel();
            DependencyResolver.SetResolver(kernel.Get, type => new object[0]);
        }

        public void ShutDown()
        {
            kernel.Dispose();
        }
    }

    public class NinjectHttpModule : IHttpModule
    {
        public void Init(HttpApplication application)
        {
            ((IHttpModule)new Bootstrapper().Kernel.Get(typeof(IHttpModule))).Init(application);
        }

        public void Dispose()
        {
        }
    }

    public class HttpApplicationInitializationHttpModule : IHttpModule
    {
        public void Init(HttpApplication application)
        {
        }

        public void Dispose()
        {
        }
    }

    public class OnePerRequestHttpModule : IHttpModule
    {
        /// <summary>
        /// Hooks no request events, unlike Ninject's module, which releases request-scoped objects
        /// as each request ends.
        /// </summary>
        public void Init(HttpApplication application)
        {
        }

        public void Dispose()
        {
        }
    }
}
