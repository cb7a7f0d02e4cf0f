/*
 * Gathers what one task carries: ids, batch name, priority, permissions, registration parameters,
 * templates, stages and a changed flag. Batch items and their parent-child map are held in
 * int-keyed dictionaries. Comment has an internal setter, so only this assembly can assign it.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Torlatix.WelleLia.Verification.BusinessModels
{
	public class TaskData
	{
		public int Id { get; set; }
		public int ProjectId { get; set; }
		public int StageId { get; set; }
		public string Comment { get; internal set; }
		public int BatchId { get; set; }
		public int RoleId { get; set; }
		public string BatchName { get; set; }
		public TaskPriority Priority { get; set; }
		public RegistrationParameter[] BatchRegParameters { get; set; }
		public TaskPermissions Permissions { get; set; }
		public Dictionary<int, BatchItem> BatchItems { get; set; }
		public Dictionary<int, BatchItemMapElement> BatchItemsMap { get; set; }
		public DocumentTemplate[] Templates { get; set; }
		public Torlatix.WelleLia.Verification.Models.Task.TaskStageInfo[] Stages { get; set; }
		public bool HasEverChanged { get; set; }
	}
}
