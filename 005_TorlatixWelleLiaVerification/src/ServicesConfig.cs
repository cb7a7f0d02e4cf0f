/*
 * Sets up the Autofac dependency container for the verification web application in one static
 * Register method. Register creates a ContainerBuilder, maps interfaces to their implementations
 * with a lifetime for each, adds the MVC controllers in this assembly and returns the built
 * container. Configuration, caches, the MIME mapping service, script storage, cookie and
 * encryption services are singletons shared by all requests. Most factories, repositories and
 * service wrappers are created once per HTTP request. Settings are read from configuration while
 * Register runs, so later changes to those settings do not reach a container that is already
 * built.
 */
using System.Web;
using Torlatix.WelleLia.Verification.BusinessLogic;
using Torlatix.WelleLia.Verification.BusinessLogic.ServiceWrapperInterfaces;
using Torlatix.WelleLia.Verification.BusinessLogic.ServiceWrappers;
using Torlatix.WelleLia.Verification.BusinessLogic.UserSettings;
using Torlatix.WelleLia.Verification.BusinessModels;
using Torlatix.WelleLia.Verification.Infrastructure;
using Torlatix.WelleLia.Verification.Models;
using Torlatix.WelleLia.Verification.ModelFactories.CustomFormModelFactory;
using Torlatix.WelleLia.Verification.ModelFactories.DocumentModelFactory;
using Torlatix.WelleLia.Verification.ModelFactories.DocumentModelFactory.Converters;
using Torlatix.WelleLia.Verification.RuleInteraction;
using Torlatix.WelleLia.Verification.ScriptRules;
using Torlatix.WelleLia.Verification.ScriptRules.RunnerContext;
using Torlatix.WelleLia.WebCommonNew.Abstract.Services;
using Torlatix.WelleLia.WebCommonNew.Concrete.Services.CookieService;
using Torlatix.WelleLia.WebCommonNew.Concrete.Services.EncryptionService;
using Torlatix.WelleLia.WebCommonNew.Infrastructure.Configuration;
using Torlatix.WelleLia.WebCommonNew.ServerTools;
using Autofac;
using Autofac.Integration.Mvc;

