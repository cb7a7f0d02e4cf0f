// Stands in for Autofac.Integration.WebApi (package Autofac.WebApi2), which NuGet does not serve here.
// Only what this project calls: AutofacWebApiDependencyResolver(ILifetimeScope). Web API begins one scope per request
// through BeginScope (tagged "AutofacWebRequest", so InstancePerRequest works) and disposes it when the request ends.
using System;
using System.Collections.Generic;
using System.Web.Http.Dependencies;
using Autofac;
using Autofac.Core.Lifetime;

namespace Autofac.Integration.WebApi
{
    public class AutofacWebApiDependencyScope : IDependencyScope
    {
        public AutofacWebApiDependencyScope(ILifetimeScope lifetimeScope)
        {
            LifetimeScope = lifetimeScope ?? throw new ArgumentNullException(nameof(lifetimeScope));
        }

        public ILifetimeScope LifetimeScope { get; }

        public object GetService(Type serviceType) => LifetimeScope.ResolveOptional(serviceType);

        public IEnumerable<object> GetServices(Type serviceType) =>
            (IEnumerable<object>)LifetimeScope.Resolve(typeof(IEnumerable<>).MakeGenericType(serviceType));

        public virtual void Dispose() => LifetimeScope.Dispose();
    }

    public class AutofacWebApiDependencyResolver : AutofacWebApiDependencyScope, IDependencyResolver
    {
        public AutofacWebApiDependencyResolver(ILifetimeScope container) : base(container) { }

        public ILifetimeScope Container => LifetimeScope;

        public IDependencyScope BeginScope() =>
            new AutofacWebApiDependencyScope(Container.BeginLifetimeScope(MatchingScopeLifetimeTags.RequestLifetimeScopeTag));

        /// <summary>The container belongs to the application (the MVC resolver shares it), so it is not disposed here.</summary>
        public override void Dispose() { }
    }
}
