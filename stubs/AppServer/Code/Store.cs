// Stand-in application server: the in-memory state that every service of the stand-in reads and
// changes, seeded at start from Data/seed.xml and the data files it names.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Torlatix.WelleLia.Verification.WebServicesAPIv3;
using Torlatix.WelleLia.WebCommonNew.ServerTools;
using Task = Torlatix.WelleLia.Verification.WebServicesAPIv3.Task;
using File = System.IO.File;

namespace AppServer
{
    /// <summary>
    /// Root of Data/seed.xml. Contract types are written as the client's XmlSerializer writes them, so the
    /// file uses the contract's namespace throughout.
    /// </summary>
    [XmlRoot("Seed", Namespace = Store.Ns)]
    public class Seed
    {
        [XmlAttribute] public string ServerVersion { get; set; }
        [XmlElement("User")] public UserRec[] Users { get; set; }
        [XmlElement("Project")] public Project[] Projects { get; set; }
        [XmlElement("Stage")] public ProcessingStage[] Stages { get; set; }
        [XmlElement("Role")] public Role[] Roles { get; set; }
        [XmlElement("Member")] public Member[] Members { get; set; }
        [XmlElement("BatchType")] public BatchTypeRec[] BatchTypes { get; set; }
        [XmlElement("Template")] public TemplateRec[] Templates { get; set; }
        [XmlElement("Batch")] public Batch[] Batches { get; set; }
        [XmlElement("Document")] public Document[] Documents { get; set; }
        [XmlElement("Task")] public TaskRec[] Tasks { get; set; }
        [XmlElement("Setting")] public Setting[] Settings { get; set; }
        [XmlElement("File")] public SeedFile[] Files { get; set; }
        [XmlElement("DbCache")] public CacheTable[] DbCaches { get; set; }
    }

    [XmlType(Namespace = Store.Ns)]
    public class UserRec
    {
        [XmlAttribute] public int Id { get; set; }
        [XmlAttribute] public string Name { get; set; }
        [XmlAttribute] public string FullName { get; set; }
        [XmlAttribute] public string Email { get; set; }
        [XmlAttribute] public string Tenant { get; set; }
        [XmlAttribute] public int TenantId { get; set; }
        [XmlAttribute] public bool EulaAccepted { get; set; }
    }

    /// <summary>A user holds a role in a project.</summary>
    [XmlType(Namespace = Store.Ns)]
    public class Member
    {
        [XmlAttribute] public int UserId { get; set; }
        [XmlAttribute] public int ProjectId { get; set; }
        [XmlAttribute] public int RoleId { get; set; }
    }

    [XmlType(Namespace = Store.Ns)]
    public class BatchTypeRec
    {
        [XmlAttribute] public int ProjectId { get; set; }
        public BatchType Info { get; set; }
        [XmlElement("TemplateId")] public int[] TemplateIds { get; set; }
    }

    [XmlType(Namespace = Store.Ns)]
    public class TemplateRec
    {
        [XmlAttribute] public int ProjectId { get; set; }
        public Template Info { get; set; }
    }

    [XmlType(Namespace = Store.Ns)]
    public class TaskRec
    {
        public Task Info { get; set; }
        [XmlElement("DocId")] public List<int> DocIds { get; set; } = new List<int>();
        /// <summary>Session that has the task open (0 = none).</summary>
        [XmlAttribute] public int OpenedBySession { get; set; }
        /// <summary>User who postponed the task (0 = not postponed).</summary>
        [XmlAttribute] public int PostponedBy { get; set; }
        /// <summary>Set when the task's documents are saved while it is open.</summary>
        [XmlAttribute] public bool Modified { get; set; }
        /// <summary>A rule-check or recalculation subtask of another task.</summary>
        [XmlAttribute] public bool IsSubtask { get; set; }
    }

    [XmlType(Namespace = Store.Ns)]
    public class Setting
    {
        [XmlAttribute] public int UserId { get; set; }
        [XmlAttribute] public int ProjectId { get; set; }
        [XmlAttribute] public int BatchTypeId { get; set; }
        [XmlAttribute] public string Name { get; set; }
        [XmlAttribute] public string Value { get; set; }
    }

