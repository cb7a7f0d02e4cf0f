namespace Torlatix.WelleLia.ScanStation.Models.BatchModels
{
	/// <summary>
	/// How the batch page opens a batch; bound case-insensitively from "openMode".
	/// </summary>
	public enum OpenModes
	{
		NoMode,
		Edit
	}
}
