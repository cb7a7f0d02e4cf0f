/*
 * Converts between the verification service models and the WebServicesAPIv3 types, with one pair
 * of extension methods per entity: ToServiceModel reads a web-service object and ToWebServiceItem
 * builds one. Every method returns null for a null argument and otherwise copies properties into a
 * newly created target through an object initializer. The composite types Batch, BatchType,
 * Document and TicketInfo pass each element of their nested arrays to the matching converter in
 * this class, which overload resolution picks from the element type. The class keeps no state, so
 * its conversions can be called in any order.
 */
using Torlatix.WelleLia.Verification.BusinessModels.ServiceModels;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Torlatix.WelleLia.Verification.BusinessLogic
{
    /// <summary>
    /// Static and holding only extension methods, so it has no fields and each result depends
    /// solely on the argument passed in.
    /// </summary>
    public static class WebServiceApiConverter
    {
        #region RegistrationProperty

        /// <summary>
        /// Because this is an extension method, it can be called as regProperty.ToServiceModel() on
        /// a null reference without an exception; the check below turns that into a null result.
        /// </summary>
        public static RegistrationProperty ToServiceModel(this Torlatix.WelleLia.Verification.WebServicesAPIv3.RegistrationProperty regProperty)
        {
            // This check also means a null element inside the Properties arrays of Batch or
            // Document becomes a null element of the converted array rather than an error.
            if (regProperty == null)
                return null;

            // Only Name and Value are carried; any other members of the target keep whatever its
            // constructor gives them.
            return new RegistrationProperty()
            {
                Name = regProperty.Name,
                Value = regProperty.Value,
            };
        }

        /// <summary>
        /// Reverse of the method above with the same two fields, so converting a property to the
        /// web-service form and back yields a new object with equal Name and Value.
        /// </summary>
        public static Torlatix.WelleLia.Verification.WebServicesAPIv3.RegistrationProperty ToWebServiceItem(this RegistrationProperty regProperty)
        {
            if (regProperty == null)
                return null;

            return new Torlatix.WelleLia.Verification.WebServicesAPIv3.RegistrationProperty()
            {
                Name = regProperty.Name,
                Value = regProperty.Value,
            };
        }

        #endregion RegistrationProperty

        #region RegistrationPropertyDef

        /// <summary>
        /// Maps a property definition; ToServiceModel(BatchType) calls this for each entry of
        /// PropertyDefs, so a field added here also appears in converted batch types.
        /// </summary>
        public static RegistrationPropertyDef ToServiceModel(this Torlatix.WelleLia.Verification.WebServicesAPIv3.RegistrationPropertyDef regProperty)
        {
            if (regProperty == null)
                return null;

            return new RegistrationPropertyDef()
            {
                Id = regProperty.Id,
                Name = regProperty.Name,
                IsRequired = regProperty.IsRequired,
            };
        }

        /// <summary>
        /// Reverse mapping of Id, Name and IsRequired; ToWebServiceItem(BatchType) calls it once
        /// per definition.
        /// </summary>
        public static Torlatix.WelleLia.Verification.WebServicesAPIv3.RegistrationPropertyDef ToWebServiceItem(this RegistrationPropertyDef regProperty)
        {
            if (regProperty == null)
                return null;

            return new Torlatix.WelleLia.Verification.WebServicesAPIv3.RegistrationPropertyDef()
            {
                Id = regProperty.Id,
                Name = regProperty.Name,
                IsRequired = regProperty.IsRequired,
            };
        }

        #endregion RegistrationPropertyDef

        #region BatchType

        /// <summary>
        /// Builds a service BatchType and converts its nested property definitions through the
        /// RegistrationPropertyDef overload.
        /// </summary>
        public static BatchType ToServiceModel(this Torlatix.WelleLia.Verification.WebServicesAPIv3.BatchType bType)
        {
            if (bType == null)
                return null;

            // The ?. operator keeps a missing PropertyDefs array as null rather than turning it
            // into an empty array. When the array exists, Select followed by ToArray converts
            // every definition at once, so a source with three definitions yields a new array of
            // three in the same order, with any null entry left null.
            return new BatchType()
            {
                Id = bType.Id,
                Name = bType.Name,
                Description = bType.Description,
                PropertyDefs = bType.PropertyDefs?.Select(x => ToServiceModel(x)).ToArray(),
            };
        }

        /// <summary>
        /// Mirror of the method above; the inner ToWebServiceItem call resolves to the
        /// RegistrationPropertyDef overload because of the element's static type.
        /// </summary>
        public static Torlatix.WelleLia.Verification.WebServicesAPIv3.BatchType ToWebServiceItem(this BatchType bType)
        {
            if (bType == null)
                return null;

            return new Torlatix.WelleLia.Verification.WebServicesAPIv3.BatchType()
            {
                Id = bType.Id,
                Name = bType.Name,
                Description = bType.Description,
                PropertyDefs = bType.PropertyDefs?.Select(x => ToWebServiceItem(x)).ToArray(),
            };
        }

        #endregion BatchType

        #region BatchTypeIdentity
        
        /// <summary>
        /// Copies the identity pair of Id and ProjectId; there is nothing nested to convert.
        /// </summary>
        public static BatchTypeIdentity ToServiceModel(this Torlatix.WelleLia.Verification.WebServicesAPIv3.BatchTypeIdentity bTypeIdent)
        {
            if (bTypeIdent == null)
                return null;

            return new BatchTypeIdentity()
            {
                Id = bTypeIdent.Id,
                ProjectId = bTypeIdent.ProjectId,
            };
        }

        /// <summary>
        /// Reverse of the method above, copying the same two fields.
        /// </summary>
        public static Torlatix.WelleLia.Verification.WebServicesAPIv3.BatchTypeIdentity ToWebServiceItem(this BatchTypeIdentity bTypeIdent)
        {
            if (bTypeIdent == null)
                return null;

            return new Torlatix.WelleLia.Verification.WebServicesAPIv3.BatchTypeIdentity()
            {
                Id = bTypeIdent.Id,
                ProjectId = bTypeIdent.ProjectId,
            };
        }

        #endregion BatchTypeIdentity

        #region Batch

        /// <summary>
        /// The largest flat mapping in the class: identity, scheduling fields, dates and per-stage
        /// counters are copied one to one, and only Properties goes through another converter.
        /// </summary>
        public static Batch ToServiceModel(this Torlatix.WelleLia.Verification.WebServicesAPIv3.Batch batch)
        {
            if (batch == null)
                return null;

            // Properties is converted element by element through the RegistrationProperty overload
            // and stays null when the source has none. The counters, dates and flags below are
            // assigned as they are, with no checks and no derived values.
            return new Batch()
            {
                Id = batch.Id,
                Name = batch.Name,
                ProjectId = batch.ProjectId,
                BatchTypeId = batch.BatchTypeId,
                Priority = batch.Priority,
                Properties = batch.Properties?.Select(x => ToServiceModel(x)).ToArray(),
                Description = batch.Description,

                CreationDate = batch.CreationDate,
                DocumentsCount = batch.DocumentsCount,
                PagesCount = batch.PagesCount,
                RecognizedSymbolsCount = batch.RecognizedSymbolsCount,
                VerificationSymbolsCount = batch.VerificationSymbolsCount,
                UncertainSymbolsCount = batch.UncertainSymbolsCount,
                AssembledDocumentsCount = batch.AssembledDocumentsCount,
                RecognizedDocumentsCount = batch.RecognizedDocumentsCount,
                VerifiedDocumentsCount = batch.VerifiedDocumentsCount,
                ExportedDocumentsCount = batch.ExportedDocumentsCount,
                StageExternalId = batch.StageExternalId,
                ErrorText = batch.ErrorText,
                OwnerId = batch.OwnerId,
                CreatorId = batch.CreatorId,
                SLAStartDate = batch.SLAStartDate,
                SLAExpirationDate = batch.SLAExpirationDate,
                ElapsedProcessingSeconds = batch.ElapsedProcessingSeconds,
                HasAttachments = batch.HasAttachments,
                HasDocumentResults = batch.HasDocumentResults,
            };
        }
                
        /// <summary>
        /// Assigns exactly the same batch fields as ToServiceModel(Batch), so a batch converted one
        /// way and back keeps every field this pair lists.
        /// </summary>
        public static Torlatix.WelleLia.Verification.WebServicesAPIv3.Batch ToWebServiceItem(this Batch batch)
        {
            if (batch == null)
                return null;

            // The two initializers list identical fields, so a batch field added to one of them
            // needs adding to the other for it to survive a round trip.
            return new Torlatix.WelleLia.Verification.WebServicesAPIv3.Batch()
            {
                Id = batch.Id,
                Name = batch.Name,
                ProjectId = batch.ProjectId,
                BatchTypeId = batch.BatchTypeId,
                Priority = batch.Priority,
                Properties = batch.Properties?.Select(x => ToWebServiceItem(x)).ToArray(),
                Description = batch.Description,

                CreationDate = batch.CreationDate,
                DocumentsCount = batch.DocumentsCount,
                PagesCount = batch.PagesCount,
                RecognizedSymbolsCount = batch.RecognizedSymbolsCount,
                VerificationSymbolsCount = batch.VerificationSymbolsCount,
                UncertainSymbolsCount = batch.UncertainSymbolsCount,
                AssembledDocumentsCount = batch.AssembledDocumentsCount,
                RecognizedDocumentsCount = batch.RecognizedDocumentsCount,
                VerifiedDocumentsCount = batch.VerifiedDocumentsCount,
                ExportedDocumentsCount = batch.ExportedDocumentsCount,
                StageExternalId = batch.StageExternalId,
                ErrorText = batch.ErrorText,
                OwnerId = batch.OwnerId,
                CreatorId = batch.CreatorId,
                SLAStartDate = batch.SLAStartDate,
                SLAExpirationDate = batch.SLAExpirationDate,
                ElapsedProcessingSeconds = batch.ElapsedProcessingSeconds,
                HasAttachments = batch.HasAttachments,
                HasDocumentResults = batch.HasDocumentResults,
            };
        }
        
        #endregion Batch

        #region Template

        /// <summary>
        /// Copies a template's Id, Name, Version and IsDisabled flag one to one.
        /// </summary>
        public static Template ToServiceModel(this Torlatix.WelleLia.Verification.WebServicesAPIv3.Template template)
        {
            if (template == null)
                return null;

            return new Template()
            {
                Id = template.Id,
                Name = template.Name,
                Version = template.Version,
                IsDisabled = template.IsDisabled,
            };
        }

        /// <summary>
        /// Reverse of the method above with the same four fields.
        /// </summary>
        public static Torlatix.WelleLia.Verification.WebServicesAPIv3.Template ToWebServiceItem(this Template template)
        {
            if (template == null)
                return null;

            return new Torlatix.WelleLia.Verification.WebServicesAPIv3.Template()
            {
                Id = template.Id,
                Name = template.Name,
                Version = template.Version,
                IsDisabled = template.IsDisabled,
            };
        }

        #endregion Template

        #region OrderItem

        /// <summary>
        /// Maps an Id and Index pair; ToServiceModel(Document) uses this for each entry of
        /// ChildrenOrder.
        /// </summary>
        public static OrderItem ToServiceModel(this Torlatix.WelleLia.Verification.WebServicesAPIv3.OrderItem orderItem)
        {
            if (orderItem == null)
                return null;

            return new OrderItem()
            {
                Id = orderItem.Id,
                Index = orderItem.Index,
            };
        }

        /// <summary>
        /// Reverse of the method above, used by ToWebServiceItem(Document) for ChildrenOrder.
        /// </summary>
        public static Torlatix.WelleLia.Verification.WebServicesAPIv3.OrderItem ToWebServiceItem(this OrderItem orderItem)
        {
            if (orderItem == null)
                return null;

            return new Torlatix.WelleLia.Verification.WebServicesAPIv3.OrderItem()
            {
                Id = orderItem.Id,
                Index = orderItem.Index,
            };
        }

        #endregion OrderItem

        #region Page

        /// <summary>
        /// Copies the page's source details, symbol counts and flags, plus ImageWidth, ImageHeight
        /// and OriginalImageFileName.
        /// </summary>
        public static Page ToServiceModel(this Torlatix.WelleLia.Verification.WebServicesAPIv3.Page page)
        {
            if (page == null)
                return null;

            return new Page()
            {
                Id = page.Id,
                PageIndex = page.PageIndex,
                SourceFileName = page.SourceFileName,
                SourcePageNumber = page.SourcePageNumber,
                SourceType = page.SourceType,
                SourceDetails = page.SourceDetails,
                Comment = page.Comment,
                ErrorText = page.ErrorText,
                ExternalId = page.ExternalId,
                HasAttachments = page.HasAttachments,
                UncertainSymbols = page.UncertainSymbols,
                VerificationSymbols = page.VerificationSymbols,
                TotalSymbols = page.TotalSymbols,
                FileVersion = page.FileVersion,
                Flags = page.Flags,
                ImageWidth = page.ImageWidth,
                ImageHeight = page.ImageHeight,
                OriginalImageFileName = page.OriginalImageFileName,
            };
        }

        /// <summary>
        /// Assigns the same fields as ToServiceModel(Page) except ImageWidth, ImageHeight and
        /// OriginalImageFileName, which are not set here, so those three values do not pass through
        /// a round trip that starts from the service model.
        /// </summary>
        public static Torlatix.WelleLia.Verification.WebServicesAPIv3.Page ToWebServiceItem(this Page page)
        {
            if (page == null)
                return null;

            return new Torlatix.WelleLia.Verification.WebServicesAPIv3.Page()
            {
                Id = page.Id,
                PageIndex = page.PageIndex,
                SourceFileName = page.SourceFileName,
                SourcePageNumber = page.SourcePageNumber,
                SourceType = page.SourceType,
                SourceDetails = page.SourceDetails,
                Comment = page.Comment,
                ErrorText = page.ErrorText,
                ExternalId = page.ExternalId,
                HasAttachments = page.HasAttachments,
                UncertainSymbols = page.UncertainSymbols,
                VerificationSymbols = page.VerificationSymbols,
                TotalSymbols = page.TotalSymbols,
                FileVersion = page.FileVersion,
                Flags = page.Flags,
            };
        }

        #endregion Page

        #region Document

        /// <summary>
        /// Converts a document that has three nested arrays, Pages, Properties and ChildrenOrder;
        /// each array goes to its own overload and stays null when the source array is null.
        /// </summary>
        public static Document ToServiceModel(this Torlatix.WelleLia.Verification.WebServicesAPIv3.Document document)
        {
            if (document == null)
                return null;

            // RecognizedSymbols is filled from the source's RecognizedSymbolsCount, the only
            // member in this initializer whose name differs between the two sides.
            // ProhibitedUserId and PreviousStageId are read only in this direction.
            return new Document()
            {
                Id = document.Id,
                BatchId = document.BatchId,
                ParentId = document.ParentId,
                DocIndex = document.DocIndex,
                TemplateName = document.TemplateName,
                ProcessingStageType = document.ProcessingStageType,
                Comment = document.Comment,
                Pages = document.Pages?.Select(x => ToServiceModel(x)).ToArray(),

                IsProcessed = document.IsProcessed,
                HasProcessingErrors = document.HasProcessingErrors,
                HasDocumentErrors = document.HasDocumentErrors,
                ErrorText = document.ErrorText,
                ExternalId = document.ExternalId,
                Properties = document.Properties?.Select(x => ToServiceModel(x)).ToArray(),
                Priority = document.Priority,
                FileVersion = document.FileVersion,
                OwnerId = document.OwnerId,
                StageExternalId = document.StageExternalId,
                TaskId = document.TaskId,
                UncertainSymbols = document.UncertainSymbols,
                RecognizedSymbols = document.RecognizedSymbolsCount,
                ProhibitedUserId = document.ProhibitedUserId,
                PreviousStageId = document.PreviousStageId,
                VerificationSymbols = document.VerificationSymbols,
                TotalSymbols = document.TotalSymbols,
                HasErrors = document.HasErrors,
                HasWarnings = document.HasWarnings,
                HasAssemblingErrors = document.HasAssemblingErrors,
                HasAttachments = document.HasAttachments,
                Flags = document.Flags,
                ChildrenOrder = document.ChildrenOrder?.Select(x => ToServiceModel(x)).ToArray(),
            };
        }

        /// <summary>
        /// Builds a web-service document from the same fields as ToServiceModel(Document), minus
        /// RecognizedSymbols, ProhibitedUserId and PreviousStageId, which are not assigned here and
        /// so are not carried back to the web-service object.
        /// </summary>
        public static Torlatix.WelleLia.Verification.WebServicesAPIv3.Document ToWebServiceItem(this Document document)
        {
            if (document == null)
                return null;

            // The nested arrays are converted in their original order; for example, a document
            // with two pages and no ChildrenOrder yields a two-element Pages array and a null
            // ChildrenOrder.
            return new Torlatix.WelleLia.Verification.WebServicesAPIv3.Document()
            {
                Id = document.Id,
                BatchId = document.BatchId,
                ParentId = document.ParentId,
                DocIndex = document.DocIndex,
                TemplateName = document.TemplateName,
                ProcessingStageType = document.ProcessingStageType,
                Comment = document.Comment,
                Pages = document.Pages?.Select(x => ToWebServiceItem(x)).ToArray(),

                IsProcessed = document.IsProcessed,
                HasProcessingErrors = document.HasProcessingErrors,
                HasDocumentErrors = document.HasDocumentErrors,
                ErrorText = document.ErrorText,
                ExternalId = document.ExternalId,
                Properties = document.Properties?.Select(x => ToWebServiceItem(x)).ToArray(),
                Priority = document.Priority,
                FileVersion = document.FileVersion,
                OwnerId = document.OwnerId,
                StageExternalId = document.StageExternalId,
                TaskId = document.TaskId,
                UncertainSymbols = document.UncertainSymbols,
                VerificationSymbols = document.VerificationSymbols,
                TotalSymbols = document.TotalSymbols,
                HasErrors = document.HasErrors,
                HasWarnings = document.HasWarnings,
                HasAssemblingErrors = document.HasAssemblingErrors,
                HasAttachments = document.HasAttachments,
                Flags = document.Flags,
                ChildrenOrder = document.ChildrenOrder?.Select(x => ToWebServiceItem(x)).ToArray(),
            };
        }
        
        #endregion Document

        #region User

        /// <summary>
        /// Copies a user's Id, Name and FullName.
        /// </summary>
        public static User ToServiceModel(this Torlatix.WelleLia.Verification.WebServicesAPIv3.User user)
        {
            if (user == null)
                return null;

            return new User()
            {
                Id = user.Id,
                Name = user.Name,
                FullName = user.FullName,
            };
        }

        /// <summary>
        /// Reverse of the method above with the same three fields.
        /// </summary>
        public static Torlatix.WelleLia.Verification.WebServicesAPIv3.User ToWebServiceItem(this User user)
        {
            if (user == null)
                return null;

            return new Torlatix.WelleLia.Verification.WebServicesAPIv3.User()
            {
                Id = user.Id,
                Name = user.Name,
                FullName = user.FullName,
            };
        }

        #endregion User

        #region Stage

        /// <summary>
        /// Copies the six stage fields one to one, assigning Type directly without any mapping.
        /// </summary>
        public static ProcessingStage ToServiceModel(this Torlatix.WelleLia.Verification.WebServicesAPIv3.ProcessingStage stage)
        {
            if (stage == null)
                return null;

            return new ProcessingStage()
            {
                Id = stage.Id,
                ExternalId = stage.ExternalId,
                ProjectId = stage.ProjectId,
                BatchTypeId = stage.BatchTypeId,
                Type = stage.Type,
                Name = stage.Name,
            };
        }

        /// <summary>
        /// Reverse of the method above with the same six fields.
        /// </summary>
        public static Torlatix.WelleLia.Verification.WebServicesAPIv3.ProcessingStage ToWebServiceItem(this ProcessingStage stage)
        {
            if (stage == null)
                return null;

            return new Torlatix.WelleLia.Verification.WebServicesAPIv3.ProcessingStage()
            {
                Id = stage.Id,
                ExternalId = stage.ExternalId,
                ProjectId = stage.ProjectId,
                BatchTypeId = stage.BatchTypeId,
                Type = stage.Type,
                Name = stage.Name,
            };
        }

        #endregion Stage

        #region Role

        /// <summary>
        /// Attributes is assigned as it is rather than passed through a converter, so the new role
        /// receives the source's value unchanged.
        /// </summary>
        public static Role ToServiceModel(this Torlatix.WelleLia.Verification.WebServicesAPIv3.Role role)
        {
            if (role == null)
                return null;

            return new Role()
            {
                Id = role.Id,
                Name = role.Name,
                Type = role.Type,
                ProjectId = role.ProjectId,
                Attributes = role.Attributes,
            };
        }

        /// <summary>
        /// Reverse of the method above; Attributes is again assigned directly.
        /// </summary>
        public static Torlatix.WelleLia.Verification.WebServicesAPIv3.Role ToWebServiceItem(this Role role)
        {
            if (role == null)
                return null;

            return new Torlatix.WelleLia.Verification.WebServicesAPIv3.Role()
            {
                Id = role.Id,
                Name = role.Name,
                Type = role.Type,
                ProjectId = role.ProjectId,
                Attributes = role.Attributes,
            };
        }

        #endregion Role

        #region Queue

        /// <summary>
        /// The queue counters TasksCount, UserTasksCount and PostponedTaskCount, as well as
        /// MaxPriority, are copied as they are and not recomputed.
        /// </summary>
        public static Queue ToServiceModel(this Torlatix.WelleLia.Verification.WebServicesAPIv3.Queue queue)
        {
            if (queue == null)
                return null;

            return new Queue()
            {
                Id = queue.Id,
                Name = queue.Name,
                StageType = queue.StageType,
                TasksCount = queue.TasksCount,
                UserTasksCount = queue.UserTasksCount,
                PostponedTaskCount = queue.PostponedTaskCount,
                IsEnabled = queue.IsEnabled,
                MaxPriority = queue.MaxPriority,
                ParentName = queue.ParentName,
            };
        }

        /// <summary>
        /// Reverse of the method above with the same nine fields.
        /// </summary>
        public static Torlatix.WelleLia.Verification.WebServicesAPIv3.Queue ToWebServiceItem(this Queue queue)
        {
            if (queue == null)
                return null;

            return new Torlatix.WelleLia.Verification.WebServicesAPIv3.Queue()
            {
                Id = queue.Id,
                Name = queue.Name,
                StageType = queue.StageType,
                TasksCount = queue.TasksCount,
                UserTasksCount = queue.UserTasksCount,
                PostponedTaskCount = queue.PostponedTaskCount,
                IsEnabled = queue.IsEnabled,
                MaxPriority = queue.MaxPriority,
                ParentName = queue.ParentName,
            };
        }

        #endregion Queue

        #region ProjectInformation

        /// <summary>
        /// Builds ProjectInformation from a web-service Project and parses the textual Guid into
        /// the UniqueId value.
        /// </summary>
        public static ProjectInformation ToServiceModel(this Torlatix.WelleLia.Verification.WebServicesAPIv3.Project project)
        {
            if (project == null)
                return null;

            // new Guid(string) throws ArgumentNullException when project.Guid is null and
            // FormatException when it is not a recognised GUID format. A non-null project with
            // such a Guid therefore makes the whole conversion throw instead of returning null.
            return new ProjectInformation()
            {
                Id = project.Id,
                Name = project.Name,
                UniqueId = new Guid(project.Guid),
                IsTestProject = project.IsTestProject,
            };
        }

        /// <summary>
        /// Turns UniqueId back into text with Guid.ToString(), which produces the 36-character
        /// lowercase, hyphen-separated form. A Guid string that arrived with braces or upper-case
        /// letters therefore comes back in lowercase, with hyphens and without braces.
        /// </summary>
        public static Torlatix.WelleLia.Verification.WebServicesAPIv3.Project ToWebServiceItem(this ProjectInformation project)
        {
            if (project == null)
                return null;

            return new Torlatix.WelleLia.Verification.WebServicesAPIv3.Project()
            {
                Id = project.Id,
                Name = project.Name,
                Guid = project.UniqueId.ToString(),
                IsTestProject = project.IsTestProject,
            };
        }

        #endregion ProjectInformation

        #region LicenseCustomFeature

        /// <summary>
        /// Maps the Name and Value of one custom feature; ToServiceModel(TicketInfo) uses this for
        /// every entry of CustomFeatures.
        /// </summary>
        public static LicenseCustomFeature ToServiceModel(this Torlatix.WelleLia.Verification.WebServicesAPIv3.LicenseCustomFeature licenseCustomFeature)
        {
            if (licenseCustomFeature == null)
                return null;

            return new LicenseCustomFeature()
            {
                Value = licenseCustomFeature.Value,
                Name = licenseCustomFeature.Name,
            };
        }

        /// <summary>
        /// Reverse of the method above, used by ToWebServiceItem(TicketInfo) for each custom
        /// feature.
        /// </summary>
        public static Torlatix.WelleLia.Verification.WebServicesAPIv3.LicenseCustomFeature ToWebServiceItem(this LicenseCustomFeature licenseCustomFeature)
        {
            if (licenseCustomFeature == null)
                return null;

            return new Torlatix.WelleLia.Verification.WebServicesAPIv3.LicenseCustomFeature()
            {
                Value = licenseCustomFeature.Value,
                Name = licenseCustomFeature.Name,
            };
        }

        #endregion LicenseCustomFeature

        #region TicketInfo

        /// <summary>
        /// Copies the ticket fields as they are, including Signature, AvailableModules and the
        /// dates, without checking any of them, and converts CustomFeatures through the
        /// LicenseCustomFeature overload.
        /// </summary>
        public static TicketInfo ToServiceModel(this Torlatix.WelleLia.Verification.WebServicesAPIv3.TicketInfo ticketInfo)
        {
            if (ticketInfo == null)
                return null;

            return new TicketInfo()
            {
                TicketId = ticketInfo.TicketId,
                LicenseNumber = ticketInfo.LicenseNumber,
                StationType = ticketInfo.StationType,
                ExpirationDate = ticketInfo.ExpirationDate,
                ExpirationPeriod = ticketInfo.ExpirationPeriod,
                AvailableModules = ticketInfo.AvailableModules,
                IssuedForSessionId = ticketInfo.IssuedForSessionId,
                Signature = ticketInfo.Signature,
                CustomFeatures = ticketInfo.CustomFeatures?.Select(x => ToServiceModel(x)).ToArray(),
            };
        }

        /// <summary>
        /// Reverse of the method above with the same fields; CustomFeatures stays null when the
        /// source has none.
        /// </summary>
        public static Torlatix.WelleLia.Verification.WebServicesAPIv3.TicketInfo ToWebServiceItem(this TicketInfo ticketInfo)
        {
            if (ticketInfo == null)
                return null;

            return new Torlatix.WelleLia.Verification.WebServicesAPIv3.TicketInfo()
            {
                TicketId = ticketInfo.TicketId,
                LicenseNumber = ticketInfo.LicenseNumber,
                StationType = ticketInfo.StationType,
                ExpirationDate = ticketInfo.ExpirationDate,
                ExpirationPeriod = ticketInfo.ExpirationPeriod,
                AvailableModules = ticketInfo.AvailableModules,
                IssuedForSessionId = ticketInfo.IssuedForSessionId,
                Signature = ticketInfo.Signature,
                CustomFeatures = ticketInfo.CustomFeatures?.Select(x => ToWebServiceItem(x)).ToArray(),
            };
        }

        #endregion TicketInfo

        #region Task

        /// <summary>
        /// Task here is the service model type from the BusinessModels namespace, and because
        /// System.Threading.Tasks is not imported the name is not ambiguous. All fifteen task
        /// fields, timestamps included, are copied one to one.
        /// </summary>
        public static Task ToServiceModel(this Torlatix.WelleLia.Verification.WebServicesAPIv3.Task task)
        {
            if (task == null)
                return null;

            return new Task()
            {
                Id = task.Id,
                ProjectId = task.ProjectId,
                BatchTypeId = task.BatchTypeId,
                BatchId = task.BatchId,
                Priority = task.Priority,
                Status = task.Status,
                CreationTime = task.CreationTime,
                ModificationTime = task.ModificationTime,
                Comment = task.Comment,
                StageType = task.StageType,
                UserId = task.UserId,
                Flags = task.Flags,
                CreatorId = task.CreatorId,
                BatchName = task.BatchName,
                StageExternalId = task.StageExternalId,
            };
        }

        /// <summary>
        /// Reverse of the method above with the same fifteen fields, so a task converted in both
        /// directions keeps all of them.
        /// </summary>
        public static Torlatix.WelleLia.Verification.WebServicesAPIv3.Task ToWebServiceItem(this Task task)
        {
            if (task == null)
                return null;

            return new Torlatix.WelleLia.Verification.WebServicesAPIv3.Task()
            {
                Id = task.Id,
                ProjectId = task.ProjectId,
                BatchTypeId = task.BatchTypeId,
                BatchId = task.BatchId,
                Priority = task.Priority,
                Status = task.Status,
                CreationTime = task.CreationTime,
                ModificationTime = task.ModificationTime,
                Comment = task.Comment,
                StageType = task.StageType,
                UserId = task.UserId,
                Flags = task.Flags,
                CreatorId = task.CreatorId,
                BatchName = task.BatchName,
                StageExternalId = task.StageExternalId,
            };
        }

        #endregion Task

        #region ServerRequest

        /// <summary>
        /// Copies the five request fields, Id, TaskId, SessionId, BatchId and Status, one to one.
        /// </summary>
        public static ServerRequest ToServiceModel(this Torlatix.WelleLia.Verification.WebServicesAPIv3.ServerRequest request)
        {
            if (request == null)
                return null;

            return new ServerRequest()
            {
                Id = request.Id,
                TaskId = request.TaskId,
                SessionId = request.SessionId,
                BatchId = request.BatchId,
                Status = request.Status,
            };
        }

        /// <summary>
        /// Reverse of the method above with the same five fields.
        /// </summary>
        public static Torlatix.WelleLia.Verification.WebServicesAPIv3.ServerRequest ToWebServiceItem(this ServerRequest request)
        {
            if (request == null)
                return null;

            return new Torlatix.WelleLia.Verification.WebServicesAPIv3.ServerRequest()
            {
                Id = request.Id,
                TaskId = request.TaskId,
                SessionId = request.SessionId,
                BatchId = request.BatchId,
                Status = request.Status,
            };
        }
        #endregion ServerRequest
    }
}
