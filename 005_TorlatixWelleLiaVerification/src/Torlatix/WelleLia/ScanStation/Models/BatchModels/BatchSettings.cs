/*
 * Holds a project GUID, a batch type name, a batch name and a RegParams map, all set in one
 * constructor call. Unlike UserBatchSettings it identifies the project by GUID and takes the
 * dictionary from the caller.
 */
using System.Collections.Generic;
using CSharpFunctionalExtensions;

namespace Torlatix.WelleLia.ScanStation.Models.BatchModels
{
	public sealed class BatchSettings
	{
		public string ProjectGuid { get; set; }
		public string BatchTypeName { get; set; }
		public string BatchName { get; set; }
		public Dictionary<string, string> RegParams { get; set; }

		public BatchSettings(string projectGuid, string batchTypeName,
			string batchName, Dictionary<string, string> regParams)
		{
			ProjectGuid = projectGuid;
			BatchTypeName = batchTypeName;
			BatchName = batchName;
			RegParams = regParams;
		}
	}
}
