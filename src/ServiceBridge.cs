/*
 * Acts as a static bridge from callers that hold a company file to the container, query and
 * command services behind it. Most entry points follow the same path: build an execution context
 * from the company file, create a new service object, run `ProcessContainer`, `ValidateContainer`
 * or a named query, and copy chosen fields of the service result into a return object. A few entry
 * points first wrap loose inputs, such as a single cash event, a document id or a batch payment,
 * in a container created through `ARLiveDynamicType<T>.NewInstance()`. The linked-document methods
 * do more work. They resolve a missing document id, insert the document speculatively, delete from
 * the Trinity document store, and turn exceptions into error validation results. No state is kept
 * between calls except the static `Logger`.
 */
using VALNEVIK.ARLive.API;
using VALNEVIK.ARLive.API.Container.Services;
using VALNEVIK.ARLive.API.Container.Services.Base;
using VALNEVIK.ARLive.BusinessLayer.API.Services;
using VALNEVIK.ARLive.BusinessLayer.Implementation.Services;
using VALNEVIK.ARLive.BusinessLayer.Implementation.Services.Popeye;
using VALNEVIK.ARLive.BusinessLayer.Implementation.Services.SmartBills;
using VALNEVIK.ARLive.BusinessOperations.Core;
using VALNEVIK.ARLive.BusinessOperations.SmartBills;
using VALNEVIK.ARLive.Dynamic;
using VALNEVIK.ARLive.PaymentSummaries;
using VALNEVIK.ARLive.Services;
using VALNEVIK.ARLive.Services.CommandServices.SmartBills;
using VALNEVIK.ARLive.Services.ContainerServices.SmartBills;
using VALNEVIK.ARLive.Services.QueryServices.SmartBills;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.API.ApplicationServices.Container;
using VALNEVIK.Huxley.API.ApplicationServices.Container.ARLive;
using VALNEVIK.Huxley.API.ApplicationServices.Notification;
using VALNEVIK.Huxley.API.ApplicationServices.OnlinePayments;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.API.Core.Validation;
using VALNEVIK.Huxley.API.DTO;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.API.Entities.PayrollAU;
using VALNEVIK.Huxley.API.MSuper;
using VALNEVIK.Huxley.API.Operations;
using VALNEVIK.Huxley.API.Projections;
using VALNEVIK.Huxley.ApplicationServices.Container;
using VALNEVIK.Huxley.ApplicationServices.Container.API;
using VALNEVIK.Huxley.ApplicationServices.Notification;
using VALNEVIK.Huxley.ApplicationServices.Payroll;
using VALNEVIK.Huxley.Services.Accounting.EventManagement;
using VALNEVIK.Huxley.Services.Entities;
using VALNEVIK.Huxley.Utilities.Core;
using VALNEVIK.Huxley.VersionIndependent.Utilities.Logging;
using VALNEVIK.Trinity.SDK.Services;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

namespace VALNEVIK.ARLive.ServiceBridge
{
    /// <summary>
    /// Each method creates its own execution context and service instances on every call, so
    /// nothing is reused between calls or between company files. Public `Invoke…` methods are the
    /// entry points, and most of them delegate unchanged to a private method that holds the work.
    /// </summary>
    public static class ServiceBridge
    {
        public static SaleEventService.SaleEventProcessReturn InvokeSaleEventProcess(ICompanyFile companyFile, ISaleEventContainer container, bool ignoreWarnings)
        {
            return ProcessSaleEvent(companyFile, container, ignoreWarnings);
        }

        /// <summary>
        /// Builds the context, runs the sale-event container through `SaleEventContainerService`
        /// with the caller's `ignoreWarnings`, and copies the saved sale, card, event and uid ids
        /// plus the validation results into the return object. No field is derived; each is copied
        /// one to one from the container result.
        /// </summary>
        private static SaleEventService.SaleEventProcessReturn ProcessSaleEvent(ICompanyFile companyFile, ISaleEventContainer container, bool ignoreWarnings)
        {
            // The context is created fresh from the company file on each call and handed to the
            // service; it is not stored anywhere, so a later call cannot see state from this one.
            VALNEVIK.ARLive.API.IExecutionContext context = ExecutionContextFactory.CreateExecutionContext(companyFile);

            // The variable is typed as the generic `ContainerService<TContainer, TResult>` base,
            // so `ProcessContainer` is reached through that base signature rather than through
            // anything specific to the sale-event service.
            ContainerService<ISaleEventContainer, ISaleEventContainerResult> containerService = new SaleEventContainerService();
            ISaleEventContainerResult result = containerService.ProcessContainer(container, context, ignoreWarnings);

            return new SaleEventService.SaleEventProcessReturn
            {
                SavedSaleId = result.SavedSaleId,
                SavedCardId = result.SavedCardId,
                SavedEventId = result.SavedEventId,
                SavedUid = result.SavedUid,
                ValidationResults = result.ValidationResults
            };
        }

        /// <summary>
        /// Lets a caller that holds only an `ICashPaymentEvent` use the spend-money pipeline. It
        /// wraps the event in a new `ISpendMoneyContainer` and then follows the same path as
        /// `InvokeSpendMoneyProcess`. Container members other than `CashPaymentEvent` keep whatever
        /// values `NewInstance` gave them.
        /// </summary>
        public static CashPaymentService.SpendMoneyProcessReturn InvokeSpendMoneyService(ICompanyFile companyFile, ICashPaymentEvent cashPaymentEvent, bool ignoreWarnings)
        {
            ISpendMoneyContainer spendMoneyContainer = ARLiveDynamicType<ISpendMoneyContainer>.NewInstance();
            spendMoneyContainer.CashPaymentEvent = cashPaymentEvent;

            return ProcessSpendMoney(companyFile, spendMoneyContainer, ignoreWarnings);
        }

        public static CashPaymentService.SpendMoneyProcessReturn InvokeSpendMoneyProcess(ICompanyFile companyFile, ISpendMoneyContainer container, bool ignoreWarnings)
        {
            return ProcessSpendMoney(companyFile, container, ignoreWarnings);
        }

        /// <summary>
        /// Runs the spend-money container and copies the updated cash payment uid and id, the last
        /// created event id, the lifecycle UID and the validation results. This is the only cash
        /// path that returns a lifecycle UID.
        /// </summary>
        private static CashPaymentService.SpendMoneyProcessReturn ProcessSpendMoney(ICompanyFile companyFile, ISpendMoneyContainer container, bool ignoreWarnings)
        {
            VALNEVIK.ARLive.API.IExecutionContext context = ExecutionContextFactory.CreateExecutionContext(companyFile);

            ContainerService<ISpendMoneyContainer, ISpendMoneyContainerResult> containerService = new SpendMoneyContainerService();
            ISpendMoneyContainerResult result = containerService.ProcessContainer(container, context, ignoreWarnings);

            return new CashPaymentService.SpendMoneyProcessReturn()
            {
                UpdatedCashPaymentUid = result.UpdatedCashPaymentUid,
                UpdatedCashPaymentId = result.UpdatedCashPaymentId,
                LastCreatedEventId = result.LastCreatedEventId,
                LifecycleUID = result.LifecycleUID,
                ValidationResults = result.ValidationResults
            };
        }

        /// <summary>
        /// Receive-money counterpart of `InvokeSpendMoneyService`: wraps a single
        /// `ICashReceiptEvent` in a fresh `IReceiveMoneyContainer` before processing, so both
        /// public receive-money entry points end in `ProcessReceiveMoney`.
        /// </summary>
        public static CashReceiptService.ReceiveMoneyProcessReturn InvokeReceiveMoneyService(ICompanyFile companyFile, ICashReceiptEvent cashReceiptEvent, bool ignoreWarnings)
        {
            IReceiveMoneyContainer receiveMoneyContainer = ARLiveDynamicType<IReceiveMoneyContainer>.NewInstance();
            receiveMoneyContainer.CashReceiptEvent = cashReceiptEvent;

            return ProcessReceiveMoney(companyFile, receiveMoneyContainer, ignoreWarnings);
        }

        public static CashReceiptService.ReceiveMoneyProcessReturn InvokeReceiveMoneyProcess(ICompanyFile companyFile, IReceiveMoneyContainer container, bool ignoreWarnings)
        {
            return ProcessReceiveMoney(companyFile, container, ignoreWarnings);
        }

        /// <summary>
        /// Processes the receive-money container and returns only the updated cash receipt id, the
        /// last created event id and the validation results. Unlike spend money, no uid or
        /// lifecycle UID is surfaced.
        /// </summary>
        private static CashReceiptService.ReceiveMoneyProcessReturn ProcessReceiveMoney(ICompanyFile companyFile, IReceiveMoneyContainer container, bool ignoreWarnings)
        {
            VALNEVIK.ARLive.API.IExecutionContext context = ExecutionContextFactory.CreateExecutionContext(companyFile);

            ContainerService<IReceiveMoneyContainer, IReceiveMoneyContainerResult> containerService = new ReceiveMoneyContainerService();
            IReceiveMoneyContainerResult result = containerService.ProcessContainer(container, context, ignoreWarnings);

            return new CashReceiptService.ReceiveMoneyProcessReturn()
            {
                UpdatedCashReceiptId = result.UpdatedCashReceiptId,
                LastCreatedEventId = result.LastCreatedEventId,
                ValidationResults = result.ValidationResults
            };
        }

        public static PaymentSummaryAssistantContainerResult InvokeSavePaymentSummaryProcess(ICompanyFile companyFile, IEnumerable<IEmployeePaymentSummary> employeePaymentSummaries, bool ignoreWarnings)
        {
            return ProcessSavePaymentSummary(companyFile, employeePaymentSummaries, ignoreWarnings);
        }

        /// <summary>
        /// Unlike most methods here, this one takes the raw sequence of employee payment summaries
        /// rather than a container. It builds the container itself and stores the sequence in it as
        /// given, without enumerating or copying it first.
        /// </summary>
        private static PaymentSummaryAssistantContainerResult ProcessSavePaymentSummary(ICompanyFile companyFile, IEnumerable<IEmployeePaymentSummary> employeePaymentSummaries, bool ignoreWarnings)
        {
            VALNEVIK.ARLive.API.IExecutionContext context = ExecutionContextFactory.CreateExecutionContext(companyFile);

            // The interface is named with its full namespace, so the container is created for the
            // `Huxley.API.ApplicationServices.Container.ARLive` version of
            // `IPaymentSummaryAssistantContainer`.
            var container = ARLiveDynamicType<VALNEVIK.Huxley.API.ApplicationServices.Container.ARLive.IPaymentSummaryAssistantContainer>.NewInstance();
            container.EmployeePaymentSummaries = employeePaymentSummaries;

            ContainerService<VALNEVIK.Huxley.API.ApplicationServices.Container.ARLive.IPaymentSummaryAssistantContainer, IPaymentSummaryAssistantContainerServiceResult> containerService = new PaymentSummaryAssistantContainerService();
            IPaymentSummaryAssistantContainerServiceResult result = containerService.ProcessContainer(container, context, ignoreWarnings);

            // The result property `EmployeePaymentSummariesSessionId` is mapped to the differently
            // spelled `EmployeePaymentSummarySessionId` on the return object. Keep this pairing if
            // either name changes.
            return new PaymentSummaryAssistantContainerResult()
            {
                ValidationResults = result.ValidationResults,
                EmployeePaymentSummaries = result.EmployeePaymentSummaries,
                EmployeePaymentSummarySessionId = result.EmployeePaymentSummariesSessionId
            };
        }

        public static CategoryService.CategoryDetailProcessReturn InvokeCategoryProcess(ICompanyFile companyFile, ICategoryContainer container, bool ignoreWarnings)
        {
            return ProcessCategory(companyFile, container, ignoreWarnings);
        }

        /// <summary>
        /// Runs the category container through `CategoryDetailContainerService`. Only the
        /// validation results are passed back, so a caller learns success or failure but no saved
        /// ids.
        /// </summary>
        private static CategoryService.CategoryDetailProcessReturn ProcessCategory(ICompanyFile companyFile, ICategoryContainer container, bool ignoreWarnings)
        {
            VALNEVIK.ARLive.API.IExecutionContext context = ExecutionContextFactory.CreateExecutionContext(companyFile);

            ContainerService<ICategoryContainer, ICategoryDetailContainerResult>
                containerService = new CategoryDetailContainerService();
            ICategoryDetailContainerResult result = containerService.ProcessContainer(container, context, ignoreWarnings);
            
            return new CategoryService.CategoryDetailProcessReturn()
            {
                ValidationResults = result.ValidationResults
            };
        }

        /// <summary>
        /// Reads the in-tray document list through a new `InTrayContainerService` built with seven
        /// null arguments and passed only the context. The response's `ErrorGettingLatestDocuments`
        /// flag is exposed as `ErrorPreparingLatestDocuments`, and `ErrorGettingDocumentMetadata`
        /// keeps its name.
        /// </summary>
        public static InTrayService.InTrayGetReturn InvokeGetInTrayDocuments(ICompanyFile companyFile)
        {
            VALNEVIK.ARLive.API.IExecutionContext context = ExecutionContextFactory.CreateExecutionContext(companyFile);

            IGetInTrayDocumentsResponse response = new InTrayContainerService(null, null, null, null, null, null, null).GetInTrayDocuments(context);

            return new InTrayService.InTrayGetReturn
            {
                Documents = response.Documents,
                ErrorPreparingLatestDocuments = response.ErrorGettingLatestDocuments,
                ErrorGettingDocumentMetadata = response.ErrorGettingDocumentMetadata
            };
        }

