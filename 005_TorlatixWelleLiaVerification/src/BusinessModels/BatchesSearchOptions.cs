/*
 * Carries the paging window, sort expression and filters for a batch search. No defaults or checks
 * are set here: unset dates stay null, unset numbers stay zero, and unset strings and StageTypes
 * stay null.
 */
using System;

namespace Torlatix.WelleLia.Verification.BusinessModels
{
	/// <summary>
	/// Параметры поиска пакетов для СУП
	/// </summary>
	public class BatchesSearchOptions
	{
		public int FirstRecord { get; set; }

		public int RecordsCount { get; set; }

		public string SortExpression { get; set; }

		public string BatchTypeName { get; set; }

		public ProcessingStageType[] StageTypes { get; set; }

		public string BatchName { get; set; }

		public DateTime? StartDate { get; set; }

		public DateTime? StopDate { get; set; }

		public int ProjectId { get; set; }

		public int RoleId { get; set; }

		public bool HideDownloadedBatches { get; set; }

		public string RegParamName { get; set; }

		public string RegParamValue { get; set; }
	}
}