    /// <summary>A data file served by the file service: object type (FileServiceObjectType name), object id, stream, version.</summary>
    [XmlType(Namespace = Store.Ns)]
    public class SeedFile
    {
        [XmlAttribute] public string Type { get; set; }
        [XmlAttribute] public int Id { get; set; }
        [XmlAttribute] public string Stream { get; set; }
        [XmlAttribute] public int Version { get; set; }
        [XmlAttribute] public string Path { get; set; }
    }

    [XmlType(Namespace = Store.Ns)]
    public class CacheTable
    {
        [XmlAttribute] public int ProjectId { get; set; }
        [XmlAttribute] public string Name { get; set; }
        [XmlElement("Column")] public List<string> Columns { get; set; } = new List<string>();
        [XmlElement("Row")] public List<CacheRow> Rows { get; set; } = new List<CacheRow>();
    }

    [XmlType(Namespace = Store.Ns)]
    public class CacheRow
    {
        [XmlElement("Value")] public List<string> Values { get; set; } = new List<string>();
    }

    public class Session
    {
        public int Id;
        public int UserId;
        public int RoleType;
        public int StationType;
        public int CurrentTaskId;
        public readonly HashSet<int> OpenBatches = new HashSet<int>();
    }

    /// <summary>Who is calling: the bearer ticket names the user's login.</summary>
    public sealed class CallContext
    {
        public string Ticket;
        public string Login;
        public UserRec User;

        public static CallContext From(System.Web.HttpRequest request)
        {
            var header = request.Headers["Authorization"] ?? "";
            var ticket = header.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase) ? header.Substring(7).Trim() : "";
            var call = new CallContext { Ticket = ticket, Login = ticket.Length > 0 ? ticket : null };
            lock (Store.Sync)
                call.User = call.Login == null ? null : Store.FindUser(call.Login);
            return call;
        }