        /// <summary>
        /// Returns the in-tray document count through the same seven-null-argument
        /// `InTrayContainerService` construction, wrapping the raw `int` in
        /// `InTrayDocumentsCountReturn`.
        /// </summary>
        public static InTrayService.InTrayDocumentsCountReturn InvokeGetInTrayDocumentsCount(ICompanyFile companyFile)
        {
            VALNEVIK.ARLive.API.IExecutionContext context = ExecutionContextFactory.CreateExecutionContext(companyFile);

            int response = new InTrayContainerService(null, null, null, null, null, null, null).GetInTrayDocumentsCount(context);

            return new InTrayService.InTrayDocumentsCountReturn
            {
                InTrayDocumentsCount = response
            };
        }

        public static string InvokeGetIntrayDocumentUrl(ICompanyFile companyFile, string documentId)
        {
            return GetIntrayDocumentUrl(companyFile, documentId);
        }

        /// <summary>
        /// Asks `MetadataQueryService` for a download URL for the given document id string. The id
        /// is passed through unparsed, so this method does no format checking of its own.
        /// </summary>
        private static string GetIntrayDocumentUrl(ICompanyFile companyFile, string documentId)
        {
            VALNEVIK.ARLive.API.IExecutionContext context = ExecutionContextFactory.CreateExecutionContext(companyFile);
            return new MetadataQueryService().GetDownloadUrl(context, documentId);
        }

        public static IInTrayDocumentUploadToS3Info InvokeBeginInTrayUploadToS3(ICompanyFile companyFile)
        {
            return BeginInTrayS3Upload(companyFile);
        }
        /// <summary>
        /// Starts an S3 upload for the in-tray through `BeginTrinityUploadQueryService`,
        /// constructed with a null argument. The returned `IInTrayDocumentUploadToS3Info` comes
        /// straight from the service.
        /// </summary>
        private static IInTrayDocumentUploadToS3Info BeginInTrayS3Upload(ICompanyFile companyFile)
        {
            VALNEVIK.ARLive.API.IExecutionContext context = ExecutionContextFactory.CreateExecutionContext(companyFile);

            return new BeginTrinityUploadQueryService(null).BeginS3Upload(context);
        }

        /// <summary>
        /// The public method takes `(companyFile, filename, key)`, but the private helper takes
        /// `(filename, key, companyFile)`. The service call then takes `(context, key, filename)`.
        /// Keep these three orders aligned when changing any signature.
        /// </summary>
        public static IDocument InvokeEndInTrayUploadToS3(ICompanyFile companyFile, string filename, string key)
        {
            return EndInTrayS3Upload(filename, key, companyFile);
        }
        private static IDocument EndInTrayS3Upload(string filename, string key, ICompanyFile companyFile)
        {
            VALNEVIK.ARLive.API.IExecutionContext context = ExecutionContextFactory.CreateExecutionContext(companyFile);

            // `EndS3DocumentUpload` receives the key before the filename, the reverse of the order
            // in this method's own parameter list.
            return new EndTrinityUploadQueryService(null).EndS3DocumentUpload(context, key, filename);
        }

        public static InTrayService.InTrayInsertReturn InvokeInsertLinkedDocument(ICompanyFile companyFile, Guid documentId)
        {
            return ProcessInsertLinkedDocumentCommand(companyFile, documentId);
        }

        /// <summary>
        /// Inserts a new linked-document record for an existing document id. It builds the linked
        /// document and its container, runs `InsertLinkedDocumentCommandService` with warnings
        /// ignored, and returns an empty `InTrayInsertReturn`. Validation results from the command
        /// are not inspected or returned.
        /// </summary>
        private static InTrayService.InTrayInsertReturn ProcessInsertLinkedDocumentCommand(ICompanyFile companyFile, Guid documentId)
        {
            VALNEVIK.ARLive.API.IExecutionContext context = ExecutionContextFactory.CreateExecutionContext(companyFile);

            ILinkedDocument linkedDocument = ARLiveDynamicType<ILinkedDocument>.NewInstance();
            linkedDocument.DocumentId = documentId;
            // `IsNew` is set through a `dynamic` reference, so the member is resolved at run time
            // on the object `NewInstance` produced, not through the `ILinkedDocument` interface. A
            // missing or read-only `IsNew` would fail only when this line runs.
            dynamic runtimeLinkedDocument = linkedDocument;
            runtimeLinkedDocument.IsNew = true;

            ILinkedDocumentContainer linkedDocumentContainer = ARLiveDynamicType<ILinkedDocumentContainer>.NewInstance();
            linkedDocumentContainer.LinkedDocument = linkedDocument;

            ContainerService<ILinkedDocumentContainer, IContainerResult> containerService = new InsertLinkedDocumentCommandService();
            // `true` is passed for `ignoreWarnings` whatever the caller wants; this method has no
            // `ignoreWarnings` parameter.
            containerService.ProcessContainer(linkedDocumentContainer, context, true);

            return new InTrayService.InTrayInsertReturn();
        }

        public static LinkedDocumentProcessResponse InvokeUpdateLinkedDocument(ICompanyFile companyFile, ILinkedDocumentContainer container, bool ignoreWarnings)
        {
            return ProcessUpdateLinkedDocumentCommand(companyFile, container);
        }

        /// <summary>
        /// Prepares the container for an update or unlink and then hands it to
        /// `UpdateLinkedDocument`. The response carries only validation results. The caller's
        /// `ignoreWarnings` is not forwarded here, so the update command later runs with `true`.
        /// </summary>
        private static LinkedDocumentProcessResponse ProcessUpdateLinkedDocumentCommand(ICompanyFile companyFile,
            ILinkedDocumentContainer container)
        {
            var context = ExecutionContextFactory.CreateExecutionContext(companyFile);
            var res = new LinkedDocumentProcessResponse();

            // This mutates the caller's container in place and must happen before
            // `UpdateLinkedDocument`, so that the command service sees the cleared lifecycle UID
            // on the same object.
            if (container.Unlinking)
            {
                // Unlinking is based on emptiness of lifecycle UID
                container.LinkedDocument.BusinessEventLifecycleUid = Guid.Empty;
            }

            // Every outcome, including a missing document id and an exception from the update
            // command, comes back here as validation results rather than as a thrown exception.
            // Failures raised while resolving the id (see `UpdateLinkedDocument`) are the
            // exception to this.
            res.ValidationResults = UpdateLinkedDocument(context, container);
            return res;
        }
        
        /// <summary>
        /// Makes sure the linked document has a `DocumentId`, then runs
        /// `UpdateLinkedDocumentCommandService`. When `DocumentId` is `Guid.Empty`, the id is taken
        /// first from the document's `inTrayId` relationship. Failing that, it is taken from
        /// `Document.DocumentId`, and in that case the record is also inserted speculatively first.
        /// If neither source yields an id, no command runs and a single `InTrayUpdateFailed` error
        /// is returned.
        /// </summary>
        private static IEnumerable<IValidationResult> UpdateLinkedDocument(VALNEVIK.ARLive.API.IExecutionContext context, ILinkedDocumentContainer container)
        {
            // A non-empty `DocumentId` skips the whole resolution block, and the container goes
            // straight to the update command unchanged.
            if (container.LinkedDocument.DocumentId == Guid.Empty)
            {
                // `SingleOrDefault` yields null when no relationship has the key `"inTrayId"` or
                // when `Relationships` is null. It throws `InvalidOperationException` if two or
                // more relationships share that key. This line is outside the try below, so such
                // an exception reaches the caller.
                var inTrayId = container.LinkedDocument.Document?.Relationships?.SingleOrDefault(r => r.Key == "inTrayId")?.Value;
                if (inTrayId == null)
                {
                    // The fallback path applies only when there is no `inTrayId` relationship. The
                    // document's own id is then used, and a null `Document` or null `DocumentId`
                    // both end in the error below.
                    var docId = container.LinkedDocument.Document?.DocumentId;
                    if (docId == null)
                    {
                        // Example: with `op` set to "update link", the error's first parameter
                        // reads "Unable to update link In Tray document". The second parameter is
                        // the fixed fallback message, because no exception is passed.
                        return TrinityValidationResult("update link", ValidationCodes.InTrayUpdateFailed);
                    }
                    // `Guid.Parse` throws `FormatException` for a string that is not a GUID. Like
                    // the relationship lookup, it runs before the try block, so that exception
                    // propagates instead of becoming a validation result.
                    container.LinkedDocument.DocumentId = Guid.Parse(docId);
                    
                    // The insert runs before the update so that a record exists for the update
                    // command to act on. Its `bool` result is not used, so the update below is
                    // attempted whether or not the insert succeeded.
                    TryInsertLinkedDocument(context, container);
                }
                else
                {
                    // On the `inTrayId` path the relationship value becomes the id and no
                    // speculative insert is made. The same `Guid.Parse` rule applies: a non-GUID
                    // value throws here.
                    container.LinkedDocument.DocumentId = Guid.Parse(inTrayId);
                }
            }

            var updater = new UpdateLinkedDocumentCommandService();
            try
            {
                // `ToArray()` forces the validation results to be enumerated inside the try. Any
                // exception thrown while a lazy sequence is produced is therefore caught below,
                // instead of surfacing later when the caller reads the results.
                return updater.ProcessContainer(container, context, true)
                    .ValidationResults.ToArray();
            }
            catch (Exception ex)
            {
                Logger.ErrorException("Failed to link or unlink document from in-tray-service", ex);
                // The exception is logged and then turned into one `InTrayUpdateFailed` error that
                // carries the exception message. The operation label is "unlink" even when this
                // call was a plain update.
                return TrinityValidationResult("unlink", ValidationCodes.InTrayUpdateFailed, ex);
            }
        }
        
        /// <summary>
        /// Runs the insert command with warnings ignored and reports whether it produced no
        /// validation results at all. Any result, warnings included, counts as failure. An
        /// exception is logged and also reported as `false`. Example: zero results returns `true`,
        /// one warning returns `false`, and a thrown exception returns `false`.
        /// </summary>
        private static bool TryInsertLinkedDocument(VALNEVIK.ARLive.API.IExecutionContext context,
            ILinkedDocumentContainer container)
        {
            var extInserter = new InsertLinkedDocumentCommandService();
            try
            {
                // `Any()` enumerates the results inside the try, so an exception raised while
                // enumerating is caught by the handler below as well.
                return !extInserter.ProcessContainer(container, context, true)
                    .ValidationResults
                    .Any();
            }
            catch (Exception ex)
            {
                Logger.ErrorException("Failed to speculatively insert document for update link", ex);
            }

            return false;
        }

        /// <summary>
        /// Builds a one-item sequence holding an error-severity `IValidationResult` with the given
        /// code. `Parameters` holds a readable message built from `op` and either the exception
        /// message or a fixed text when no exception is supplied. It is used by the linked-document
        /// update and delete paths to report store failures in the same shape as ordinary
        /// validation results.
        /// </summary>
        static IEnumerable<IValidationResult> TrinityValidationResult(string op, ValidationCodes code, Exception ex = null)
        {
            var err = ARLiveDynamicType<IValidationResult>.NewInstance();
            err.Code = code;
            err.Severity = Severity.Error;
            // Example: `op` "delete" with an exception whose message is "timeout" gives the
            // parameters "Unable to delete In Tray document" and "timeout". Without an exception
            // the second parameter is the fixed text about the exception being logged by the
            // services.
            err.Parameters = new object[]
            {
                "Unable to " + op + " In Tray document",
                ex?.Message ?? "Exception logged by In Tray or Command services"
            };
            // `Enumerable.Repeat(err, 1)` yields exactly one item, and every enumeration of the
            // sequence returns that same `err` instance.
            return Enumerable.Repeat(err, 1);
        }

        public static LinkedDocumentProcessResponse InvokeDeleteLinkedDocument(ICompanyFile companyFile, ILinkedDocumentContainer container, bool ignoreWarnings)
        {
            return ProcessDeleteLinkedDocumentCommand(companyFile, container, ignoreWarnings);
        }

