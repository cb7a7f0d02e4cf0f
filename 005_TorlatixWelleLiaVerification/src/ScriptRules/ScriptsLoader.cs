using Torlatix.WelleLia.Verification.ScriptRules.ControllerInterop.Infrastructure;
using Autofac;
using Torlatix.WelleLia.Verification.ScriptRules.RunnerContext;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Torlatix.WelleLia.Verification.ScriptRules.ControllerInterop;

namespace Torlatix.WelleLia.Verification.ScriptRules
{
    /// <summary>
    /// Created inside a script domain and used from the host through a remoting proxy.
    /// </summary>
    public class ScriptsLoader : MarshalByRefObject, IDisposable
    {
        private readonly byte[] _mainDll;
        private readonly byte[][] _supportDlls;
        private object _scriptTypeInstance;
        private MethodInfo _executeMethod;
        private IDictionary<string, Assembly> _supportDllsDictionary = new Dictionary<string, Assembly>();
        private IContainer _container;

        public ScriptsLoader(byte[] mainDll, byte[][] supportDlls)
        {
            _mainDll = mainDll;
            _supportDlls = supportDlls;
        }

        /// <summary>
        /// Returning null gives the proxy an unlimited lease, so an idle cached loader is not
        /// disconnected. It lives until its domain is unloaded.
        /// </summary>
        public override object InitializeLifetimeService()
        {
            return null;
        }

        public void Init()
        {
            // With no main assembly nothing is loaded, and the execute method stays null.
            if (_mainDll == null) return;

            // Support assemblies are keyed by full name because AssemblyResolve asks for them by
            // that name. Duplicate full names make ToDictionary throw.
            if (_supportDlls != null)
                _supportDllsDictionary = _supportDlls.Select(Assembly.Load)
                    .ToDictionary(assembly => assembly.FullName, assembly => assembly);

            _container = CreateContainer();
            // Only the first type defined in the main assembly is used, and it needs a public
            // parameterless constructor.
            var type = Assembly.Load(_mainDll).DefinedTypes.First();
            _scriptTypeInstance = Activator.CreateInstance(type);
            _executeMethod = type.GetMethod("Execute");
            // The resolve handler is hooked after the main assembly loads, so it serves only
            // dependencies requested afterwards, such as during Execute.
            AppDomain.CurrentDomain.AssemblyResolve += ResolveSupportAssemblies;
        }

        private Assembly ResolveSupportAssemblies(object sender, ResolveEventArgs args)
        {
            if (!_supportDllsDictionary.ContainsKey(args.Name)) return null;
            return _supportDllsDictionary[args.Name];
        }


        public void Dispose()
        {
            _container?.Dispose();
        }

        private IContainer CreateContainer()
        {
            var builder = new ContainerBuilder();
            builder.RegisterModule<ScriptRulesCommonModule>();
            var flexiTool = new WelleLiaTools();
            builder.RegisterInstance(flexiTool);
            // This sets the static tools instance within this domain only, since statics are not
            // shared across app domains.
            TORLATIX.WelleLia.FCTools.Initialize(flexiTool);
            return builder.Build();
        }
    }
}
