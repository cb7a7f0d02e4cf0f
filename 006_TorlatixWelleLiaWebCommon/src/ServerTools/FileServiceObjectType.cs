/*
 * Fourteen object kinds, numbered implicitly from zero, so Document is the default value.
 */
namespace Torlatix.WelleLia.WebCommon.ServerTools
{
	public enum FileServiceObjectType
	{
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