        /// <summary>
        /// Deletes the local linked-document record first, then the document in the Trinity store.
        /// The Trinity delete is skipped when the local delete reports any problem other than the
        /// single "document doesn't exist" case. A Trinity failure, whether it returns `false` or
        /// throws, becomes one `InTrayDeleteFailed` error and is never thrown to the caller.
        /// </summary>
        private static LinkedDocumentProcessResponse ProcessDeleteLinkedDocumentCommand(ICompanyFile companyFile,
            ILinkedDocumentContainer container, bool ignoreWarnings)
        {
            var context = ExecutionContextFactory.CreateExecutionContext(companyFile);
            ContainerService<ILinkedDocumentContainer, IContainerResult> containerService = new DeleteLinkedDocumentCommandService();
            var res = containerService.ProcessContainer(container, context, ignoreWarnings);

            // Returns early when there is at least one result, unless that result is exactly one
            // `Linked_Document_Doesnt_Exist`. Example: no results continues; only
            // `Linked_Document_Doesnt_Exist` continues; that code plus any second result returns
            // both results and skips the Trinity delete.
            if (res.ValidationResults.Any() &&
                !(res.ValidationResults.Count() == 1 &&
                res.ValidationResults.FirstOrDefault()?.Code == ValidationCodes.Linked_Document_Doesnt_Exist))
            {
                // On this early return the Trinity document is left in place, and the local
                // delete's own results go back unchanged.
                return new LinkedDocumentProcessResponse()
                {
                    ValidationResults = res.ValidationResults
                };
            }

            // delete succeeded or was on a document that didn't exist - carry on
            res.ValidationResults = Enumerable.Empty<IValidationResult>();
            
            // The Trinity client is built for each call from the configuration read through
            // `LinkedDocumentService.TrinityConfiguration` and the licence's data file guid. When
            // `DataFileGuid` is null, `Guid.Empty` is passed instead. The static `Logger` is
            // handed to the client as well.
            var tconf = LinkedDocumentService.TrinityConfiguration(context);
            var op = new DeleteTrinityDocumentBusinessOperation(
                new TrinityApiClient(tconf, context.Licence.DataFileGuid ?? Guid.Empty, Logger),
                container.LinkedDocument.DocumentId);
            try
            {
                // A `false` return is treated as a failed delete with no exception message, so the
                // error carries the fixed fallback text.
                if (!op.DeleteDocument())
                {
                    res.ValidationResults = TrinityValidationResult("delete", ValidationCodes.InTrayDeleteFailed);
                }
            }
            catch (Exception ex)
            {
                // The exception is logged here before being converted, and the resulting error
                // repeats its message as the second parameter.
                Logger.ErrorException("Failed to delete In Tray document", ex);
                res.ValidationResults = TrinityValidationResult("delete", ValidationCodes.InTrayDeleteFailed, ex);
            }

            return new LinkedDocumentProcessResponse()
            {
                ValidationResults = res.ValidationResults
            };
        }

        /// <summary>
        /// Reads the company's unique email address through `UniqueEmailQueryService`, constructed
        /// with a null argument. The string is returned as the service gives it.
        /// </summary>
        public static string InvokeGetUniqueEmailAddress(ICompanyFile companyFile)
        {
            VALNEVIK.ARLive.API.IExecutionContext context = ExecutionContextFactory.CreateExecutionContext(companyFile);

            return new UniqueEmailQueryService(null).GetUniqueEmail(context);
        }

        /// <summary>
        /// Same service construction as `InvokeGetUniqueEmailAddress`, but it calls
        /// `RegenerateUniqueEmail` and returns the value that call produces.
        /// </summary>
        public static string InvokeRegenerateUniqueEmailAddress(ICompanyFile companyFile)
        {
            VALNEVIK.ARLive.API.IExecutionContext context = ExecutionContextFactory.CreateExecutionContext(companyFile);

            return new UniqueEmailQueryService(null).RegenerateUniqueEmail(context);
        }

        public static LinkExistingBillContainerService.GetPurchaseEventsResponse InvokeGetPurchaseEvents(ICompanyFile companyFile, IGetPurchaseEventsFilter filter)
        {
            return GetPurchaseEvents(companyFile, filter);
        }

        /// <summary>
        /// Runs a purchase-event query with the caller's filter and wraps the list in a
        /// `GetPurchaseEventsResponse`. The filter is passed through untouched.
        /// </summary>
        private static LinkExistingBillContainerService.GetPurchaseEventsResponse GetPurchaseEvents(ICompanyFile companyFile,
            IGetPurchaseEventsFilter filter)
        {
            VALNEVIK.ARLive.API.IExecutionContext context = ExecutionContextFactory.CreateExecutionContext(companyFile);

            IList<IPurchaseEventProjection> purchaseEvents = new PurchaseQueryService().GetPurchaseEvents(context, filter);

            return new LinkExistingBillContainerService.GetPurchaseEventsResponse { PurchaseEvents = purchaseEvents };
        }

        public static LinkExistingPaymentContainerService.GetPaymentEventsResponse InvokeGetPaymentEvents(ICompanyFile companyFile, IGetPaymentEventsFilter filter)
        {
            return GetPaymentEvents(companyFile, filter);
        }

        /// <summary>
        /// Payment-event counterpart of `GetPurchaseEvents`: it queries `PaymentQueryService` with
        /// the filter and wraps the resulting list.
        /// </summary>
        private static LinkExistingPaymentContainerService.GetPaymentEventsResponse GetPaymentEvents(ICompanyFile companyFile,
            IGetPaymentEventsFilter filter)
        {
            VALNEVIK.ARLive.API.IExecutionContext context = ExecutionContextFactory.CreateExecutionContext(companyFile);

            IList<IPaymentEventProjection> paymentEvents = new PaymentQueryService().GetPaymentEvents(context, filter);

            return new LinkExistingPaymentContainerService.GetPaymentEventsResponse { PaymentEvents = paymentEvents };
        }

        public static ProfitSplitService.ProfitSplitGetReturn InvokeGetAllProfitSplits(ICompanyFile companyFile)
        {
            return GetAllProfitSplits(companyFile);
        }

        /// <summary>
        /// Loads every profit split through `ProfitSplitSaveContainerService` and fills only
        /// `ProfitSplitList` on the return. `ProfitSplit` is left unset.
        /// </summary>
        private static ProfitSplitService.ProfitSplitGetReturn GetAllProfitSplits(ICompanyFile companyFile)
        {
            VALNEVIK.ARLive.API.IExecutionContext context = ExecutionContextFactory.CreateExecutionContext(companyFile);

            var service = new ProfitSplitSaveContainerService();
            ProfitSplitContainerService.ProfitSplitContainerServiceResult result =
                service.GetAllProfitSplits(context);

            return new ProfitSplitService.ProfitSplitGetReturn()
            {
                ProfitSplitList = result.ProfitSplitList
            };
        }

        public static ProfitSplitService.ProfitSplitGetReturn InvokeGetProfitSplit(ICompanyFile companyFile)
        {
            return GetProfitSplit(companyFile);
        }

        /// <summary>
        /// Uses the same service as `GetAllProfitSplits` but calls `GetProfitSplit`, and fills only
        /// the single `ProfitSplit` field. No id is taken, so which split is returned is decided
        /// inside the service.
        /// </summary>
        private static ProfitSplitService.ProfitSplitGetReturn GetProfitSplit(ICompanyFile companyFile)
        {
            VALNEVIK.ARLive.API.IExecutionContext context = ExecutionContextFactory.CreateExecutionContext(companyFile);

            var service = new ProfitSplitSaveContainerService();
            ProfitSplitContainerService.ProfitSplitContainerServiceResult result =
                service.GetProfitSplit(context);

            return new ProfitSplitService.ProfitSplitGetReturn()
            {
                ProfitSplit = result.ProfitSplit
            };
        }

        public static ProfitSplitService.ProfitSplitProcessReturn InvokeProcessProfitSplit(ICompanyFile companyFile, IProfitSplitContainer container, bool ignoreWarnings)
        {
            return ProcessProfitSplit(companyFile, container, ignoreWarnings);
        }

        /// <summary>
        /// Saves a profit split through `ProfitSplitSaveContainerService.ProcessContainer` and
        /// returns the saved split, its id and the validation results.
        /// </summary>
        private static ProfitSplitService.ProfitSplitProcessReturn ProcessProfitSplit(ICompanyFile companyFile, IProfitSplitContainer container, bool ignoreWarnings)
        {
            VALNEVIK.ARLive.API.IExecutionContext context = ExecutionContextFactory.CreateExecutionContext(companyFile);

            var service = new ProfitSplitSaveContainerService();
            IProfitSplitContainerResult result =
                service.ProcessContainer(container, context, ignoreWarnings);

            return new ProfitSplitService.ProfitSplitProcessReturn()
            {
                ProfitSplit = result.ProfitSplit,
                ProfitSplitId = result.ProfitSplitId,
                ValidationResults = result.ValidationResults
            };
        }

        public static ProfitSplitService.ProfitSplitProcessReturn InvokeDeleteProfitSplit(ICompanyFile companyFile, int profitSplitId, bool ignoreWarnings)
        {
            return DeleteProfitSplit(companyFile, profitSplitId, ignoreWarnings);
        }

        /// <summary>
        /// Deletes by id through a separate `ProfitSplitDeleteContainerService`. The return reuses
        /// `ProfitSplitProcessReturn` with only `ValidationResults` set, so `ProfitSplit` and
        /// `ProfitSplitId` stay at their defaults.
        /// </summary>
        private static ProfitSplitService.ProfitSplitProcessReturn DeleteProfitSplit(ICompanyFile companyFile, int profitSplitId, bool ignoreWarnings)
        {
            VALNEVIK.ARLive.API.IExecutionContext context = ExecutionContextFactory.CreateExecutionContext(companyFile);

            var deleter = new ProfitSplitDeleteContainerService();
            IEnumerable<IValidationResult> validationResults =
                deleter.Delete(context, profitSplitId, ignoreWarnings);

            return new ProfitSplitService.ProfitSplitProcessReturn()
            {
                ValidationResults = validationResults
            };
        }

        public static NotificationContainerResult InvokeSendNotification(ICompanyFile companyFile, INotificationContainer container,
            bool ignoreWarnings)
        {
            return ProcessSendNotification(companyFile, container, ignoreWarnings);
        }

        /// <summary>
        /// Sends a notification through `NotificationContainerService` with the caller's
        /// `ignoreWarnings`. It returns both the validation results and the `WasSent` flag, so a
        /// caller can tell a send that was rejected from one that ran.
        /// </summary>
        private static NotificationContainerResult ProcessSendNotification(ICompanyFile companyFile,
            INotificationContainer container, bool ignoreWarnings)
        {
            var context = ExecutionContextFactory.CreateExecutionContext(companyFile);
            var notificationContainerService = new NotificationContainerService();
            var sendResult = notificationContainerService.ProcessContainer(container, context, ignoreWarnings);

            return new NotificationContainerResult
            {
                ValidationResults = sendResult.ValidationResults,
                WasSent = sendResult.WasSent
            };
        }

        /// <summary>
        /// Loads the sent-email log by processing the given container with warnings ignored and
        /// returns only its `SentEmailLogProjections`. Validation results from the service are
        /// dropped.
        /// </summary>
        public static IList<ISentEmailLogProjection> InvokeGetSentEmailLog(ICompanyFile companyFile, ISentEmailLogContainer container)
        {
            var context = ExecutionContextFactory.CreateExecutionContext(companyFile);
            var service = new SentEmailLogContainerService();
            var emailLogContainer = service.ProcessContainer(container, context, true);

            return emailLogContainer.SentEmailLogProjections;

        }

        /// <summary>
        /// Processes the feature-toggle container with warnings ignored and returns its settings
        /// dictionary.
        /// </summary>
        public static IDictionary<string, object> InvokeGetFeatureSettings(ICompanyFile companyFile, IFeatureToggleContainer container)
        {            
            var context = ExecutionContextFactory.CreateExecutionContext(companyFile);
            var service = new FeatureToggleContainerService();
            var result = service.ProcessContainer(container, context, true);

            // The explicit cast requires `FeatureSettingsDict` to be a `Dictionary<string,
            // object>` at run time; any other implementation throws `InvalidCastException`. A null
            // passes through the cast as null.
            return (Dictionary<string, object>)result.FeatureSettingsDict;
        }

        /// <summary>
        /// Processes the online-invoice container with warnings ignored and returns only
        /// `PrivateUrl` from the result.
        /// </summary>
        public static string InvokeGetOnlineInvoice(ICompanyFile companyFile, IOnlineInvoiceContainer container)
        {
            var context = ExecutionContextFactory.CreateExecutionContext(companyFile);
            var service = new OnlineInvoiceContainerService();
            var onlineInvoiceContainer = service.ProcessContainer(container, context, true);

            return onlineInvoiceContainer.PrivateUrl;
        }

        /// <summary>
        /// Copies `Label`, `MessageContent`, `MessageTitle` and `Url` from the processed container
        /// into a new `PayBillOnlineData`, so the caller gets its own object rather than the
        /// service result.
        /// </summary>
        public static IPayBillOnlineData InvokeGetPayBillOnlineData(ICompanyFile companyFile, IPayBillOnlineDataContainer container)
        {
            var context = ExecutionContextFactory.CreateExecutionContext(companyFile);
            var service = new PayBillOnlineDataContainerService();
            var payBillOnlineDataContainer = service.ProcessContainer(container, context, true);

            return new PayBillOnlineData
            {
                Label = payBillOnlineDataContainer.Label,
                MessageContent = payBillOnlineDataContainer.MessageContent,
                MessageTitle = payBillOnlineDataContainer.MessageTitle,
                Url = payBillOnlineDataContainer.Url
            };
        }