namespace Torlatix.WelleLia.Verification
{
    public static class ServicesConfig
    {
        /// <summary>
        /// Each call reads configuration again and builds a new container with its own singletons,
        /// so instances are not shared between containers from different calls.
        /// </summary>
        public static IContainer Register()
        {
            var builder = new ContainerBuilder();

            // This one object is both the ICommonConfig singleton and the source of the cookie
            // lifetime passed to CookieService below, so the two always agree.
            var commonConfig = SettingsConvertors.GetSettingsFromConfigManager<CommonConfig>();
            builder.Register(x => commonConfig)
                .As<ICommonConfig>()
                .SingleInstance();

            builder.RegisterType<CacheStorage>().As<ICacheStorage>().SingleInstance();
            builder.RegisterType<ProjectCacheService>().As<IProjectCacheService>().SingleInstance();
            builder.RegisterType<UserIdentityCacheKeyProvider>().As<ICacheKeyProvider>().SingleInstance();
            builder.RegisterType<CacheKeyProxyService>().As<ICacheKeyService>().SingleInstance();
            // The enum value itself is registered, so any constructor that asks for a StationType
            // receives WebVerification.
            builder.Register(x => StationType.WebVerification).As<StationType>().SingleInstance();
            // InstancePerRequest components are resolved from the web request lifetime scope.
            // Resolving one outside a request, or from inside a SingleInstance component, fails
            // because no request scope exists there, so a singleton must not take any of these as
            // a dependency.
            builder.RegisterType<UserSettingsService>().As<IUserSettingsService>().InstancePerRequest();
            builder.RegisterType<SettingsCleanup>().As<ISettingsCleanup>().InstancePerRequest();

            // model Factories
            builder.RegisterType<TorlatixComponentsFactory>().As<ITorlatixComponentsFactory>().InstancePerRequest();
            builder.RegisterType<HtmlComponentsFactory>().As<IHtmlComponentsFactory>().InstancePerRequest();
            builder.RegisterType<CustomFormFactory>().As<ICustomFormFactory>().InstancePerRequest();
            builder.RegisterType<TemplateInfoExtractor>().As<ITemplateInfoExtractor>().InstancePerRequest();
            builder.RegisterType<FieldCreators>().As<IFieldCreators>().InstancePerRequest();
            builder.RegisterType<FieldFactory>().As<IFieldFactory>().InstancePerRequest();
            builder.RegisterType<FieldLinksAnalyzer>().As<IFieldLinksAnalyzer>().InstancePerRequest();
            builder.RegisterType<FieldValueFactory>().As<IFieldValueFactory>().InstancePerRequest();
            builder.RegisterType<RegionFactory>().As<IRegionFactory>().InstancePerRequest();
            builder.RegisterType<ValidatorFactory>().As<IValidatorFactory>().InstancePerRequest();
            builder.RegisterType<ErrorFactory>().As<IErrorFactory>().InstancePerRequest();
            builder.RegisterType<FieldMapCreator>().As<IFieldMapCreator>().InstancePerRequest();
            builder.RegisterType<DocumentMapsBuilder>().As<IDocumentMapsBuilder>().InstancePerRequest();
            builder.RegisterType<RuleMapBuilder>().As<IRuleMapBuilder>().InstancePerRequest();
            builder.RegisterType<FieldUtils>().As<IFieldUtils>().InstancePerRequest();
            builder.RegisterType<RuleCreators>().As<IRuleCreators>().InstancePerRequest();
            builder.RegisterType<RuleFactory>().As<IRuleFactory>().InstancePerRequest();
            builder.RegisterType<RuleExtractor>().As<IRuleExtractor>().InstancePerRequest();
            builder.RegisterType<RuleLockExtractor>().As<IRuleLockExtractor>().InstancePerRequest();
            // This is a singleton among per-request factories, so one instance serves all
            // concurrent requests and must handle being used by them at the same time.
            builder.RegisterType<WelleLiaMimeTypeMappingService>().As<IWelleLiaMimeTypeMappingService>().SingleInstance();
            builder.RegisterType<DocumentConverters>().As<IDocumentConverters>().InstancePerRequest();
            builder.RegisterType<DocumentBuilder>().As<IDocumentBuilder>().InstancePerRequest();
            builder.RegisterType<DocumentBuildDirector>().As<IDocumentBuildDirector>().InstancePerRequest();
            builder.RegisterType<ServiceRegionFactory>().As<IServiceRegionFactory>().InstancePerRequest();
            builder.RegisterType<ServiceFieldFactory>().As<IServiceFieldFactory>().InstancePerRequest();
            builder.RegisterType<ServiceDocumentBuilder>().As<IServiceDocumentBuilder>().InstancePerRequest();
            builder.RegisterType<ServiceDocumentBuildDirector>().As<IServiceDocumentBuildDirector>().InstancePerRequest();

            //logic
            builder.RegisterType<StateManager>().As<IStateManager>().InstancePerRequest();

            //service wrappers
            builder.RegisterType<UserSettingsRepository>().As<IUserSettingsRepository>().InstancePerRequest();
            builder.RegisterType<AuthInfoStorage>().As<IVerificationAuthInfoStorage>().InstancePerRequest();
            // The concrete class ApplicationServiceWrapperBase is what callers of
            // IApplicationServer receive.
            builder.RegisterType<ApplicationServiceWrapperBase>().As<IApplicationServer>().InstancePerRequest();
            builder.RegisterType<FileServiceWrapper>().As<IFileServiceWrapper>().InstancePerRequest();
            builder.RegisterType<DefaultHttpContextProvider>().As<IHttpContextProvider>().InstancePerRequest();
 
            // The lambda runs once in each request scope and captures HttpContext.Current at that
            // moment. Outside a request thread that value is null.
            builder.Register(context => HttpContext.Current).InstancePerRequest();

            // The factory is shared by all requests. The two contexts below have no lifetime set,
            // so Autofac's default applies and each resolution creates a new instance. They are
            // picked by key string, so a key that no longer matches what the consumer asks for
            // breaks the lookup.
            builder.RegisterType<AppDomainCreationContextFactory>().AsSelf().SingleInstance();
            builder.RegisterType<FcAuthAppDomainCreationContext>().Keyed<IAppDomainCreationContext>("FcAuthAppDomainCreationContext");
            builder.RegisterType<WinAuthAppDomainCreationContext>().Keyed<IAppDomainCreationContext>("WinAuthAppDomainCreationContext");


            builder.RegisterType<BatchRepository>().As<IBatchRepository>().InstancePerRequest();
            builder.RegisterType<BatchTypeRepository>().As<IBatchTypeRepository>().InstancePerRequest();
            builder.RegisterType<ProjectRepository>().As<IProjectRepository>().InstancePerRequest();
            builder.RegisterType<QueueRepository>().As<IQueueRepository>().InstancePerRequest();
            builder.RegisterType<SecurityWrapper>().As<ISecurityWrapper>().InstancePerRequest();
            builder.RegisterType<TaskRepository>().As<ITaskRepository>().InstancePerRequest();
            builder.RegisterType<ServerRequestRepository>().As<IServerRequestRepository>().InstancePerRequest();
            builder.RegisterType<SessionRepository>().As<ISessionRepository>().InstancePerRequest();
            builder.RegisterType<ServerInfoRepository>().As<IServerInfoRepository>().InstancePerRequest();
            builder.RegisterType<DocumentRepository>().As<IDocumentRepository>().InstancePerRequest();
            // With no lifetime given, every resolution of IDbCacheInfoRepository creates a new
            // DbCacheRepository, even several times within the same request.
            builder.RegisterType<DbCacheRepository>().As<IDbCacheInfoRepository>();
            builder.RegisterType<LicensingWrapper>().As<ILicensingWrapper>().InstancePerRequest();
            builder.RegisterType<LicenseManager>().As<ILicenseManager>().InstancePerRequest();
            builder.RegisterType<TaskUpdateAlgorithms>().As<ITaskUpdateAlgorithms>().InstancePerRequest();
            builder.RegisterType<TemplateRepository>().As<ITemplateRepository>().InstancePerRequest();
            builder.RegisterType<InvoiceSettingsRepository>().As<IInvoiceSettingsRepository>().InstancePerRequest();

            // Each request gets its own runner, while the ScriptsStorage below is one shared
            // instance, so any state kept in the storage outlives requests and is seen by all of
            // them.
            builder.RegisterType<ScriptRulesRunner>().As<IScriptRulesRunner>()
                .InstancePerRequest();

            builder.RegisterType<ScriptsStorage>().AsSelf().SingleInstance();

            builder.RegisterType<AuthRepository>().As<IAuthRepository>()
                .InstancePerRequest();

            // Every controller type in this assembly is registered, and Autofac's MVC integration
            // creates a fresh instance each time a controller is resolved. New controllers are
            // picked up without listing them here.
            builder.RegisterControllers(typeof(ServicesConfig).Assembly);
            // Both config objects are read from app settings now and registered as fixed
            // instances, so every consumer gets the same object.
            builder.RegisterInstance(ApplicationConfigurationManager.GetFromAppSettings<CookieServiceConfig>()).As<CookieServiceConfig>().SingleInstance();
            builder.RegisterInstance(ApplicationConfigurationManager.GetFromAppSettings<MachineKeyConfig>()).As<MachineKeyConfig>().SingleInstance();

            // The value is matched to the CookieService constructor parameter by the name
            // "expiresInMinutes". If that parameter is renamed, this value is no longer supplied
            // to it.
            builder.RegisterType<CookieService>()
                .WithParameter("expiresInMinutes", commonConfig.SessionInactiveLifetimeInMinutes)
                .As<ICookieService>().SingleInstance();
            builder.RegisterType<FcEncryptionService>().As<IFcEncryptionService>().SingleInstance();

            // Build fixes the registrations. The returned container owns the singletons, and
            // disposing it also disposes those singletons.
            return builder.Build();
        }
    }
}
