/*
 * Loads a rule script's assemblies from byte arrays and runs its Execute method once per pivot,
 * each run inside its own Autofac lifetime scope. Init must run before CallExecuteMethod: it loads
 * the support assemblies, builds the container, hooks assembly resolution, creates the script
 * object and finds Execute. The class derives from MarshalByRefObject, so callers in another
 * application domain reach it through a proxy.
 */
using Torlatix.WelleLia.Verification.ScriptRules.ControllerInterop.Infrastructure;
using Autofac;
using Torlatix.WelleLia.Verification.ScriptRules.RunnerContext;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Torlatix.WelleLia.Verification.ScriptRules.ControllerInterop;
using Torlatix.WelleLia.Verification.BusinessLogic.ServiceWrapperInterfaces;

namespace Torlatix.WelleLia.Verification.ScriptRules
{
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
        /// Returning null gives the remoting lease an infinite lifetime, so a proxy held from
        /// another domain does not expire between rule runs.
        /// </summary>
        public override object InitializeLifetimeService()
        {
            return null;
        }

        public void Init()
        {
            // Without a main assembly, Init leaves the container, the script object and the
            // Execute method unset.
            if (_mainDll == null) return;

            // Support assemblies are keyed by full name, the exact string the resolve handler
            // compares args.Name with; two with the same full name make ToDictionary throw.
            if (_supportDlls != null)
                _supportDllsDictionary = _supportDlls.Select(Assembly.Load)
                    .ToDictionary(assembly => assembly.FullName, assembly => assembly);

            _container = CreateContainer();
            // The resolve handler is hooked before the main assembly's types are read, so their
            // base types and constructors can use the support assemblies too.
            AppDomain.CurrentDomain.AssemblyResolve += ResolveSupportAssemblies;
            // The first type the main assembly defines is taken as the script class; it needs a
            // public parameterless constructor, and GetMethod returns null when no public Execute
            // exists or throws AmbiguousMatchException when there are overloads.
            var type = Assembly.Load(_mainDll).DefinedTypes.First();
            _scriptTypeInstance = Activator.CreateInstance(type);
            _executeMethod = type.GetMethod("Execute");
        }

        /// <summary>
        /// Runs the script's Execute for one pivot in a scope of its own and returns the context
        /// with the changes it made; a script error fails the pivot's check with its message.
        /// </summary>
        public RunnerContext.ExecutionContext CallExecuteMethod(RunnerContext.ExecutionContext executionContext)
        {
            var commonContext = executionContext.CommonExecutionContext;
            // The per-call module is built from this call's execution context, so each pivot run
            // gets registrations of its own on top of the shared container.
            using (var scope = _container.BeginLifetimeScope(builder => builder.RegisterModule(new ScriptRulesSpecificModule(executionContext))))
            {
                // The tools object is pointed at this call's result and set up with services from
                // this scope before the script runs.
                var tools = scope.Resolve<WelleLiaTools>();
                tools.ScriptRulesResult = commonContext.ScriptRulesResult;
                tools.Init(scope.Resolve<IFileServiceWrapper>(), commonContext.RequestInfo,
                    scope.Resolve<Func<int, TORLATIX.WelleLia.IScriptDefinitionContext>>(),
                    scope.Resolve<IScriptCacheStorage<(int, int, int), Dictionary<string, string>>>());
                var ruleContext = new RuleContext(new ExecutionBundle { ExecutionContext = executionContext, Scope = scope });
                try
                {
                    // Invoke wraps whatever Execute throws in TargetInvocationException; only
                    // ScriptRuleException is handled here, and every other exception leaves this
                    // method after the using block disposes the scope.
                    _executeMethod.Invoke(_scriptTypeInstance, new object[] { ruleContext });
                }
                catch (TargetInvocationException e) when (e.InnerException is ScriptRuleException scriptRuleException)
                {
                    var error = commonContext.ScriptRulesResult.StructureChanges.Errors[executionContext.PivotUniqueId];
                    error.HasError = true;
                    // Only DisplayMessage is kept, whereas the runner's catch-all stores the full
                    // exception text.
                    error.ErrorMessage = scriptRuleException.DisplayMessage;
                }
            }

            // The context object passed in is returned, carrying whatever the script changed on
            // it.
            return executionContext;
        }

        private Assembly ResolveSupportAssemblies(object sender, ResolveEventArgs args)
        {
            // Returning null for unknown names leaves resolution to the runtime's default behavior
            // or to other handlers.
            if (!_supportDllsDictionary.ContainsKey(args.Name)) return null;
            return _supportDllsDictionary[args.Name];
        }


        public void Dispose()
        {
            // Only the container is disposed; the loaded assemblies stay until their application
            // domain is unloaded.
            _container?.Dispose();
        }

        private IContainer CreateContainer()
        {
            var builder = new ContainerBuilder();
            builder.RegisterModule<ScriptRulesCommonModule>();
            // The same tools instance is registered in the container and passed to
            // FCTools.Initialize, so both hold one object.
            var flexiTool = new WelleLiaTools();
            builder.RegisterInstance(flexiTool);
            TORLATIX.WelleLia.FCTools.Initialize(flexiTool);
            return builder.Build();
        }
    }
}