        /// <summary>
        /// Besides the context, the PopeyeEmailService call receives `companyFile.Id` directly, and
        /// the credential result is returned as the service produced it.
        /// </summary>
        public static IFileUploadCredentialResult InvokeGetFileUploadCredential(ICompanyFile companyFile)
        {
            var context = ExecutionContextFactory.CreateExecutionContext(companyFile);
            var service = new PopeyeEmailService();
            IFileUploadCredentialResult fileUploadCredential = service.GetFileUploadCredential(context, companyFile.Id);

            return fileUploadCredential;
        }

        public static RollbackFinancialYearContainerResult InvokeProcessRollbackFinancialYear(ICompanyFile companyFile, IRollbackFinancialYearContainer container, bool ignoreWarnings)
        {
            return ProcessRollbackFinancialYear(companyFile, container, ignoreWarnings);
        }

        /// <summary>
        /// Runs the financial-year rollback through
        /// `RollbackFinancialYearContainerService.ProcessContainer` and returns only validation
        /// results.
        /// </summary>
        private static RollbackFinancialYearContainerResult ProcessRollbackFinancialYear(ICompanyFile companyFile,
            IRollbackFinancialYearContainer container, bool ignoreWarnings)
        {
            var context = ExecutionContextFactory.CreateExecutionContext(companyFile);

            var containerService = new RollbackFinancialYearContainerService(); 
            var rollbackFinancialYearResult = containerService.ProcessContainer(container, context, ignoreWarnings);

            return new RollbackFinancialYearContainerResult
            {
                ValidationResults = rollbackFinancialYearResult.ValidationResults,
            };
        }

        public static RollbackFinancialYearContainerResult InvokeLoadRollbackFinancialYear(ICompanyFile companyFile)
        {
            return LoadRollbackFinancialYear(companyFile);
        }

        /// <summary>
        /// Uses the same rollback service but calls `LoadContainer`, which needs only the context.
        /// It copies `CurrentYear` and `PreviousYear` along with the validation results, so a
        /// caller can show what a rollback would change before calling the process method.
        /// </summary>
        private static RollbackFinancialYearContainerResult LoadRollbackFinancialYear(ICompanyFile companyFile)
        {
            var context = ExecutionContextFactory.CreateExecutionContext(companyFile);
            var containerService = new RollbackFinancialYearContainerService();
            var rollbackFinancialYearResult = containerService.LoadContainer(context);

            return new RollbackFinancialYearContainerResult
            {
                ValidationResults = rollbackFinancialYearResult.ValidationResults,
                CurrentYear = rollbackFinancialYearResult.CurrentYear,
                PreviousYear = rollbackFinancialYearResult.PreviousYear
            };
        }

        public static PayRunContainerService.StartPayRunContainerResult InvokeStartPayRunContainerValidation(ICompanyFile companyFile, IStartPayRunContainer container)
        {
            return ValidateStartPayRunContainer(companyFile, container);
        }

        /// <summary>
        /// Only validates the start-pay-run container through `ValidateContainer`; nothing is
        /// processed. No `ignoreWarnings` is taken, and only validation results come back.
        /// </summary>
        private static PayRunContainerService.StartPayRunContainerResult ValidateStartPayRunContainer(ICompanyFile companyFile,
            IStartPayRunContainer container)
        {
            var context = ExecutionContextFactory.CreateExecutionContext(companyFile);
            ContainerService<IStartPayRunContainer, VALNEVIK.ARLive.API.Container.Services.IStartPayRunContainerResult>
                containerService = new StartPayRunContainerService();
            VALNEVIK.ARLive.API.Container.Services.IStartPayRunContainerResult result = containerService.ValidateContainer(container, context);

            return new PayRunContainerService.StartPayRunContainerResult
            {
                ValidationResults = result.ValidationResults
            };
        }

        public static PayRunValidationService.PayRunValidationContainerReturn InvokePayRunValidationContainerValidation(ICompanyFile companyFile, IPayRunValidationContainer container)
        {
            return ValidatePayRunValidationContainer(companyFile, container);
        }

        /// <summary>
        /// Validation-only path for the pay-run validation container. It mirrors
        /// `ValidateStartPayRunContainer` and returns only validation results.
        /// </summary>
        private static PayRunValidationService.PayRunValidationContainerReturn ValidatePayRunValidationContainer(ICompanyFile companyFile, IPayRunValidationContainer container)
        {
            var context = ExecutionContextFactory.CreateExecutionContext(companyFile);
            ContainerService<IPayRunValidationContainer, VALNEVIK.ARLive.API.Container.Services.IPayRunValidationContainerResult>
                containerService = new PayRunValidationContainerService();
            var result = containerService.ValidateContainer(container, context);

            return new PayRunValidationService.PayRunValidationContainerReturn
            {
                ValidationResults = result.ValidationResults
            };
        }

        public static IEnumerable<IBusinessRuleDescriptor> InvokeGetValidationRules(ICompanyFile companyFile, IValidationRulesContainer container)
        {
            return GetValidationRules(companyFile, container);
        }

        /// <summary>
        /// Asks `ValidationContainerService` for the business rule descriptors that apply to the
        /// given container. The sequence is returned as given, without enumerating or copying it.
        /// </summary>
        private static IEnumerable<IBusinessRuleDescriptor> GetValidationRules(ICompanyFile companyFile, IValidationRulesContainer container)
        {
            var context = ExecutionContextFactory.CreateExecutionContext(companyFile);

            var response = new ValidationContainerService().GetValidationRules(context, container);
            return response;
        }

        public static ValidationService.ValidationContainerReturn InvokeValidationContainerValidation(ICompanyFile companyFile, IValidationContainer container)
        {
            return ValidateValidationContainer(companyFile, container);
        }

        /// <summary>
        /// Runs `ValidateContainer` on a generic validation container through the same service type
        /// that `GetValidationRules` uses, and returns only the validation results.
        /// </summary>
        private static ValidationService.ValidationContainerReturn ValidateValidationContainer(ICompanyFile companyFile, IValidationContainer container)
        {
            var context = ExecutionContextFactory.CreateExecutionContext(companyFile);
            ContainerService<IValidationContainer, VALNEVIK.ARLive.API.Container.Services.IValidationContainerResult>
                containerService = new ValidationContainerService();
            var result = containerService.ValidateContainer(container, context);

            return new ValidationService.ValidationContainerReturn
            {
                ValidationResults = result.ValidationResults
            };
        }

        public static IPayRunStatus InvokeGetPayRunStatus(ICompanyFile companyFile)
        {
            return GetPayRunStatus(companyFile);
        }

        /// <summary>
        /// Reads the current pay-run status through
        /// `InitiatePayRunContainerService.GetPayRunStatus` using only the context.
        /// </summary>
        private static IPayRunStatus GetPayRunStatus(ICompanyFile companyFile)
        {
            var context = ExecutionContextFactory.CreateExecutionContext(companyFile);
            var response = new InitiatePayRunContainerService().GetPayRunStatus(context);

            return response;
        }

        public static PayRunContainerService.StartPayRunContainerResult InvokeStartNewPayRunProcess(
            ICompanyFile companyFile, IStartPayRunContainer container, bool ignoreWarnings)
        {
            return ProcessStartNewPayRun(companyFile, container, ignoreWarnings);
        }

        /// <summary>
        /// Processes the start-pay-run container and copies the validation results and active-run
        /// flag, together with the pay run, its parameters, the reference data container and the
        /// superannuation migration flag. `ProcessEnhancePayrunCalculate` fills the same return
        /// type with the same fields; only the service class differs.
        /// </summary>
        private static PayRunContainerService.StartPayRunContainerResult ProcessStartNewPayRun(
            ICompanyFile companyFile, IStartPayRunContainer container, bool ignoreWarnings)
        {
            var context = ExecutionContextFactory.CreateExecutionContext(companyFile);
            ContainerService<IStartPayRunContainer, VALNEVIK.ARLive.API.Container.Services.IStartPayRunContainerResult>
                containerService = new StartPayRunContainerService();
            var result = containerService.ProcessContainer(container, context, ignoreWarnings);

            return new PayRunContainerService.StartPayRunContainerResult
            {
                ValidationResults = result.ValidationResults,
                HasActivePayRun = result.HasActivePayRun,
                PayRun = result.PayRun,
                PayRunParameters = result.PayRunParameters,
                ReferenceDataContainer = result.ReferenceDataContainer,
                MigratingSuperannuationGuaranteeInPayrun = result.MigratingSuperannuationGuaranteeInPayrun

            };
        }

        public static PayRunContainerService.StartPayRunContainerResult InvokeEnhancePayrunCalculateProcess(
            ICompanyFile companyFile, IStartPayRunContainer container, bool ignoreWarnings)
        {
            return ProcessEnhancePayrunCalculate(companyFile, container, ignoreWarnings);
        }

        /// <summary>
        /// Same input, output and field mapping as `ProcessStartNewPayRun`, but the container is
        /// processed by `EnhancedPayrunCalculateContainerService`. Keep the two mappings in step
        /// when a field is added to `StartPayRunContainerResult`.
        /// </summary>
        private static PayRunContainerService.StartPayRunContainerResult ProcessEnhancePayrunCalculate(
            ICompanyFile companyFile, IStartPayRunContainer container, bool ignoreWarnings)
        {
            var context = ExecutionContextFactory.CreateExecutionContext(companyFile);
            ContainerService<IStartPayRunContainer, VALNEVIK.ARLive.API.Container.Services.IStartPayRunContainerResult>
                containerService = new EnhancedPayrunCalculateContainerService();
            var result = containerService.ProcessContainer(container, context, ignoreWarnings);

            return new PayRunContainerService.StartPayRunContainerResult
            {
                ValidationResults = result.ValidationResults,
                HasActivePayRun = result.HasActivePayRun,
                PayRun = result.PayRun,
                PayRunParameters = result.PayRunParameters,
                ReferenceDataContainer = result.ReferenceDataContainer,
                MigratingSuperannuationGuaranteeInPayrun = result.MigratingSuperannuationGuaranteeInPayrun
            };
        }

        public static VALNEVIK.Huxley.ApplicationServices.Container.PayRunTemplateContainerService.PayRunTemplateContainerResult InvokeCreateEmployeeTemplates(ICompanyFile companyFile, IPayRunTemplateReferenceDataContainer container,
            bool ignoreWarnings)
        {
            return ProcessCreateEmployeeTemplates(companyFile, container, ignoreWarnings);
        }

        /// <summary>
        /// Builds employee payment templates from the reference data container and returns the
        /// templates plus the flag asking for an SG amount check on employees under eighteen.
        /// </summary>
        private static VALNEVIK.Huxley.ApplicationServices.Container.PayRunTemplateContainerService.PayRunTemplateContainerResult ProcessCreateEmployeeTemplates(
            ICompanyFile companyFile, IPayRunTemplateReferenceDataContainer container, bool ignoreWarnings)
        {
            // This is the one place in this class that passes a second argument, `true`, to
            // `CreateExecutionContext`. The other methods use the one-argument overload.
            var context = ExecutionContextFactory.CreateExecutionContext(companyFile, true);
            var result = new VALNEVIK.ARLive.Services.PayRunTemplateContainerService().ProcessContainer(container, context, ignoreWarnings);

            return new VALNEVIK.Huxley.ApplicationServices.Container.PayRunTemplateContainerService.PayRunTemplateContainerResult
            {
                EmployeePaymentTemplates = result.EmployeePaymentTemplates,
                NeedCheckSGAmountForUnderEighteenEmployee = result.NeedCheckSGAmountForUnderEighteenEmployee
            };
        }

        public static IEmployeePaymentTemplate InvokeRecalculateHours(ICompanyFile companyFile, IPayRunTemplateReferenceDataContainer container, IEmployeePaymentTemplate employeePaymentTemplate, IEmployeePaymentTemplateFinancialLine editedLine)
        {
            return ProcessRecalculateHours(container, employeePaymentTemplate, editedLine);
        }

        /// <summary>
        /// Recalculates hours on an employee payment template after a financial line was edited. No
        /// execution context is created; the result depends only on the reference data container,
        /// the template and the edited line. `companyFile` from the public method is not used.
        /// </summary>
        private static IEmployeePaymentTemplate ProcessRecalculateHours(IPayRunTemplateReferenceDataContainer container, IEmployeePaymentTemplate employeePaymentTemplate, IEmployeePaymentTemplateFinancialLine editedLine)
        {
            var payRunTemplateContainerService = new VALNEVIK.ARLive.Services.PayRunTemplateContainerService();
            return payRunTemplateContainerService.RecalculateHours(container, employeePaymentTemplate, editedLine);
        }

