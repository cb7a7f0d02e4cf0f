using System;

namespace Torlatix.WelleLia.Verification.Models.Document
{
	/// <summary>
	/// Who did an action on the document, where and when.
	/// </summary>
	[Serializable]
	public class ActionInfo
	{
		public string UserName { get; set; }

		public string FullUserName { get; set; }

		public string ComputerName { get; set; }

		public DateTime Time { get; set; }
	}
}