        public UserRec RequireUser() => User ?? throw new InvalidOperationException("The request names no known user.");
    }

    public static class Log
    {
        static readonly object Gate = new object();
        public static string Path;

        public static void Write(string line)
        {
            if (Path == null)
                return;
            lock (Gate)
                File.AppendAllText(Path, DateTime.Now.ToString("HH:mm:ss.fff ") + line + Environment.NewLine);
        }
    }

    /// <summary>Objects of the file service: (object type, object id, stream) with versions for templates.</summary>
    public sealed class FileStore
    {
        // Per object, its streams by name (case ignored, sorted), each with its versions.
        readonly Dictionary<string, SortedDictionary<string, SortedDictionary<int, byte[]>>> _objects =
            new Dictionary<string, SortedDictionary<string, SortedDictionary<int, byte[]>>>();

        static string Key(FileServiceObjectType type, int objectId) => (int)type + "|" + objectId;

        // Only templates keep versions apart; every other object keeps its last saved content.
        static int Slot(FileServiceObjectType type, int version) => type == FileServiceObjectType.Template ? version : 0;

        public void Save(FileServiceObjectType type, int objectId, string stream, int version, byte[] content)
        {
            if (!_objects.TryGetValue(Key(type, objectId), out var streams))
                _objects[Key(type, objectId)] = streams = new SortedDictionary<string, SortedDictionary<int, byte[]>>(StringComparer.OrdinalIgnoreCase);
            if (!streams.TryGetValue(stream ?? "", out var versions))
                streams[stream ?? ""] = versions = new SortedDictionary<int, byte[]>();
            versions[Slot(type, version)] = content;
        }

        /// <summary>The exact version if it was saved, else the newest; null when nothing was saved.</summary>
        public byte[] Load(FileServiceObjectType type, int objectId, string stream, int version)
        {
            if (!_objects.TryGetValue(Key(type, objectId), out var streams) || !streams.TryGetValue(stream ?? "", out var versions) || versions.Count == 0)
                return null;
            return versions.TryGetValue(Slot(type, version), out var exact) ? exact : versions.Last().Value;
        }

        public bool Remove(FileServiceObjectType type, int objectId, string stream) =>
            _objects.TryGetValue(Key(type, objectId), out var streams) && streams.Remove(stream ?? "");

        public string[] StreamNames(FileServiceObjectType type, int objectId) =>
            _objects.TryGetValue(Key(type, objectId), out var streams) ? streams.Keys.ToArray() : new string[0];
    }

    public static class Store
    {
        public const string Ns = "urn:http://www.torlatix.com/WelleLia";
        public static readonly object Sync = new object();

        public static string ServerVersion;
        public static List<UserRec> Users;
        public static List<Project> Projects;
        public static List<ProcessingStage> Stages;
        public static List<Role> Roles;
        public static List<Member> Members;
        public static List<BatchTypeRec> BatchTypes;
        public static List<TemplateRec> Templates;
        public static List<Batch> Batches;
        public static List<Document> Documents;
        public static List<TaskRec> Tasks;
        public static List<Setting> Settings;
        public static List<CacheTable> DbCaches;
        public static readonly List<Session> Sessions = new List<Session>();
        public static readonly FileStore Files = new FileStore();

        static int _nextId;

        /// <summary>One counter for every new id, so documents, pages, batches, tasks and sessions never share one.</summary>
        public static int NewId() => ++_nextId;

        public static void Load(string dataDir)
        {
            Seed seed;
            using (var stream = File.OpenRead(Path.Combine(dataDir, "seed.xml")))
                seed = (Seed)new XmlSerializer(typeof(Seed)).Deserialize(stream);

            ServerVersion = seed.ServerVersion;
            Users = (seed.Users ?? new UserRec[0]).ToList();
            Projects = (seed.Projects ?? new Project[0]).ToList();
            Stages = (seed.Stages ?? new ProcessingStage[0]).ToList();
            Roles = (seed.Roles ?? new Role[0]).ToList();
            Members = (seed.Members ?? new Member[0]).ToList();
            BatchTypes = (seed.BatchTypes ?? new BatchTypeRec[0]).ToList();
            Templates = (seed.Templates ?? new TemplateRec[0]).ToList();
            Batches = (seed.Batches ?? new Batch[0]).ToList();
            Documents = (seed.Documents ?? new Document[0]).ToList();
            Tasks = (seed.Tasks ?? new TaskRec[0]).ToList();
            Settings = (seed.Settings ?? new Setting[0]).ToList();
            DbCaches = (seed.DbCaches ?? new CacheTable[0]).ToList();

            foreach (var file in seed.Files ?? new SeedFile[0])
            {
                if (!Enum.TryParse(file.Type, out FileServiceObjectType type))
                    throw new InvalidOperationException("seed.xml: File " + file.Path + " names an unknown object type '" + file.Type + "'.");
                Files.Save(type, file.Id, file.Stream, file.Version, File.ReadAllBytes(Path.Combine(dataDir, file.Path)));
            }

            _nextId = new[]
            {
                Users.Select(x => x.Id), Batches.Select(x => x.Id), Documents.Select(x => x.Id),
                Documents.SelectMany(d => d.Pages ?? new Page[0]).Select(p => p.Id), Tasks.Select(t => t.Info.Id)
            }.SelectMany(x => x).DefaultIfEmpty(0).Max();
        }

        public static UserRec FindUser(string login) =>
            Users.FirstOrDefault(u => string.Equals(u.Name, login, StringComparison.OrdinalIgnoreCase));

        public static Session FindSession(int sessionId) => Sessions.FirstOrDefault(s => s.Id == sessionId);

        public static Session RequireSession(int sessionId) =>
            FindSession(sessionId) ?? throw new InvalidOperationException("Session " + sessionId + " does not exist.");

        public static Batch FindBatch(int batchId) => Batches.FirstOrDefault(b => b.Id == batchId);

        public static Document FindDocument(int documentId) => Documents.FirstOrDefault(d => d.Id == documentId);

        public static TaskRec FindTask(int taskId) => Tasks.FirstOrDefault(t => t.Info.Id == taskId);

        public static ProcessingStage FindStage(int projectId, int batchTypeId, int externalId) =>
            Stages.FirstOrDefault(s => s.ProjectId == projectId && s.ExternalId == externalId && (s.BatchTypeId == batchTypeId || s.BatchTypeId == 0))
            ?? Stages.FirstOrDefault(s => s.ProjectId == projectId && s.ExternalId == externalId);

        public static IEnumerable<Document> BatchDocuments(int batchId) =>
            Documents.Where(d => d.BatchId == batchId).OrderBy(d => d.DocIndex);
    }
}