        public static IEmployeePaymentTemplate InvokeRecalculateAmount(ICompanyFile companyFile, IPayRunTemplateReferenceDataContainer container, IEmployeePaymentTemplate employeePaymentTemplate, IEmployeePaymentTemplateFinancialLine editedLine)
        {
            return ProcessRecalculateAmount(container,employeePaymentTemplate, editedLine);
        }
        /// <summary>
        /// Amount counterpart of `ProcessRecalculateHours`. It has the same inputs and also creates
        /// no context, but calls `RecalculateAmount`.
        /// </summary>
        private static IEmployeePaymentTemplate ProcessRecalculateAmount(IPayRunTemplateReferenceDataContainer container, IEmployeePaymentTemplate employeePaymentTemplate, IEmployeePaymentTemplateFinancialLine editedLine)
        {
            var payRunTemplateContainerService = new VALNEVIK.ARLive.Services.PayRunTemplateContainerService();
            return payRunTemplateContainerService.RecalculateAmount(container, employeePaymentTemplate, editedLine);
        }

        /// <summary>
        /// The attribute suppresses code-analysis rule CA2000 for this entry point, with the
        /// justification given inline.
        /// </summary>
        [SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope", Justification = "By design.")]
        public static PayRunContainerService.CheckPayrollLoadedResult InvokeCheckPayrollLoadedProcess(ICompanyFile companyFile, IStartPayRunContainer container, bool ignoreWarnings)
        {
            return ProcessCheckPayrollLoaded(companyFile, container, ignoreWarnings);
        }

        /// <summary>
        /// Processes the start-pay-run container through `InitiatePayRunContainerService`, typed to
        /// return `IInitiatePayRunContainerResult`. It copies payroll settings, setup status,
        /// timesheet summaries, pay-run parameters, saved document parameters and the old-stack
        /// activity flag. No validation results are copied into `CheckPayrollLoadedResult`.
        /// </summary>
        private static PayRunContainerService.CheckPayrollLoadedResult ProcessCheckPayrollLoaded(
            ICompanyFile companyFile, IStartPayRunContainer container, bool ignoreWarnings)
        {
            var context = ExecutionContextFactory.CreateExecutionContext(companyFile);
            ContainerService<IStartPayRunContainer, VALNEVIK.ARLive.API.Container.Services.IInitiatePayRunContainerResult>
                containerService = new InitiatePayRunContainerService();
            var result = containerService.ProcessContainer(container, context, ignoreWarnings);

            return new PayRunContainerService.CheckPayrollLoadedResult
            {
                PayrollSettings = result.PayrollSettings,
                PayrollSetupStatus = result.PayrollSetupStatus,
                PayrollTimesheetSummaries = result.PayrollTimesheetSummaries,
                PayRunParameters = result.PayRunParameters,
                SavedPayRunDocumentParameters = result.SavedPayRunDocumentParameters,
                PayRunActiveInOldStack = result.PayRunActiveInOldStack
            };
        }

        public static PayRunContainerService.PayRunDocumentContainerResult InvokeSavePayRunDocument(
            ICompanyFile companyFile, IPayRunContainer container, bool ignoreWarnings)
        {
            return ProcessPayRunDocument(companyFile, container, ignoreWarnings);
        }

        /// <summary>
        /// Saves the pay-run document through `PayRunDocumentContainerService.ProcessContainer`;
        /// nothing from that call is copied into the returned object.
        /// </summary>
        private static PayRunContainerService.PayRunDocumentContainerResult ProcessPayRunDocument(
            ICompanyFile companyFile, IPayRunContainer container, bool ignoreWarnings)
        {
            var context = ExecutionContextFactory.CreateExecutionContext(companyFile);
            var containerService = new PayRunDocumentContainerService();
            containerService.ProcessContainer(container, context, ignoreWarnings);

            return new PayRunContainerService.PayRunDocumentContainerResult
            {
            };
        }

        public static bool InvokeDeletePayRunDocument(ICompanyFile companyFile, bool ignoreWarnings)
        {
            return DeletePayRunDocument(companyFile, ignoreWarnings);
        }

        /// <summary>
        /// Deletes the saved pay-run document. It returns `true` whenever `DeletePayRunDocument`
        /// returns without throwing, so a failure reaches the caller only as an exception.
        /// </summary>
        private static bool DeletePayRunDocument(ICompanyFile companyFile,
            bool ignoreWarnings)
        {
            var context = ExecutionContextFactory.CreateExecutionContext(companyFile);
            var containerService = new PayRunDocumentContainerService();
            containerService.DeletePayRunDocument(context);

            return true;
        }

        public static IPayRunDocument InvokeLoadPayRunDocument(ICompanyFile companyFile, bool ignoreWarnings)
        {
            return LoadPayRunDocument(companyFile, ignoreWarnings);
        }

        /// <summary>
        /// Loads the saved pay-run document through the same `PayRunDocumentContainerService` used
        /// for save and delete. The document is returned as the service gives it.
        /// </summary>
        private static IPayRunDocument LoadPayRunDocument(
            ICompanyFile companyFile, bool ignoreWarnings)
        {
            var context = ExecutionContextFactory.CreateExecutionContext(companyFile);
            var containerService = new PayRunDocumentContainerService();

            return containerService.LoadPayRunDocument(context);
        }

        public static ExecutePayRunContainerResult InvokeExecutePayRunProcess(ICompanyFile companyFile, IExecutePayRunContainer container, bool ignoreWarnings)
        {
            return ProcessExecutePayRunProcess(companyFile, container, ignoreWarnings);
        }

        /// <summary>
        /// Runs the pay run through `ExecutePayRunContainerService` with the caller's
        /// `ignoreWarnings`, and returns the validation results and the pay-run summary.
        /// </summary>
        private static ExecutePayRunContainerResult ProcessExecutePayRunProcess(ICompanyFile companyFile,
            IExecutePayRunContainer container, bool ignoreWarnings)
        {
            var context = ExecutionContextFactory.CreateExecutionContext(companyFile);
            var result = new ExecutePayRunContainerService().ProcessContainer(container, context, ignoreWarnings);

            return new ExecutePayRunContainerResult
            {
                ValidationResults = result.ValidationResults,
                PayRunSummary = result.PayRunSummary
            };
        }

        public static ISingleTouchPayrollDataValidationResult InvokeExecuteSingleTouchPayRunDataValidationProcess(ICompanyFile companyFile, IExecutePayRunContainer container, bool ignoreWarnings)
        {
            return ProcessExecuteSingleTouchPayRunDataValidationProcess(companyFile, container, ignoreWarnings);
        }

        /// <summary>
        /// Validates the pay run's Single Touch Payroll data and copies the business, pay-run and
        /// employee error groups into a new `SingleTouchPayrollDataValidationResult`. The three
        /// groups stay separate, so a caller can tell business-level problems from per-employee
        /// ones.
        /// </summary>
        private static ISingleTouchPayrollDataValidationResult ProcessExecuteSingleTouchPayRunDataValidationProcess(ICompanyFile companyFile,
            IExecutePayRunContainer container, bool ignoreWarnings)
        {
            var context = ExecutionContextFactory.CreateExecutionContext(companyFile);
            var result = new SingleTouchPayrollDataValidationContainerService().ProcessContainer(container, context, ignoreWarnings);

            return new SingleTouchPayrollDataValidationResult
            {
                BusinessErrors = result.BusinessErrors,
                PayrunErrors = result.PayrunErrors,
                EmployeeErrors = result.EmployeeErrors
            };
        }

        public static ISendPayEventContainerResult InvokeSendPayEventProcess(ICompanyFile companyFile, ISendPayEventContainer container, bool ignoreWarnings)
        {
            return ProcessSendPayEventProcess(companyFile, container, ignoreWarnings);
        }

        /// <summary>
        /// Sends the pay event through `SendPayEventContainerService` and wraps only its validation
        /// results in a new `SendPayEventContainerResult` through the constructor.
        /// </summary>
        private static ISendPayEventContainerResult ProcessSendPayEventProcess(ICompanyFile companyFile, ISendPayEventContainer container, bool ignoreWarnings)
        {
            var context = ExecutionContextFactory.CreateExecutionContext(companyFile);
            var result = new SendPayEventContainerService().ProcessContainer(container, context, ignoreWarnings);

            return new SendPayEventContainerResult(result.ValidationResults);
        }

        /// <summary>
        /// Looks up the STP status of one payment event. The caller's `authToken` and
        /// `paymentEventId` go to a new `SendPayEventContainerService` unchanged.
        /// </summary>
        public static IEmployeePaymentStatus InvokeGetStpPayRunStatus(ICompanyFile companyFile, string authToken, int paymentEventId)
        {
            var context = ExecutionContextFactory.CreateExecutionContext(companyFile);

            return new SendPayEventContainerService().GetStpPayRunStatus(context, authToken, paymentEventId);
        }

        /// <summary>
        /// Reads the STP business details with the caller's auth token through a new
        /// `SendPayEventContainerService`.
        /// </summary>
        public static IStpBusinessDetails InvokeGetStpBusinessDetails(ICompanyFile companyFile, string authToken)
        {
            var context = ExecutionContextFactory.CreateExecutionContext(companyFile);

            return new SendPayEventContainerService().GetStpBusinessDetails(context, authToken);
        }

        public static IList<IPayrollTimesheetSummaryProjection> InvokeLoadTimeSheetsInNewStack(ICompanyFile companyFile, IStartPayRunContainer container, bool ignoreWarnings)
        {
            return ProcessLoadTimeSheets(companyFile, container, ignoreWarnings);
        }

        /// <summary>
        /// Loads payroll timesheet summaries through
        /// `InitiatePayRunContainerService.LoadTimesheets`. That call takes the container before
        /// the context, the reverse of most service calls in this class.
        /// </summary>
        private static IList<IPayrollTimesheetSummaryProjection> ProcessLoadTimeSheets(ICompanyFile companyFile,
            IStartPayRunContainer container, bool ignoreWarnings)
        {
            var context = ExecutionContextFactory.CreateExecutionContext(companyFile);
            var result = new InitiatePayRunContainerService().LoadTimesheets(container, context, ignoreWarnings);
            return result;
        }

        public static IEnumerable<IBusinessRuleDescriptor> InvokeGetValidationRulesInNewStack(
            ICompanyFile companyFile, IPayRunValidationRulesContainer container)
        {
            return PayRunParametersValidation(companyFile, container);
        }

        /// <summary>
        /// Returns the business rule descriptors for pay-run parameters from
        /// `PayRunValidationContainerService.GetValidationRules`. It is the pay-run counterpart of
        /// `GetValidationRules` above.
        /// </summary>
        private static IEnumerable<IBusinessRuleDescriptor> PayRunParametersValidation(ICompanyFile companyFile, IPayRunValidationRulesContainer container)
        {
            var context = ExecutionContextFactory.CreateExecutionContext(companyFile);

            var response = new PayRunValidationContainerService().GetValidationRules(context, container);
            return response;
        }

        public static PayEmployeeTemplateContainerService.RecapResult InvokeRecapProcess(ICompanyFile companyFile, IPayEmployeeTemplateContainer container, bool ignoreWarnings)
        {
            return ProcessRecap(companyFile, container, ignoreWarnings);
        }

        /// <summary>
        /// Previews the journals a pay run would post without saving them, and returns them as the
        /// recap's `JournalTransaction`.
        /// </summary>
        private static PayEmployeeTemplateContainerService.RecapResult ProcessRecap(ICompanyFile companyFile, IPayEmployeeTemplateContainer container, bool ignoreWarnings)
        {
            var context = ExecutionContextFactory.CreateExecutionContext(companyFile);
            // The default operation tree is rooted at a new `RootBusinessOperation` and
            // initialised from the context. `PreviewJournals` is given the tree and not the
            // context, so the context reaches the preview only through this tree.
            var defaultTree = new Tree<IBusinessOperation>(new RootBusinessOperation())
                .InitializeDefaultOperationTree(context);
            var result = new ExecutePayRunContainerService().PreviewJournals(container, defaultTree, ignoreWarnings);

            return new PayEmployeeTemplateContainerService.RecapResult
            {
                JournalTransaction = result
            };
        }

        public static IEmployeePaymentTemplate InvokeCalculateHours(ICompanyFile companyFile, IPayRunTemplateReferenceDataContainer container, IEmployeePaymentTemplate employeePaymentTemplate, IEmployeePaymentTemplateHourlyLine editedLine)
        {
            return ProcessCalculateHours(container, employeePaymentTemplate, editedLine);
        }

        /// <summary>
        /// Calculates hours for an edited hourly line. It creates no execution context and works
        /// only from the reference data container, the template and the edited line.
        /// </summary>
        private static IEmployeePaymentTemplate ProcessCalculateHours(IPayRunTemplateReferenceDataContainer container, IEmployeePaymentTemplate employeePaymentTemplate, IEmployeePaymentTemplateHourlyLine editedLine)
        {
            var payRunTemplateContainerService = new VALNEVIK.ARLive.Services.PayRunTemplateContainerService();
            return payRunTemplateContainerService.CalculateHours(container, employeePaymentTemplate, editedLine);
        }

        public static IEmployeePaymentTemplate InvokeCalculateAmount(ICompanyFile companyFile, IPayRunTemplateReferenceDataContainer container, IEmployeePaymentTemplate employeePaymentTemplate, IEmployeePaymentTemplateFinancialLine editedLine)
        {
            return ProcessCalculateAmount(container, employeePaymentTemplate, editedLine);
        }

        /// <summary>
        /// Calculates the amount for an edited financial line through
        /// `PayRunTemplateContainerService.CalculateAmount`. Like `ProcessCalculateHours`, it needs
        /// no execution context.
        /// </summary>
        private static IEmployeePaymentTemplate ProcessCalculateAmount(IPayRunTemplateReferenceDataContainer container, IEmployeePaymentTemplate employeePaymentTemplate, IEmployeePaymentTemplateFinancialLine editedLine)
        {
            var payRunTemplateContainerService = new VALNEVIK.ARLive.Services.PayRunTemplateContainerService();
            return payRunTemplateContainerService.CalculateAmount(container, employeePaymentTemplate, editedLine);
        }

        public static bool InvokeAddPayrollCategories(ICompanyFile companyFile, int employeeId,
            int[] payrollCategories, bool ignoreWarnings)
        {
            return AddPayrollCategories(companyFile, employeeId, payrollCategories, ignoreWarnings);
        }

        /// <summary>
        /// Adds the given payroll category ids to one employee through
        /// `ExecutePayRunContainerService`, despite the variable name `result`. It returns `true`
        /// once the call returns without throwing, and `ignoreWarnings` is not passed on.
        /// </summary>
        private static bool AddPayrollCategories(ICompanyFile companyFile,
            int employeeId, int[] payrollCategories, bool ignoreWarnings)
        {
            var context = ExecutionContextFactory.CreateExecutionContext(companyFile);                     
            var result = new ExecutePayRunContainerService();
            result.AddPayrollCategories(context, employeeId, payrollCategories);

            return true;
        }

        public static PaySuperannuationContainerResult InvokeLoadSuperSummaryForId(ICompanyFile companyFile, int superEventId)
        {
            return LoadSuperSummaryForId(companyFile, superEventId);
        }

        /// <summary>
        /// Loads the superannuation summary for one super event id and copies the event, the
        /// summary list, the next event id and the batch payment. `BatchPayment` is cast to
        /// `ISuperBatchPayment`. A non-null value that does not implement it throws
        /// `InvalidCastException`, and null passes through as null.
        /// </summary>
        private static PaySuperannuationContainerResult LoadSuperSummaryForId(ICompanyFile companyFile, int superEventId)
        {
            var context = ExecutionContextFactory.CreateExecutionContext(companyFile);
            var result = new PaySuperannuationContainerService().LoadSuperSummaryForId(context, superEventId);

            return new PaySuperannuationContainerResult
            {
                PaySuperannuationEvent = result.PaySuperannuationEvent,
                PaySuperannuationSummaryList = result.PaySuperannuationSummaryList,
                NextEventId = result.NextEventId,
                BatchPayment = (ISuperBatchPayment)result.BatchPayment
            };
        }

        public static PaySuperannuationContainerResult InvokeLoadSuperSummary(ICompanyFile companyFile)
        {
            return LoadSuperSummary(companyFile);
        }

        /// <summary>
        /// Loads the current superannuation summary through
        /// `PaySuperannuationContainerService.LoadSuperSummary`. Unlike the by-id load, the service
        /// result object is returned directly, without being copied.
        /// </summary>
        private static PaySuperannuationContainerResult LoadSuperSummary(ICompanyFile companyFile)
        {
            var context = ExecutionContextFactory.CreateExecutionContext(companyFile);
            var result = new PaySuperannuationContainerService().LoadSuperSummary(context);

            return result;
        }

        public static PaySuperannuationContainerResult InvokeSaveSuperannuationEvent(ICompanyFile companyFile,
            IPaySuperannuationContainer container, bool ignoreWarnings)
        {
            return ProcessSuperEvent(companyFile, container, ignoreWarnings);
        }

        /// <summary>
        /// Saves a superannuation payment event and returns the event, the summary list, the next
        /// event id, the batch payment and the validation results. `BatchPayment` is copied here
        /// without the cast used in `LoadSuperSummaryForId`.
        /// </summary>
        private static PaySuperannuationContainerResult ProcessSuperEvent(ICompanyFile companyFile,
            IPaySuperannuationContainer container, bool ignoreWarnings)
        {
            var context = ExecutionContextFactory.CreateExecutionContext(companyFile);
            ContainerService<IPaySuperannuationContainer, VALNEVIK.ARLive.API.Container.Services.IPaySuperannuationContainerResult>
                containerService = new PaySuperannuationContainerService();
            VALNEVIK.ARLive.API.Container.Services.IPaySuperannuationContainerResult result = containerService.ProcessContainer(container, context, ignoreWarnings);

            return new PaySuperannuationContainerResult
            {
                PaySuperannuationEvent = result.PaySuperannuationEvent,
                PaySuperannuationSummaryList = result.PaySuperannuationSummaryList,
                NextEventId = result.NextEventId,
                BatchPayment = result.BatchPayment,
                ValidationResults = result.ValidationResults
            };
        }

        public static PaySuperannuationContainerResult InvokeSaveEmployeeRegistration(ICompanyFile companyFile,
            IPaySuperannuationContainer container, bool ignoreWarnings)
        {
            return ProcessEmployeeRegistrationWithLiveSuper(companyFile, container, ignoreWarnings);
        }

        /// <summary>
        /// Registers employees with the super service. Only `PaySuperannuationEvent` and
        /// `AuthenticationToken` are copied from the incoming container into a new
        /// `IRegisterEmployeesWithLiveSuperContainer`, so any other data on the caller's container
        /// does not reach `RegisterEmployeesWithLiveSuperService`. Only validation results are
        /// returned.
        /// </summary>
        private static PaySuperannuationContainerResult ProcessEmployeeRegistrationWithLiveSuper(ICompanyFile companyFile,
            IPaySuperannuationContainer container, bool ignoreWarnings)
        {
            var context = ExecutionContextFactory.CreateExecutionContext(companyFile);
            ContainerService<IRegisterEmployeesWithLiveSuperContainer, VALNEVIK.ARLive.API.Container.Services.IRegisterEmployeesWithLiveSuperContainerResult>
                containerService = new RegisterEmployeesWithLiveSuperService();
            var registerEmployeesWithLiveSuperContainer = ARLiveDynamicType<IRegisterEmployeesWithLiveSuperContainer>.NewInstance();
            registerEmployeesWithLiveSuperContainer.PaySuperannuationEvent = container.PaySuperannuationEvent;
            registerEmployeesWithLiveSuperContainer.AuthenticationToken = container.AuthenticationToken;
            var result = containerService.ProcessContainer(registerEmployeesWithLiveSuperContainer, context,
                ignoreWarnings);

            return new PaySuperannuationContainerResult
            {
                ValidationResults = result.ValidationResults
            };
        }

        /// <summary>
        /// Syncs one employee card's super registration using the given auth token. The
        /// `EmployeePaySuperSyncResult` comes straight from `EmployeePaySuperSyncService.Sync`.
        /// </summary>
        public static EmployeePaySuperSyncResult InvokeSyncEmployeeRegistration(ICompanyFile companyFile, int cardId, string authenticationToken)
        {
            var context = ExecutionContextFactory.CreateExecutionContext(companyFile);
            var result = new EmployeePaySuperSyncService().Sync(context, cardId, authenticationToken);

            return result;
        }

        public static IJournalTransaction InvokeRecapForPaySuper(ICompanyFile companyFile, IPaySuperannuationContainer container)
        {
            return RecapForPaySuper(companyFile, container);
        }

        /// <summary>
        /// Previews the journal transaction for a super payment without saving it. Unlike the
        /// pay-run recap, the context is passed to `PreviewJournals` directly.
        /// </summary>
        private static IJournalTransaction RecapForPaySuper(ICompanyFile companyFile, IPaySuperannuationContainer container)
        {
            var context = ExecutionContextFactory.CreateExecutionContext(companyFile);
            var result = new PaySuperannuationContainerService().PreviewJournals(container, context);

            return result;
        }

        public static ISuperBatchPayment InvokeAuthorisePayment(ICompanyFile companyFile, ISuperBatchPayment batchPayment)
        {
            return AuthorisePayment(companyFile, batchPayment);
        }

        /// <summary>
        /// Wraps the batch payment in a new `IAuthorisePaymentContainer` and returns the
        /// `BatchPayment` from the service result. That object may differ from the one passed in,
        /// so callers should use the returned value.
        /// </summary>
        private static ISuperBatchPayment AuthorisePayment(ICompanyFile companyFile, ISuperBatchPayment batchPayment)
        {       
            var context = ExecutionContextFactory.CreateExecutionContext(companyFile);
                        
            var container = ARLiveDynamicType<IAuthorisePaymentContainer>.NewInstance();
            container.BatchPayment = batchPayment;
            
            // This is the only call in this class that passes `false` for `ignoreWarnings`, so
            // warnings are not ignored when a payment is authorised.
            return new AuthorisePaymentContainerService().ProcessContainer(container, context, false).BatchPayment;
        }

        public static ManagePaymentsContainerResult InvokeLoadManagePayments(ICompanyFile companyFile)
        {
            return LoadManagePayments(companyFile);
        }

        /// <summary>
        /// Loads the manage-payments view through
        /// `ManagePaymentsContainerService.LoadManagePayments`, and the service's result is
        /// returned without a copy.
        /// </summary>
        private static ManagePaymentsContainerResult LoadManagePayments(ICompanyFile companyFile)
        {
            var context = ExecutionContextFactory.CreateExecutionContext(companyFile);
            var result = new ManagePaymentsContainerService().LoadManagePayments(context);
            return result;
        }

        public static IList<IBatchPaymentStatusProjection> InvokeGetBatchPaymentStatus(ICompanyFile companyFile, IManagePaymentsContainer container)
        {
            return GetBatchPaymentStatus(companyFile, container);
        }

        /// <summary>
        /// Processes the manage-payments container with warnings ignored and returns only
        /// `RefreshedBatchPaymentStatus`. Validation results are not passed back.
        /// </summary>
        private static IList<IBatchPaymentStatusProjection> GetBatchPaymentStatus(ICompanyFile companyFile, IManagePaymentsContainer container)
        {
            var context = ExecutionContextFactory.CreateExecutionContext(companyFile);
            var result = new ManagePaymentsContainerService().ProcessContainer(container, context, true).RefreshedBatchPaymentStatus;

            return result;
        }

        public static PurchaseEventService.PurchaseEventProcessReturn InvokePurchaseEventProcess(ICompanyFile companyFile, IPurchaseBillContainer container, bool ignoreWarnings)
        {
            return ProcessPurchaseEvent(companyFile, container, ignoreWarnings);
        }

        /// <summary>
        /// Processes a purchase bill and returns the saved purchase, card and event ids, the
        /// lifecycle UID, the validation results and the saved uid.
        /// </summary>
        private static PurchaseEventService.PurchaseEventProcessReturn ProcessPurchaseEvent(ICompanyFile companyFile, IPurchaseBillContainer container, bool ignoreWarnings)
        {
            var context = ExecutionContextFactory.CreateExecutionContext(companyFile);

            ContainerService<IPurchaseBillContainer, IPurchaseBillEventContainerResult> containerService = new PurchaseBillContainerService();
            IPurchaseBillEventContainerResult result = containerService.ProcessContainer(container, context, ignoreWarnings);

            // `SavedUid.GetValueOrDefault()` turns a missing value into the default of its
            // underlying type, so the return never carries null for `SavedUid` even when nothing
            // was saved.
            return new PurchaseEventService.PurchaseEventProcessReturn
            {
                SavedPurchaseId = result.SavedPurchaseId,
                SavedCardId = result.SavedCardId,
                SavedEventId = result.SavedEventId,
                SavedLifecycleUid = result.SavedLifecycleUid,
                ValidationResults = result.ValidationResults,
                SavedUid = result.SavedUid.GetValueOrDefault(),
            };
        }

        public static ILinkedDocument InvokeGetLinkedDocumentByEventLifecycleUid(ICompanyFile companyFile, Guid lifecycleUid)
        {
            return GetLinkedDocumentByEventLifecycleUid(companyFile, lifecycleUid);
        }

        /// <summary>
        /// Finds the linked document attached to a business event by its lifecycle UID through
        /// `LinkedDocumentQueryService`. The query service is created before the context; neither
        /// depends on the other.
        /// </summary>
        private static ILinkedDocument GetLinkedDocumentByEventLifecycleUid(ICompanyFile companyFile, Guid eventLifecycleUid)
        {
            var queryService = new LinkedDocumentQueryService();
            var context = ExecutionContextFactory.CreateExecutionContext(companyFile);

            return queryService.GetLinkedDocumentByEventLifecycleUid(context, eventLifecycleUid);
        }

        public static IList<IDocument> InvokeGetDocumentMetadata(ICompanyFile companyFile, IEnumerable<string> documentIds)
        {
            return GetDocumentMetadata(companyFile, documentIds);
        }

        /// <summary>
        /// Fetches metadata for the given document ids through `MetadataQueryService` and returns
        /// only the `Documents` list of the response.
        /// </summary>
        private static IList<IDocument> GetDocumentMetadata(ICompanyFile companyFile,
            IEnumerable<string> documentIds)
        {
            var queryService = new MetadataQueryService();
            var context = ExecutionContextFactory.CreateExecutionContext(companyFile);

            return queryService.GetDocumentMetadata(context, documentIds).Documents;
        }

        public static IEnumerable<ISuperannuationProduct> InvokeGetSuperannuationProductList(ICompanyFile companyFile)
        {
            return GetSuperannuationProductList(companyFile);
        }

        /// <summary>
        /// Reads the superannuation product list from the super service. The service is built from
        /// the application's `LiveSuperApiUrl` setting and the application version; no execution
        /// context is involved.
        /// </summary>
        private static IEnumerable<ISuperannuationProduct> GetSuperannuationProductList(ICompanyFile companyFile)
        {
            IMSuperService service = new MSuperService(
                companyFile.Application.ConfigurationSettings.LiveSuperApiUrl,
                companyFile.Application.Version);

            return service.GetSuperannuationProductList().SuperannuationProductList;
        }

        public static IEnumerable<IElectronicServiceAddress> InvokeGetElectronicServiceAddressList(ICompanyFile companyFile)
        {
            return GetElectronicServiceAddressList(companyFile);
        }

        /// <summary>
        /// Same `MSuperService` construction as `GetSuperannuationProductList`, but returns the
        /// electronic service address list.
        /// </summary>
        private static IEnumerable<IElectronicServiceAddress> GetElectronicServiceAddressList(ICompanyFile companyFile)
        {
            IMSuperService service = new MSuperService(
                companyFile.Application.ConfigurationSettings.LiveSuperApiUrl,
                companyFile.Application.Version);

            return service.GetElectronicServiceAddresses().ElectronicServiceAddressList;
        }

        public static SuperFundDetailProcessReturn InvokeSuperannuationFundProcess(ICompanyFile companyFile, ISuperannuationFundContainer container, bool ignoreWarnings)
        {
            return ProcessSuperFund(companyFile, container, ignoreWarnings);
        }

        /// <summary>
        /// Saves superannuation fund details through `SuperannuationFundContainerService` and
        /// returns only validation results.
        /// </summary>
        private static SuperFundDetailProcessReturn ProcessSuperFund(ICompanyFile companyFile, ISuperannuationFundContainer container, bool ignoreWarnings)
        {
            var context = ExecutionContextFactory.CreateExecutionContext(companyFile);

            ContainerService<ISuperannuationFundContainer, ISuperannuationFundContainerResult> 
                containerService = new SuperannuationFundContainerService();
            ISuperannuationFundContainerResult result = containerService.ProcessContainer(container, context, ignoreWarnings);

            return new SuperFundDetailProcessReturn
            {
                ValidationResults = result.ValidationResults
            };
        }

        public static ILiveServiceRegisterStatus InvokeCheckAndUpdateLiveSuperRegistrationStatus(ICompanyFile companyFile)
        {
            return CheckAndUpdateLiveSuperServiceRegistration(companyFile);
        }

        /// <summary>
        /// Processes a fresh `ILiveServicesRegistrationContainer` with warnings ignored and returns
        /// `LiveServiceRegisterStatus`. `ServiceName` is left as `NewInstance` produced it, which
        /// is what separates this call from the availability check below.
        /// </summary>
        private static ILiveServiceRegisterStatus CheckAndUpdateLiveSuperServiceRegistration(ICompanyFile companyFile)
        {
            var service = new LiveServicesRegistrationContainerService();
            var context = ExecutionContextFactory.CreateExecutionContext(companyFile);
            var container = ARLiveDynamicType<ILiveServicesRegistrationContainer>.NewInstance();

            var result = service.ProcessContainer(container, context, true);

            return result.LiveServiceRegisterStatus;
        }

        public static ISuperServiceAvailabilityStatus InvokeCheckAndUpdateSuperServiceAvailabilityStatus(ICompanyFile companyFile)
        {
            return CheckAndUpdateSuperServiceAvailabilityStatus(companyFile);
        }

        /// <summary>
        /// Uses the same service and container type as the registration check, but sets
        /// `ServiceName` to `LiveService` before processing. It then reads
        /// `SuperServiceAvailabilityStatus` from the result instead of the registration status.
        /// </summary>
        private static ISuperServiceAvailabilityStatus CheckAndUpdateSuperServiceAvailabilityStatus(ICompanyFile companyFile)
        {
            var service = new LiveServicesRegistrationContainerService();
            var context = ExecutionContextFactory.CreateExecutionContext(companyFile);
            var container = ARLiveDynamicType<ILiveServicesRegistrationContainer>.NewInstance();
            container.ServiceName = VALNEVIK.Huxley.API.Enums.ServiceRegistrationForService.LiveService;

            var result = service.ProcessContainer(container, context, true);

            return result.SuperServiceAvailabilityStatus;
            
        }


        public static void InvokeGetSuperServiceBatchValidationError(ICompanyFile companyFile,
            IGetBatchValidationContainer container)
        {
            GetSuperServiceBatchValidationError(companyFile, container);
        }

        /// <summary>
        /// Hands the container and context to
        /// `PaySuperannuationContainerService.GetSuperServiceBatchValidationError` and returns
        /// nothing. The caller gets back only the container object it passed in, or an exception.
        /// </summary>
        private static void GetSuperServiceBatchValidationError(ICompanyFile companyFile, IGetBatchValidationContainer container)
        {
            var context = ExecutionContextFactory.CreateExecutionContext(companyFile);
            var service = new PaySuperannuationContainerService();
            service.GetSuperServiceBatchValidationError(container, context);
        }

        public static GeneralAccountingService.GeneralAccoutingEventProcessReturn InvokeGeneralAccountingProcess(ICompanyFile companyFile, IRecordJournalContainer container, bool ignoreWarnings)
        {
            return ProcessGeneralAccounting(companyFile, container, ignoreWarnings);
        }

        /// <summary>
        /// Records a journal and returns all saved record journal ids plus the first of them as
        /// `UpdatedRecordJournalId`. Example: ids 41 and 42 give the list [41, 42] and the single
        /// id 41. An empty sequence gives an empty list and the element type's default.
        /// </summary>
        private static GeneralAccountingService.GeneralAccoutingEventProcessReturn ProcessGeneralAccounting(ICompanyFile companyFile, IRecordJournalContainer container, bool ignoreWarnings)
        {
            var context = ExecutionContextFactory.CreateExecutionContext(companyFile);

            ContainerService<IRecordJournalContainer, IRecordJournalContainerResult> containerService = new RecordJournalContainerService();
            IRecordJournalContainerResult result = containerService.ProcessContainer(container, context, ignoreWarnings);

            // `RecordJournalIds` is enumerated twice, once by `ToList` and once by
            // `FirstOrDefault`, so both values depend on the sequence giving the same items each
            // time.
            return new GeneralAccountingService.GeneralAccoutingEventProcessReturn
            {
                UpdatedRecordJournalIds = result.RecordJournalIds.ToList(),
                UpdatedRecordJournalId = result.RecordJournalIds.FirstOrDefault(),
                ValidationResults = result.ValidationResults
            };
        }

        public static global::Huxley.Services.System.StartNewFinancialYearService.StartNewFinancialYearContainerReturn InvokeStartNewFinancialYearProcess(ICompanyFile companyFile, IStartNewFinancialYearContainer container, bool ignoreWarnings)
        {
            return ProcessStartNewFinancialYear(companyFile, container, ignoreWarnings);
        }

        /// <summary>
        /// Starts a new financial year through `StartNewFinancialYearContainerService` and returns
        /// only validation results. The return type is named with `global::` to select the
        /// `Huxley.Services.System` namespace outside the `VALNEVIK` tree.
        /// </summary>
        private static global::Huxley.Services.System.StartNewFinancialYearService.StartNewFinancialYearContainerReturn ProcessStartNewFinancialYear(ICompanyFile companyFile, IStartNewFinancialYearContainer container, bool ignoreWarnings)
        {
            VALNEVIK.ARLive.API.IExecutionContext context = ExecutionContextFactory.CreateExecutionContext(companyFile);

            ContainerService<IStartNewFinancialYearContainer, IStartNewFinancialYearContainerResult>
                containerService = new StartNewFinancialYearContainerService();
            IStartNewFinancialYearContainerResult result = containerService.ProcessContainer(container, context, ignoreWarnings);

            return new global::Huxley.Services.System.StartNewFinancialYearService.StartNewFinancialYearContainerReturn
            {
                ValidationResults = result.ValidationResults
            };
        }

        public static CompanyDefaultFormProcessReturn InvokeCompanyDefaultFormProcess(ICompanyFile companyFile, ICompanyDefaultFormContainer container, bool ignoreWarnings)
        {
            return ProcessCompanyDefaultForm(companyFile, container, ignoreWarnings);
        }

        /// <summary>
        /// Saves company default form settings from the container and returns only validation
        /// results.
        /// </summary>
        private static CompanyDefaultFormProcessReturn ProcessCompanyDefaultForm(ICompanyFile companyFile, ICompanyDefaultFormContainer container, bool ignoreWarnings)
        {
            var context = ExecutionContextFactory.CreateExecutionContext(companyFile);

            ContainerService<ICompanyDefaultFormContainer, ICompanyDefaultFormContainerResult>
                containerService = new CompanyDefaultFormContainerService();
            ICompanyDefaultFormContainerResult result = containerService.ProcessContainer(container, context, ignoreWarnings);

            return new CompanyDefaultFormProcessReturn
            {
                ValidationResults = result.ValidationResults
            };
        }

        public static string InvokeGetCompanyDefaultFormByFormType(ICompanyFile companyFile, VALNEVIK.Huxley.API.Enums.CompanyDefaultFormType formType)
        {
            return GetCompanyDefaultFormByFormType(companyFile, formType);
        }

        /// <summary>
        /// Reads the default form name for one form type through
        /// `CompanyDefaultFormContainerService`. The string is returned as the service gives it.
        /// </summary>
        private static string GetCompanyDefaultFormByFormType(ICompanyFile companyFile,
            VALNEVIK.Huxley.API.Enums.CompanyDefaultFormType formType)
        {
            var context = ExecutionContextFactory.CreateExecutionContext(companyFile);

            return new CompanyDefaultFormContainerService().GetCompanyDefaultFormByFormType(context, formType);
        }

        public static CompanyDefaultFormProcessReturn InvokeSetCompanyDefaultFormByFormType(ICompanyFile companyFile, 
            VALNEVIK.Huxley.API.Enums.CompanyDefaultFormType formType, string formName)
        {
            return SetCompanyDefaultFormByFormType(companyFile, formType, formName);
        }

        /// <summary>
        /// Sets the default form for one form type to `formName` without a container, then wraps
        /// the service's validation results in a `CompanyDefaultFormProcessReturn`.
        /// </summary>
        private static CompanyDefaultFormProcessReturn SetCompanyDefaultFormByFormType(ICompanyFile companyFile,
            VALNEVIK.Huxley.API.Enums.CompanyDefaultFormType formType, string formName)
        {
            var context = ExecutionContextFactory.CreateExecutionContext(companyFile);

            var result = new CompanyDefaultFormContainerService().SetCompanyDefaultFormByFormType(context, formType, formName);

            return new CompanyDefaultFormProcessReturn
            {
                ValidationResults = result.ValidationResults
            };
        }

        public static ICompanySendEmailProfile InvokeGetCompanyDefaultSendEmailProfile(ICompanyFile companyFile)
        {
            return GetCompanyDefaultSendEmailProfile(companyFile);
        }

        /// <summary>
        /// Returns the company's default send-email profile from
        /// `CompanySendEmailProfileContainerService` as the service gives it.
        /// </summary>
        private static ICompanySendEmailProfile GetCompanyDefaultSendEmailProfile(ICompanyFile companyFile)
        {
            var context = ExecutionContextFactory.CreateExecutionContext(companyFile);

            var result = new CompanySendEmailProfileContainerService().GetCompanyDefaultSendEmailProfile(context);

            return result;
        }

        public static CompanySendEmailProfileGetReturn InvokeGetCompanySendEmailProfileByDefaultEmailSenderId(ICompanyFile companyFile, int defaultEmailSenderId)
        {
            return GetCompanySendEmailProfileByDefaultEmailSenderId(companyFile, defaultEmailSenderId);
        }

        /// <summary>
        /// Looks up a send-email profile by default email sender id and fills only the single
        /// `CompanySendEmailProfile` field of the return.
        /// </summary>
        private static CompanySendEmailProfileGetReturn GetCompanySendEmailProfileByDefaultEmailSenderId(ICompanyFile companyFile, int defaultEmailSenderId)
        {
            var context = ExecutionContextFactory.CreateExecutionContext(companyFile);

            var result = new CompanySendEmailProfileContainerService().GetCompanySendEmailProfileByDefaultEmailSenderId(context, defaultEmailSenderId);

            return new CompanySendEmailProfileGetReturn
            {
                CompanySendEmailProfile = result.CompanySendEmailProfile
            };
        }

        public static CompanySendEmailProfileProcessReturn InvokeCompanySendEmailProfileProcess(ICompanyFile companyFile, ICompanySendEmailProfileContainer container, bool ignoreWarnings)
        {
            return ProcessCompanySendEmailProfile(companyFile, container, ignoreWarnings);
        }

        /// <summary>
        /// Saves a send-email profile through
        /// `CompanySendEmailProfileContainerService.ProcessContainer` and returns only validation
        /// results.
        /// </summary>
        private static CompanySendEmailProfileProcessReturn ProcessCompanySendEmailProfile(ICompanyFile companyFile, ICompanySendEmailProfileContainer container, bool ignoreWarnings)
        {
            var context = ExecutionContextFactory.CreateExecutionContext(companyFile);

            ContainerService<ICompanySendEmailProfileContainer, VALNEVIK.ARLive.API.Container.Services.ICompanySendEmailProfileContainerResult>
                containerService = new CompanySendEmailProfileContainerService();
            var result = containerService.ProcessContainer(container, context, ignoreWarnings);

            return new CompanySendEmailProfileProcessReturn
            {
                ValidationResults = result.ValidationResults
            };
        }

        public static CompanySendEmailProfileGetReturn InvokeGetCompanySendEmailProfiles(ICompanyFile companyFile)
        {
            return GetCompanySendEmailProfiles(companyFile);
        }

        /// <summary>
        /// Loads every send-email profile and fills only the `CompanySendEmailProfiles` collection
        /// of the same return type used for the single-profile lookup.
        /// </summary>
        private static CompanySendEmailProfileGetReturn GetCompanySendEmailProfiles(ICompanyFile companyFile)
        {
            var context = ExecutionContextFactory.CreateExecutionContext(companyFile);

            var result = new CompanySendEmailProfileContainerService().GetCompanySendEmailProfiles(context);

            return new CompanySendEmailProfileGetReturn
            {
                CompanySendEmailProfiles = result.CompanySendEmailProfiles
            };
        }

        public static PreferencesProcessReturn InvokeProcessPreferences(ICompanyFile companyFile, IPreferencesContainer container, bool ignoreWarnings)
        {
            return ProcessPreferences(companyFile, container, ignoreWarnings);
        }

        /// <summary>
        /// Saves preferences through `PreferencesContainerService` with the caller's
        /// `ignoreWarnings` and returns only validation results.
        /// </summary>
        private static PreferencesProcessReturn ProcessPreferences(ICompanyFile companyFile, IPreferencesContainer container, bool ignoreWarnings)
        {
            var context = ExecutionContextFactory.CreateExecutionContext(companyFile);

            ContainerService<IPreferencesContainer, VALNEVIK.ARLive.API.Container.Services.IPreferencesContainerResult>
                containerService = new PreferencesContainerService();
            var result = containerService.ProcessContainer(container, context, ignoreWarnings);

            return new PreferencesProcessReturn
            {
                ValidationResults = result.ValidationResults
            };
        }

        /// <summary>
        /// Runs the Single Touch Payroll readiness check through
        /// `SingleTouchPayrollReadinessCheckContainerService` directly in the public method and
        /// returns only validation results.
        /// </summary>
        public static SingleTouchPayrollProcessReturn InvokeProcessSingleTouchPayrollReadinessCheck(ICompanyFile companyFile, ISingleTouchPayrollContainer container, bool ignoreWarnings)
        {
            var context = ExecutionContextFactory.CreateExecutionContext(companyFile);

            ContainerService<ISingleTouchPayrollContainer, VALNEVIK.ARLive.API.Container.Services.ISingleTouchPayrollReadinessCheckContainerResult>
                containerService = new SingleTouchPayrollReadinessCheckContainerService();
            var result = containerService.ProcessContainer(container, context, ignoreWarnings);

            return new SingleTouchPayrollProcessReturn
            {
                ValidationResults = result.ValidationResults
            };
        }

        public static VALNEVIK.Huxley.ApplicationServices.Container.AccountContainerService.AccountContainerResult InvokeAccountProcess(ICompanyFile companyFile, IAccountContainer container, bool ignoreWarnings)
        {
            return ProcessAccount(companyFile, container, ignoreWarnings);
        }

        /// <summary>
        /// Saves an account through the ARLive `AccountContainerService`, but returns the Huxley
        /// `AccountContainerResult` type. The two same-named classes are told apart by their full
        /// namespaces. Only validation results are copied.
        /// </summary>
        private static VALNEVIK.Huxley.ApplicationServices.Container.AccountContainerService.AccountContainerResult ProcessAccount(ICompanyFile companyFile, IAccountContainer container, bool ignoreWarnings)
        {
            
            var context = ExecutionContextFactory.CreateExecutionContext(companyFile);

            ContainerService<IAccountContainer, IAccountContainerResult>
               containerService = new VALNEVIK.ARLive.Services.AccountContainerService();

            var result = containerService.ProcessContainer(container, context, ignoreWarnings);

            return new VALNEVIK.Huxley.ApplicationServices.Container.AccountContainerService.AccountContainerResult
            {
                ValidationResults = result.ValidationResults
            };
        }

        public static IEnumerable<IValidationResult> InvokeBulkDeleteAccount(ICompanyFile companyFile, int[] accountIds, bool ignoreWarnings, bool ignoreHeaderAccountDeleteRegisterValuesRule)
        {
            
            return BulkDeleteAccount(companyFile, accountIds, ignoreWarnings, ignoreHeaderAccountDeleteRegisterValuesRule);
        }

        /// <summary>
        /// Deletes several accounts in one call through `AccountDeleteContainerService.BulkDelete`.
        /// The extra flag that ignores the header-account register-values rule is passed straight
        /// through, and the service's validation results are returned as given.
        /// </summary>
        private static IEnumerable<IValidationResult> BulkDeleteAccount(ICompanyFile companyFile, int[] accountIds, bool ignoreWarnings, bool ignoreHeaderAccountDeleteRegisterValuesRule)
        {
            var context = ExecutionContextFactory.CreateExecutionContext(companyFile);

            var deleter = new AccountDeleteContainerService();
            IEnumerable<IValidationResult> validationResults =
                deleter.BulkDelete(context, accountIds, ignoreWarnings, ignoreHeaderAccountDeleteRegisterValuesRule);

            return validationResults;
        }

        public static GeneralAccountingService.GeneralAccoutingEventProcessReturn InvokeDeleteGeneralAccountingProcess(ICompanyFile companyFile, int eventId, bool ignoreWarnings)
        {
            return ProcessDeleteGeneralAccounting(companyFile, eventId, ignoreWarnings);
        }

        /// <summary>
        /// Deletes one record journal event by id and returns the validation results in a
        /// `GeneralAccoutingEventProcessReturn`. The id fields stay unset.
        /// </summary>
        private static GeneralAccountingService.GeneralAccoutingEventProcessReturn ProcessDeleteGeneralAccounting(ICompanyFile companyFile, int eventId, bool ignoreWarnings)
        {
            var context = ExecutionContextFactory.CreateExecutionContext(companyFile);

            var deleter = new RecordJournalDeleteContainerService();
            IEnumerable<IValidationResult> validationResults = deleter.Delete(context, eventId, ignoreWarnings);

            return new GeneralAccountingService.GeneralAccoutingEventProcessReturn
            {
                ValidationResults = validationResults
            };
        }

        public static GeneralAccountingService.GeneralAccoutingEventProcessReturn InvokeBulkDeleteGeneralAccountingProcess(ICompanyFile companyFile, int[] eventIds, bool ignoreWarnings)
        {
            return ProcessBulkDeleteGeneralAccounting(companyFile, eventIds, ignoreWarnings);
        }

        /// <summary>
        /// Bulk version of `ProcessDeleteGeneralAccounting`: it passes the id array to
        /// `RecordJournalDeleteContainerService.BulkDelete` and returns only validation results.
        /// </summary>
        private static GeneralAccountingService.GeneralAccoutingEventProcessReturn ProcessBulkDeleteGeneralAccounting(ICompanyFile companyFile, int[] eventIds, bool ignoreWarnings)
        {
            var context = ExecutionContextFactory.CreateExecutionContext(companyFile);

            var deleter = new RecordJournalDeleteContainerService();
            IEnumerable<IValidationResult> validationResults = deleter.BulkDelete(context, eventIds, ignoreWarnings);

            return new GeneralAccountingService.GeneralAccoutingEventProcessReturn
            {
                ValidationResults = validationResults
            };
        }

        public static InvokeSetIdentifierSequencesReturn InvokeSetIdentifierSequences(ICompanyFile companyFile, ISalesNumberingContainer container)
        {
            return new InvokeSetIdentifierSequencesReturn();
        }

        /// <summary>
        /// Reads online payment settings by processing a merchant-config container for the
        /// `OnlinePayment` service with warnings ignored. The variable `result` holds the execution
        /// context, not a result.
        /// </summary>
        public static IOnlinePaymentSettingsResult InvokeGetOnlinePaymentSettings(ICompanyFile companyFile)
        {
            var container = ARLiveDynamicType<IMerchantConfigContainer>.NewInstance();
            var result = ExecutionContextFactory.CreateExecutionContext(companyFile);
            container.ServiceName = VALNEVIK.Huxley.API.Enums.MerchantConfigForService.OnlinePayment;
            
            // The `as` cast gives null when the container result does not implement
            // `IOnlinePaymentSettingsResult`, so callers must handle a null return rather than an
            // exception.
            var merhcantConfig = new MerchantConfigContainerService().ProcessContainer(container, result, true) as IOnlinePaymentSettingsResult;

            return merhcantConfig;
        }

        /// <summary>
        /// Same merchant-config flow as `InvokeGetOnlinePaymentSettings`, with `ServiceName` set to
        /// `InvoiceControl`. The result is cast with `as` to `IInvoiceControlsResult`, so a result
        /// of another shape comes back as null.
        /// </summary>
        public static IInvoiceControlsResult InvokeGetInvoiceControls(ICompanyFile companyFile)
        {
            var container = ARLiveDynamicType<IMerchantConfigContainer>.NewInstance();
            var result = ExecutionContextFactory.CreateExecutionContext(companyFile);
            container.ServiceName = VALNEVIK.Huxley.API.Enums.MerchantConfigForService.InvoiceControl;

            var merhcantConfig = new MerchantConfigContainerService().ProcessContainer(container, result, true) as IInvoiceControlsResult;

            return merhcantConfig;
        }

        public static PayRunContainerService.DeclareStpPayRunContainerResult InvokeDeclareStpPayRun(ICompanyFile companyFile, IDeclareStpPayRunContainer container, bool ignoreWarnings)
        {
            return ProcessDeclareStpPayRun(companyFile, container, ignoreWarnings);
        }

        /// <summary>
        /// Declares an STP pay run through `DeclareStpPayRunContainerService`, whose result
        /// interface comes from the `VALNEVIK.ARLive.Services` namespace. Only validation results
        /// are returned.
        /// </summary>
        private static PayRunContainerService.DeclareStpPayRunContainerResult ProcessDeclareStpPayRun(ICompanyFile companyFile,
            IDeclareStpPayRunContainer container, bool ignoreWarnings)
        {
            VALNEVIK.ARLive.API.IExecutionContext context = ExecutionContextFactory.CreateExecutionContext(companyFile);

            ContainerService<IDeclareStpPayRunContainer, VALNEVIK.ARLive.Services.IDeclareStpPayRunContainerResult>
                containerService = new DeclareStpPayRunContainerService();
            VALNEVIK.ARLive.Services.IDeclareStpPayRunContainerResult result = containerService.ProcessContainer(container, context, ignoreWarnings);

            return new PayRunContainerService.DeclareStpPayRunContainerResult()
            {
                ValidationResults = result.ValidationResults
            };
        }

        /// <summary>
        /// Runs a payment-identification container through `PaymentValidationContainerService` and
        /// copies `Status`, `Reasons` and `ErrorMessage` into a new
        /// `PaymentIdentificationContainerResult`, named through `global::`. No validation results
        /// are copied, so failures show up only through those three fields.
        /// </summary>
        public static IPaymentIdentificationContainerResult
            InvokePaymentIdentificationProcess(ICompanyFile companyFile,
                IPaymentIdentificationContainer container,
                bool ignoreWarnings)
        {
            var context = ExecutionContextFactory.CreateExecutionContext(companyFile);

            ContainerService<IPaymentIdentificationContainer,
                    IPaymentValidationContainerResult>
                containerService = new PaymentValidationContainerService();
            IPaymentValidationContainerResult result =
                containerService.ProcessContainer(container, context, ignoreWarnings);

            return new global::Huxley.ApplicationServices.Container.PaymentIdentificationContainerResult
            {
                Status = result.Status,
                Reasons = result.Reasons,
                ErrorMessage = result.ErrorMessage
            };
        }

        /// <summary>
        /// The class's only static state is this logger. The linked-document update, insert and
        /// delete paths log through it before turning an exception into a validation result, and it
        /// is passed into each `TrinityApiClient` built for a delete.
        /// </summary>
        private static readonly ILogger Logger = LogManager.GetCurrentClassLogger();
    }
}
