namespace Torlatix.WelleLia.WebCommonNew.ServerTools
{
	/// <summary>
	/// Member order fixes the underlying integer values, so new kinds should be appended at the
	/// end.
	/// </summary>
	public enum FileServiceObjectType {
		Document,
		PageImage,
		Template,
		Project,
		BatchType,
		PageThumbnail,
		Batch,
		Custom,
		Task,
		CustomDocAttachment,
		CustomPageAttachment,
		CustomBatchAttachment,
		SourceFile,
		GlobalSettings
	}
}
