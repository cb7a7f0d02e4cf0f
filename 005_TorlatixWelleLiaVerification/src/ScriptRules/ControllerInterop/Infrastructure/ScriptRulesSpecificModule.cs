/*
 * An Autofac module that wires the services used by one script-rules run from a given
 * ExecutionContext. Config, the HTTP context provider, request info and both contexts are
 * registered as ready-made instances, and an auth-info storage is built from the request info.
 * Most script-facing types are created anew per resolve and come with Func factories. Each factory
 * resolves through a captured IComponentContext and passes its arguments as NamedParameters that
 * must match constructor parameter names. ItemsManager and the ScriptCacheStorage caches are
 * single instances, so every consumer in the container shares them.
 */
using Torlatix.WelleLia.Verification.BusinessLogic.ServiceWrappers;
using Torlatix.WelleLia.Verification.BusinessLogic.ServiceWrapperInterfaces;
using Torlatix.WelleLia.Verification.BusinessLogic.UserSettings;
using Torlatix.WelleLia.Verification.BusinessModels;
using Torlatix.WelleLia.Verification.BusinessModels.ServiceModels;
using Torlatix.WelleLia.Verification.ScriptRules.ControllerInterop.DataSet;
using Torlatix.WelleLia.Verification.ScriptRules.ControllerInterop.ExternalContext;
using Torlatix.WelleLia.Verification.ScriptRules.RunnerContext;
using Torlatix.WelleLia.Verification.Models;
using TORLATIX.WelleLia;
using Autofac;

namespace Torlatix.WelleLia.Verification.ScriptRules.ControllerInterop.Infrastructure
{
    public class ScriptRulesSpecificModule : Module
    {
        /// <summary>
        /// This context is read when Load runs, and read again each time the DataSet factory
        /// delegate is invoked.
        /// </summary>
        private readonly ExecutionContext _executionContext;

        public ScriptRulesSpecificModule(ExecutionContext executionContext)
        {
            _executionContext = executionContext;
        }


