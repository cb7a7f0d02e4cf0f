// Stands in for Autofac.Integration.Mvc (package Autofac.Mvc5), which NuGet does not serve here.
// Only the members this project calls: AutofacDependencyResolver(ILifetimeScope) and ContainerBuilder.RegisterControllers.
// Each request resolves from its own lifetime scope tagged "AutofacWebRequest" (so InstancePerRequest works), kept in
// HttpContext.Items and disposed at EndRequest by a module this assembly registers before the application starts.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Web;
using System.Web.Mvc;
using Autofac;
using Autofac.Builder;
using Autofac.Core.Lifetime;
using Autofac.Features.Scanning;

[assembly: PreApplicationStartMethod(typeof(Autofac.Integration.Mvc.RequestLifetimeHttpModule), nameof(Autofac.Integration.Mvc.RequestLifetimeHttpModule.Register))]

namespace Autofac.Integration.Mvc
{
    public class AutofacDependencyResolver : IDependencyResolver
    {
        private static readonly object ScopeKey = typeof(AutofacDependencyResolver);
        private readonly ILifetimeScope container;

        public AutofacDependencyResolver(ILifetimeScope container)
        {
            this.container = container ?? throw new ArgumentNullException(nameof(container));
        }

        public ILifetimeScope ApplicationContainer => container;

        /// <summary>The current request's scope, begun on first use.</summary>
        public ILifetimeScope RequestLifetimeScope
        {
            get
            {
                var context = HttpContext.Current ?? throw new InvalidOperationException("There is no HTTP request to hold a request lifetime scope.");
                if (!(context.Items[ScopeKey] is ILifetimeScope scope))
                    context.Items[ScopeKey] = scope = container.BeginLifetimeScope(MatchingScopeLifetimeTags.RequestLifetimeScopeTag);
                return scope;
            }
        }

        public object GetService(Type serviceType) => RequestLifetimeScope.ResolveOptional(serviceType);

        public IEnumerable<object> GetServices(Type serviceType) =>
            (IEnumerable<object>)RequestLifetimeScope.Resolve(typeof(IEnumerable<>).MakeGenericType(serviceType));

        internal static void EndRequestLifetimeScope(HttpContext context)
        {
            if (context.Items[ScopeKey] is ILifetimeScope scope)
            {
                context.Items.Remove(ScopeKey);
                scope.Dispose();
            }
        }
    }

    /// <summary>Disposes the request's lifetime scope when the request ends.</summary>
    public class RequestLifetimeHttpModule : IHttpModule
    {
        public static void Register() => HttpApplication.RegisterModule(typeof(RequestLifetimeHttpModule));

        public void Init(HttpApplication application) =>
            application.EndRequest += (sender, e) => AutofacDependencyResolver.EndRequestLifetimeScope(((HttpApplication)sender).Context);

        public void Dispose() { }
    }

    public static class RegistrationExtensions
    {
        /// <summary>Registers every concrete IController type named "...Controller" in the given assemblies.</summary>
        public static IRegistrationBuilder<object, ScanningActivatorData, DynamicRegistrationStyle> RegisterControllers(
            this ContainerBuilder builder, params Assembly[] controllerAssemblies) =>
            builder.RegisterAssemblyTypes(controllerAssemblies)
                .Where(t => typeof(IController).IsAssignableFrom(t) && !t.IsAbstract && t.Name.EndsWith("Controller", StringComparison.Ordinal));
    }
}
