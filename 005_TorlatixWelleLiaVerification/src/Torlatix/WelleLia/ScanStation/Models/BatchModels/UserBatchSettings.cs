/*
 * Filled by UserBatchSettingsModelBinder. RegParams starts empty and cannot be replaced, so the
 * binder adds entries to it in place.
 */
using System.Collections.Generic;
using CSharpFunctionalExtensions;

namespace Torlatix.WelleLia.ScanStation.Models.BatchModels
{
	public sealed class UserBatchSettings
	{
		public int ProjectId { get; set; }
		public string BatchTypeName { get; set; }
		public string BatchName { get; set; }
		public Dictionary<string, string> RegParams { get; } = new Dictionary<string, string>();
	}
}