        protected override void Load(ContainerBuilder builder)
        {
            base.Load(builder);
            var commonExecutionContext = _executionContext.CommonExecutionContext;
            // RegisterInstance hands out this exact object on every resolve, so the container
            // neither creates it nor builds a new one.
            builder.RegisterInstance(commonExecutionContext.Config).As<ICommonConfig>();
            builder.RegisterInstance(commonExecutionContext.HttpContextProvider).As<Torlatix.WelleLia.WebCommonNew.ServerTools.IHttpContextProvider>();

            builder.RegisterType<CacheStorage>().As<ICacheStorage>().SingleInstance();
            // The ticket, session id and project id are read once, when the module loads, and
            // copied into this storage object.
            builder.RegisterInstance(new AuthInfoStorage
            {
                AuthTicket = commonExecutionContext.RequestInfo.AuthInfo.AuthTicket,
                CurrentRequestSessionId = commonExecutionContext.RequestInfo.SessionId,
                CurrentProject = new ProjectInformation { Id = commonExecutionContext.RequestInfo.ProjectId }
            }).As<IVerificationAuthInfoStorage>();

            // The TypedParameter supplies null for the IServerRequestRepository constructor
            // argument, so the container does not try to resolve that dependency.
            builder.RegisterType<FileServiceWrapper>().As<IFileServiceWrapper>()
                .WithParameter(new TypedParameter(typeof(IServerRequestRepository), null)).SingleInstance();
            builder.RegisterType<DbCacheRepository>().As<IDbCacheInfoRepository>().SingleInstance();
            builder.RegisterType<ApplicationServiceWrapperBase>().As<IApplicationServer>().SingleInstance();
            // Registered as a single instance, so every component that takes a StationType
            // receives WebVerification.
            builder.Register(context => StationType.WebVerification).As<StationType>().SingleInstance();
            builder.RegisterInstance(commonExecutionContext.RequestInfo).AsSelf();
            builder.RegisterInstance(commonExecutionContext).AsSelf();
            builder.RegisterInstance(_executionContext).AsSelf();

            // A single ItemsManager is bound to the document held by ScriptRulesResult, so all
            // consumers work on that same document through one manager.
            builder.RegisterType<ItemsManager>().AsSelf().WithParameter(new TypedParameter(typeof(Models.Document.Document), commonExecutionContext.ScriptRulesResult.Document))
                .SingleInstance();

            // There is no lifetime call here, so Autofac's default applies and each resolve of
            // IDocument creates a new DocumentImpl.
            builder.RegisterType<DocumentImpl>().As<IDocument>();
            // The context passed into a registration lambda is only valid while that lambda runs.
            // Resolving IComponentContext yields a context that can be kept, so the returned
            // delegate can still resolve after this registration finishes.
            builder.Register<System.Func<IDocument>>(context =>
            {
                var ctx = context.Resolve<IComponentContext>();
                return () => ctx.Resolve<IDocument>();
            });

            builder.RegisterType<ProjectImpl>().As<IProject>();
            builder.Register<System.Func<IProject>>(context =>
            {
                var ctx = context.Resolve<IComponentContext>();
                return () => ctx.Resolve<IProject>();
            });

            // These are two separate registrations, so IBatch and IBatchExtended each produce
            // their own new BatchImpl per resolve.
            builder.RegisterType<BatchImpl>().As<IBatch>();
            builder.RegisterType<BatchImpl>().As<IBatchExtended>();
            builder.Register<System.Func<IBatch>>(context =>
            {
                var ctx = context.Resolve<IComponentContext>();
                return () => ctx.Resolve<IBatch>();
            });
            builder.Register<System.Func<IBatchExtended>>(context =>
            {
                var ctx = context.Resolve<IComponentContext>();
                return () => ctx.Resolve<IBatchExtended>();
            });

            builder.RegisterType<ScriptDefinitionContext>().As<IScriptDefinitionContext>();
            // A NamedParameter binds by constructor parameter name. For example, calling the
            // factory with 42 constructs ScriptDefinitionContext with templateId = 42. If that
            // parameter is renamed, the value no longer binds and Autofac tries to resolve an int
            // instead.
            builder.Register<System.Func<int, IScriptDefinitionContext>>(context =>
            {
                var ctx = context.Resolve<IComponentContext>();
                return (templateId) => ctx.Resolve<IScriptDefinitionContext>(new NamedParameter("templateId", templateId));
            });

            builder.RegisterType<UserAttachments>().As<IUserAttachments>();
            builder.Register<System.Func<int, Torlatix.WelleLia.WebCommonNew.ServerTools.FileServiceObjectType, IUserAttachments>>(context =>
            {
                var ctx = context.Resolve<IComponentContext>();
                return (objectId, type) => ctx.Resolve<IUserAttachments>(new NamedParameter("objectId", objectId), new NamedParameter("type", type));
            });

            builder.RegisterType<DocumentDefinitionInfoArray>().As<IDocumentDefinitionInfoArray>();
            builder.Register<System.Func<IDocumentDefinitionInfoArray>>(context =>
            {
                var ctx = context.Resolve<IComponentContext>();
                return () => ctx.Resolve<IDocumentDefinitionInfoArray>();
            });

            builder.RegisterType<SectionDefinitionInfoArray>().As<ISectionDefinitionInfoArray>();
            builder.Register<System.Func<Template, ISectionDefinitionInfoArray>>(context =>
            {
                var ctx = context.Resolve<IComponentContext>();
                return (Template template) => ctx.Resolve<ISectionDefinitionInfoArray>(new NamedParameter("template", template));
            });

            builder.RegisterType<DocumentDefinitionInfo>().As<IDocumentDefinitionInfo>();
            builder.Register<System.Func<Template, IDocumentDefinitionInfo>>(context =>
            {
                var ctx = context.Resolve<IComponentContext>();
                return (Template template) => ctx.Resolve<IDocumentDefinitionInfo>(new NamedParameter("template", template));
            });

            builder.RegisterType<ExternalContext.StageInfo>().As<IStageInfo>();
            builder.Register<System.Func<int, int, IStageInfo>>(context =>
            {
                var ctx = context.Resolve<IComponentContext>();
                return (batchTypeId, stageExternalId) => ctx.Resolve<IStageInfo>(new NamedParameter("batchTypeId", batchTypeId), new NamedParameter("stageExternalId", stageExternalId));
            });

            // A keyed registration can only be resolved with the key "SpecificAttachment". The
            // factory's cast back to SpecificAttachment holds because only this type is registered
            // under that key.
            builder.RegisterType<SpecificAttachment>().Keyed<IUserAttachment>("SpecificAttachment");
            builder.Register<System.Func<int, Torlatix.WelleLia.WebCommonNew.ServerTools.FileServiceObjectType, string, SpecificAttachment>>(context =>
            {
                var ctx = context.Resolve<IComponentContext>();
                // The tuple (objectId, type, name) is passed through as three named constructor
                // arguments.
                return (objectId, type, name) => (SpecificAttachment)ctx.ResolveKeyed<IUserAttachment>("SpecificAttachment", new NamedParameter("name", name), new NamedParameter("objectId", objectId), new NamedParameter("type", type));
            });

            // A separate key keeps GlobalAttachment apart from SpecificAttachment, even though
            // both are registered as IUserAttachment.
            builder.RegisterType<GlobalAttachment>().Keyed<IUserAttachment>("GlobalAttachment");
            builder.Register<System.Func<int, string, GlobalAttachment>>(context =>
            {
                var ctx = context.Resolve<IComponentContext>();
                return (templateId, name) => (GlobalAttachment)ctx.ResolveKeyed<IUserAttachment>("GlobalAttachment", new NamedParameter("templateId", templateId), new NamedParameter("name", name));
            });

            // Keying the DataSet registration means plain IDataSet resolution does not reach it.
            // It is created only through the factory below.
            builder.RegisterType<Torlatix.WelleLia.Verification.ScriptRules.ControllerInterop.DataSet.DataSet>().Keyed<IDataSet>("DataSet");
            builder.Register<System.Func<Torlatix.WelleLia.Verification.Models.Document.Dataset, Torlatix.WelleLia.Verification.ScriptRules.ControllerInterop.DataSet.DataSet>>(context =>
            {
                var ctx = context.Resolve<IComponentContext>();
                // Only datasetInfo comes from the caller. The project id, template id and template
                // version are read from the execution context each time the delegate runs.
                return (datasetInfo) => (DataSet.DataSet)ctx.ResolveKeyed<IDataSet>("DataSet",
                    new NamedParameter("datasetInfo", datasetInfo),
                    new NamedParameter("projectId", _executionContext.CommonExecutionContext.RequestInfo.ProjectId),
                    new NamedParameter("templateId", _executionContext.CommonExecutionContext.ScriptRulesResult.Document.TemplateId),
                    new NamedParameter("templateVersion", _executionContext.CommonExecutionContext.ScriptRulesResult.Document.TemplateVersion));
            });

            // Each closed ScriptCacheStorage type is its own single-instance component. One cache
            // per key/value pair of types is therefore shared by everything resolved from this
            // container.
            builder.RegisterType<ScriptCacheStorage<int, Batch>>()
                .As<IScriptCacheStorage<int, Batch>>().SingleInstance();
            builder.RegisterType<ScriptCacheStorage<int, BatchType>>()
                .As<IScriptCacheStorage<int, BatchType>>().SingleInstance();
            builder.RegisterType<ScriptCacheStorage<int, User>>()
                .As<IScriptCacheStorage<int, User>>().SingleInstance();
            builder.RegisterType<ScriptCacheStorage<int, ProjectInformation>>()
                .As<IScriptCacheStorage<int, ProjectInformation>>().SingleInstance();
            builder.RegisterType<ScriptCacheStorage<int, Torlatix.WelleLia.Verification.BusinessModels.ProjectPropertiesScheme.ProjectProperties>>()
                .As<IScriptCacheStorage<int, Torlatix.WelleLia.Verification.BusinessModels.ProjectPropertiesScheme.ProjectProperties>>().SingleInstance();
            // The key is the triple of template id, template version and language code, so two
            // versions of one template get separate cache entries.
            builder.RegisterType<ScriptCacheStorage<(int templateId, int templateVersion, int languageCode), System.Collections.Generic.Dictionary<string, string>>>()
                .As<IScriptCacheStorage<(int templateId, int templateVersion, int languageCode), System.Collections.Generic.Dictionary<string, string>>>().SingleInstance();
            builder.RegisterType<ScriptCacheStorage<int, Template[]>>()
                .As<IScriptCacheStorage<int, Template[]>>().SingleInstance();
            builder.RegisterType<ScriptCacheStorage<int, ProcessingStage>>()
                .As<IScriptCacheStorage<int, ProcessingStage>>().SingleInstance();
            builder.RegisterType<ScriptCacheStorage<int, Task>>()
                .As<IScriptCacheStorage<int, Task>>().SingleInstance();
            // Attachment name lists are keyed by object id and file-service object type, so the
            // same id under different object types gets separate entries.
            builder.RegisterType<ScriptCacheStorage<(int, Torlatix.WelleLia.WebCommonNew.ServerTools.FileServiceObjectType), UserAttachmentName[]>>()
                .As<IScriptCacheStorage<(int, Torlatix.WelleLia.WebCommonNew.ServerTools.FileServiceObjectType), UserAttachmentName[]>>().SingleInstance();
            // Adding the attachment name to the key lets several named attachments of one object
            // be cached side by side.
            builder.RegisterType<ScriptCacheStorage<(int, Torlatix.WelleLia.WebCommonNew.ServerTools.FileServiceObjectType, string), SpecificAttachmentContent>>()
                .As<IScriptCacheStorage<(int, Torlatix.WelleLia.WebCommonNew.ServerTools.FileServiceObjectType, string), SpecificAttachmentContent>>().SingleInstance();
            // Global attachment content is keyed by an int and a name, matching the (templateId,
            // name) pair taken by the GlobalAttachment factory.
            builder.RegisterType<ScriptCacheStorage<(int, string), GlobalAttachmentContent>>()
                .As<IScriptCacheStorage<(int, string), GlobalAttachmentContent>>().SingleInstance();
            builder.RegisterType<ScriptCacheStorage<int, Torlatix.WelleLia.Verification.BusinessModels.TemplateScheme.SectionDef[]>>()
                .As<IScriptCacheStorage<int, Torlatix.WelleLia.Verification.BusinessModels.TemplateScheme.SectionDef[]>>().SingleInstance();
            builder.RegisterType<ScriptCacheStorage<int, Document>>()
                .As<IScriptCacheStorage<int, Document>>().SingleInstance();
            // This cache uses the DocumentDataScheme document model, named fully here, as its
            // value type.
            builder.RegisterType<ScriptCacheStorage<int, Torlatix.WelleLia.Verification.BusinessModels.DocumentDataScheme.Document>>()
                .As<IScriptCacheStorage<int, Torlatix.WelleLia.Verification.BusinessModels.DocumentDataScheme.Document>>().SingleInstance();
        }

 
    }
}
