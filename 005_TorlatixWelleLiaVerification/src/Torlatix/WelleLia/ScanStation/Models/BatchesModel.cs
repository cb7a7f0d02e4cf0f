/*
 * Carries the project GUID that BatchesController.Index resolves.
 */
namespace Torlatix.WelleLia.ScanStation.Models
{
	public class BatchesModel
	{
		public string ProjectGuid { get; set; }
	}
}
