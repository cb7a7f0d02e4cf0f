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
		GlobalSettings,
		// The names the Verification callers use; Image and ImageThumbnail are the page objects above.
		Image = PageImage,
		ImageThumbnail = PageThumbnail,
		ExternalBatchType = GlobalSettings + 1,
		Eula,
		Original,
		VerificationScriptToDocument
	}
}
