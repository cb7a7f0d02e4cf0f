/*
 * Tests the actions on an opened task through Desk, which sets up each case in a fixed order: it
 * opens the operator's queue page for project 2, role 21 to get a session and a token, then
 * creates and opens a task over document 1103 on that session through TaskRepository. Desk's Form
 * and Url put the session, project, role, batch and task ahead of the test's own fields. Results
 * are read back through the repository (task status) or through the batch document list (stage,
 * priority, order). Every test builds its own Desk and disposes it at the end.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using Torlatix.WelleLia.Verification.BusinessLogic.ServiceWrappers;
using Torlatix.WelleLia.Verification.BusinessLogic.UserSettings;
using Torlatix.WelleLia.Verification.BusinessModels;
using Document = Torlatix.WelleLia.Verification.BusinessModels.ServiceModels.Document;
using Xunit;

/// <summary>
/// The jobs on an opened task. Task/GetTask opens a task only with a licence, which the
/// stand-in always refuses; the actions of these jobs check none. So each test opens a fresh task
/// of its own in the session of the operator's queue page through the program's client
/// (TaskRepository: CreateTask, then OpenTaskWithStageCheck) and does the job over HTTP as the
/// editor's scripts do. Project 2 (Contracts), batch 1002, document 1103 with page 1204.
/// </summary>
[Collection(nameof(AppServerCollection))]
public class TaskJobsTests
{
    /// <summary>
    /// Ids from project 2's seed, used by Desk and by the tests alike.
    /// </summary>
    const int Batch = 1002, Doc = 1103, Page = 1204;

    /// <summary>The operator's browser on project 2 with a fresh task over document 1103, open in the page's session.</summary>
    sealed class Desk : IDisposable
    {
        public readonly SiteTests.Browser Browser = new SiteTests.Browser();
        public ApplicationServiceWrapperBase Server;
        public TaskRepository Tasks;
        public int Session, TaskId;

        /// <summary>
        /// The page must be opened first, so the browser holds a token and the session exists
        /// before a task is created in it. With withTask false, TaskId stays 0 and Form sends
        /// taskId 0.
        /// </summary>
        public static async Task<Desk> Open(bool withTask = true)
        {
            var desk = new Desk();
            desk.Session = await desk.Browser.Open("/QueueList?projectId=2&roleId=21");
            // The repository uses the same ticket value that the browser sends in its cookie.
            var storage = new AuthInfoStorage { AuthTicket = "operator" };
            desk.Server = AppServerClientTests.Server(storage);
            desk.Tasks = new TaskRepository(desk.Server, null, null, null, null, null, storage, StationType.WebVerification, null, null);
            if (withTask)
            {
                desk.TaskId = await desk.Tasks.CreateTaskAsync(desk.Session, Batch, 500, 2, "", 0, new[] { Doc }, false);
                // Fails the setup at once if the new task cannot be opened in the page's session.
                Assert.True(await desk.Tasks.OpenTaskAsync(desk.Session, desk.TaskId));
            }
            return desk;
        }

        /// <summary>A form with the page's session, project, role, batch and task, then the given fields.</summary>
        public (string, string)[] Form(params (string, string)[] fields) =>
            new[] { ("sessionId", Session.ToString()), ("projectId", "2"), ("roleId", "21"), ("batchId", Batch.ToString()), ("taskId", TaskId.ToString()) }
                .Concat(fields).ToArray();

        /// <summary>The action's URL with the page's session, project and role; the role is read from the query string.</summary>
        public string Url(string action) => $"{action}?sessionId={Session}&projectId=2&roleId=21";

        /// <summary>Posts the form to the action.</summary>
        public Task<JToken> Post(string action, params (string, string)[] fields) => Browser.Post(Url(action), Form(fields));

        /// <summary>
        /// Passes every id in the query string; the result is the document JSON whose
        /// fieldValueChunks the tests read and edit.
        /// </summary>
        public async Task<JToken> LoadDocument() =>
            await Browser.Json($"/Document/GetDocument?sessionId={Session}&projectId=2&roleId=21&taskId={TaskId}&batchId={Batch}&documentId={Doc}");

        public async Task<JToken> BatchDocuments() => (await Browser.Json("/BatchApi/GetBatchDocuments?projectId=2&roleId=21&batchId=" + Batch))["Result"];

        /// <summary>
        /// Gives null when the document is no longer in the batch, which document_operations uses
        /// to prove a deletion.
        /// </summary>
        public async Task<JToken> BatchDocument(int id = Doc) => (await BatchDocuments()).SingleOrDefault(d => (int)d["Id"] == id);

        public void Dispose()
        {
            // Disposes only the clients; the task stays in whatever state the test left it.
            Server.Dispose();
            Browser.Dispose();
        }
    }

    /// <summary>
    /// Describes document 1103 with page 1204 and a confirmed classification, as indexed form
    /// fields that bind to DocumentsDescriptions[0] with one page.
    /// </summary>
    static readonly (string, string)[] Changes = { ("DocumentsDescriptions[0].DocumentId", Doc.ToString()),
        ("DocumentsDescriptions[0].PagesDescriptions[0].PageId", Page.ToString()), ("DocumentsDescriptions[0].PagesDescriptions[0].ConfirmClassification", "true") };

    /// <summary>
    /// Each row is an action, the task status it must leave and the stage the document must end on;
    /// StageId 500 goes with every action. For example Rescan must leave status 3 with 1103 on
    /// stage 150, while Postpone must leave status 4 with the document still on 500.
    /// </summary>
    [Theory]
    [InlineData("Finish", 3, 510)]
    [InlineData("Finish", 3, 510, false)] // no document descriptions: the documents keep their routing
    [InlineData("MoveToStage", 3, 500)]
    [InlineData("Rescan", 3, 150)]
    [InlineData("SendToExceptions", 3, 1000)]
    [InlineData("SendToExceptionsUrgently", 3, 1000)]
    [InlineData("Postpone", 4, 500)]
    [InlineData("Reject", 1, 500)]
    public async Task task_is_routed_or_closed(string action, int status, int stage, bool changes = true)
    {
        using (var desk = await Desk.Open())
        {
            await desk.Post("/Task/" + action, (changes ? Changes : new (string, string)[0]).Concat(new[] { ("StageId", "500"), ("Comment", "by " + action) }).ToArray());
            Assert.Equal(status, (int)(await desk.Tasks.GetTaskPropertiesAsync(desk.TaskId)).Status);
            Assert.Equal(stage, (int)(await desk.BatchDocument())["ExternalStageId"]);
        }
    }

    [Fact]
    public async Task new_documents_follow_their_new_predecessors()
    {
        using (var desk = await Desk.Open())
        {
            // Two new documents with negative placeholder ids are chained: -1 after 1103, and -2
            // after -1.
            var before = (await desk.BatchDocuments()).Select(d => (int)d["Id"]).ToArray();
            await desk.Post("/Task/MoveToStage", Changes.Concat(new[] { ("StageId", "500"),
                ("DocumentsDescriptions[1].DocumentId", "-1"), ("DocumentsDescriptions[1].PreviousDocumentId", Doc.ToString()), ("DocumentsDescriptions[1].TemplateName", "Contract"),
                ("DocumentsDescriptions[2].DocumentId", "-2"), ("DocumentsDescriptions[2].PreviousDocumentId", "-1"), ("DocumentsDescriptions[2].TemplateName", "Contract"),
                ("DocumentsDescriptions[0].DocPosition", "-1"), ("DocumentsDescriptions[1].DocPosition", "-1"), ("DocumentsDescriptions[2].DocPosition", "-1") }).ToArray());
            var after = (await desk.BatchDocuments()).Select(d => (int)d["Id"]).ToArray();
            // The ids absent before, in list order, must sit directly after 1103; with before
            // 1101..1103 and new ids x, y, the list must read 1103, x, y from 1103 on.
            Assert.Equal(new[] { Doc }.Concat(after.Except(before)), after.SkipWhile(id => id != Doc).Take(3));
        }
    }

    [Fact]
    public async Task changes_are_applied_and_documents_recognized()
    {
        using (var desk = await Desk.Open())
        {
            // CreateApplyChangesTask answers with a subtask id and with idsCorrection, which maps
            // each placeholder id to the real id.
            var update = await desk.Post("/Task/CreateApplyChangesTask", Changes.Concat(new[] {
                ("DocumentsDescriptions[1].DocumentId", "-1"), ("DocumentsDescriptions[1].PreviousDocumentId", Doc.ToString()), ("DocumentsDescriptions[1].TemplateName", "Contract"),
                ("DocumentsDescriptions[2].DocumentId", "-2"), ("DocumentsDescriptions[2].TemplateName", "Contract"), ("DocumentsDescriptions[0].DocPosition", "1") }).ToArray());
            var added = (int)update["idsCorrection"]["-1"];
            // The subtask result must be Completed, and mapResult is keyed by real document id.
            var result = await desk.Browser.Json($"/Task/GetSubtaskResult?sessionId={desk.Session}&projectId=2&roleId=21&taskId={desk.TaskId}&subtaskId={update["taskId"]}");
            Assert.Equal((int)CheckRulesRequestStatus.Completed, (int)result["status"]);
            Assert.Equal(2, (int)result["mapResult"][added.ToString()]["order"]); // placed after document 1103, which follows the one placed first

            async Task<int[]> Order() => (await desk.BatchDocuments()).Select(d => (int)d["Id"]).ToArray();
            var order = await Order();
            // RecognizeDocuments must return 1103 among its batch items, and the order read just
            // before must still hold afterwards.
            var task = await desk.Post("/Task/RecognizeDocuments", Changes.Concat(new[] { ("DocumentsToRecognize[0]", Doc.ToString()) }).ToArray());
            Assert.Equal(Doc, (int)task["batchItems"][Doc.ToString()]["id"]);
            Assert.Equal(order, await Order()); // recognized documents keep their places
        }
    }

    [Fact]
    public async Task document_loads_with_its_values()
    {
        using (var desk = await Desk.Open())
            Assert.Equal("Northwind Traders", (string)(await desk.LoadDocument())["fieldValueChunks"]["1"]["3"]["value"]);
    }

    [Fact]
    public async Task saved_document_loads_back_changed()
    {
        using (var desk = await Desk.Open())
        {
            var document = await desk.LoadDocument();
            // Ticks minus their first eight digits give a value that differs between runs, so a
            // save left by an earlier run cannot pass.
            var signed = DateTime.Now.Ticks.ToString().Substring(8);
            document["fieldValueChunks"]["1"]["4"]["value"] = signed;
            // The whole edited document JSON is sent as the single "document" form field.
            await desk.Post("/Document/Save", ("document", document.ToString()));
            Assert.Equal(signed, (string)(await desk.LoadDocument())["fieldValueChunks"]["1"]["4"]["value"]);
        }
    }

    [Fact]
    public async Task rules_are_checked_in_a_subtask()
    {
        using (var desk = await Desk.Open())
        {
            // A CheckRules post without the document field must answer 400.
            var missing = await desk.Browser.Send(HttpMethod.Post, desk.Url("/Document/CheckRules"), desk.Form());
            Assert.Equal(HttpStatusCode.BadRequest, missing.StatusCode);
            // With the document, the answer is a bare subtask id, whose status read from
            // GetSubtaskResult must be Completed.
            var subtask = (int)await desk.Post("/Document/CheckRules", ("document", (await desk.LoadDocument()).ToString()));
            Assert.Equal((int)CheckRulesRequestStatus.Completed, (int)await desk.Browser.Json($"/Document/GetSubtaskResult?sessionId={desk.Session}&subtaskId={subtask}"));
        }
    }

    [Fact]
    public async Task rows_are_extrapolated_in_a_subtask_and_taken_into_the_document()
    {
        using (var desk = await Desk.Open())
        {
            var document = await desk.LoadDocument();
            var number = "C-" + DateTime.Now.Ticks;
            document["fieldValueChunks"]["1"]["2"]["value"] = number;
            // The number is set in field 2 of chunk 1 before extrapolation; the field path goes
            // into the form as 1\3.
            var subtask = (int)await desk.Post("/Document/ExtrapolateRows", ("document", document.ToString()), ("rowIndex", "0"), ("useExistingRows", "false"), ("fieldPath", "1\\3"));
            Assert.Equal((int)CheckRulesRequestStatus.Completed, (int)await desk.Browser.Json($"/Document/GetSubtaskResult?sessionId={desk.Session}&subtaskId={subtask}"));
            Assert.Equal((int)CheckRulesRequestStatus.Completed, (int)await desk.Post("/Document/FinalizeExtrapolation", ("subTaskId", subtask.ToString())));
            // After the subtask completes and FinalizeExtrapolation answers Completed, the
            // reloaded document must carry the number set before the subtask.
            Assert.Equal(number, (string)(await desk.LoadDocument())["fieldValueChunks"]["1"]["2"]["value"]);
        }
    }

    [Fact]
    public async Task document_operations()
    {
        // Runs without a task, so Form sends taskId 0.
        using (var desk = await Desk.Open(withTask: false))
        {
            // Adds a new Contract document after 1103 through DocumentRepository; every action
            // below targets only that new id.
            var added = await new DocumentRepository(desk.Server, null).AddNewDocument(desk.Session, new Document { BatchId = Batch, TemplateName = "Contract" }, Doc);
            var ids = ("documentIds[0]", added.ToString());
            // Each action must answer Result true, and the batch list is read after each one.
            async Task Done(string action, params (string, string)[] fields) => Assert.True((bool)(await desk.Post("/Document/" + action, fields.Concat(new[] { ids }).ToArray()))["Result"]);

            // Sending the document to stage 800 without creating a task must move it there.
            await Done("SendToStage", ("stageId", "800"), ("userId", "0"), ("priority", "1"), ("comment", "to export"), ("createTask", "false"));
            Assert.Equal(800, (int)(await desk.BatchDocument(added))["ExternalStageId"]);
            await Done("SendToExceptions", ("comment", "to exceptions"), ("createTask", "true"));
            Assert.Equal(1000, (int)(await desk.BatchDocument(added))["ExternalStageId"]);
            await Done("SetPriority", ("priorityId", "3"));
            Assert.Equal(3, (int)(await desk.BatchDocument(added))["Priority"]);
            await Done("DeleteDocuments");
            Assert.Null(await desk.BatchDocument(added));

            // Reads the page texts of 1103, which none of the steps above touched.
            var texts = await desk.Browser.Json($"/Document/GetDocumentTexts?sessionId={desk.Session}&projectId=2&roleId=21&batchId={Batch}&documentId={Doc}");
            Assert.Equal("CONTRACT", (string)texts[Page.ToString()][0]["value"]);
        }
    }
}
