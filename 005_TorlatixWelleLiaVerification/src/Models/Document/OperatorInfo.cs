using System;

namespace Torlatix.WelleLia.Verification.Models.Document
{
	/// <summary>
	/// The operator who last saved the document.
	/// </summary>
	[Serializable]
	public class OperatorInfo
	{
		public int UserId { get; set; }

		public string UserName { get; set; }

		public int RoleId { get; set; }

		public int SessionId { get; set; }

		public int TaskId { get; set; }

		public string Workstation { get; set; }

		public DateTime DateTime { get; set; }
	}
}
