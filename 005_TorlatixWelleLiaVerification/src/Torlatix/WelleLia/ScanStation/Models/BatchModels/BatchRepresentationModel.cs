namespace Torlatix.WelleLia.ScanStation.Models.BatchModels
{
	/// <summary>
	/// Built by BatchRepresentationModelBinder; a missing open mode arrives as NoMode.
	/// </summary>
	public class BatchRepresentationModel
	{
		/// <summary>
		/// Id of BatchInfo
		/// </summary>
		public int BatchId
		{
			get;
			set;
		}

		public string ProjectGuid
		{
			get;
			set;
		}

		/// <summary>
		/// Open mode of batch
		/// </summary>
		public OpenModes OpenMode
		{
			get;
			set;
		}
	}
}
