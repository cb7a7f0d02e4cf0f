/*
 * Wraps one service Document as a read-only view for display, adding a list position, a stage name
 * and a flag for whether its task can be opened. Most properties read through to the wrapped
 * document on each access, while the index, stage name and open flag are fixed at construction.
 * Equality and hashing cover the document together with those three fixed values.
 */
using System;
using System.Linq;
using Torlatix.WelleLia.Verification.App_GlobalResources;
using Torlatix.WelleLia.Verification.BusinessModels;
using Torlatix.WelleLia.Verification.Utils;

namespace Torlatix.WelleLia.Verification.Models
{
	public sealed class DocumentProperties : IEquatable<DocumentProperties>
	{
		private readonly BusinessModels.ServiceModels.Document _document;
		public DocumentProperties(int index, BusinessModels.ServiceModels.Document document, String stageName, bool taskCanBeOpened)
		{
			Index = index;
			_document = document;
			// A null stage name falls back to the localized out-of-workflow text.
			StageName = stageName ?? GlobalResources.OutOfWorkflow;
			CanOpenTask = taskCanBeOpened;
		}

		public int Id { get { return _document.Id; } }
		public int TaskId { get { return _document.TaskId; } }
		public TaskPriority Priority { get { return (TaskPriority)_document.Priority; } }
		public int ExternalStageId { get { return _document.StageExternalId; } }
		public String StageName { get; private set; }
		/// <summary>
		/// Gives 0 when the document has no page array, while Pages gives null in that case.
		/// </summary>
		public int PageCount { get { return _document.Pages == null ? 0 : _document.Pages.Length; } }
		public bool HasAttachments { get { return _document.HasAttachments; } }
		public PageProperties[] Pages
		{
			get
			{
				var pages = _document.Pages;
				// Builds a new array of new PageProperties wrappers on every read, so keep the
				// result when it is used in a loop.
				return pages == null ? null : pages.Select(page => new PageProperties(page)).ToArray();
			}
		}
		public int Index { get; private set; }

		public bool HasErrors
		{
			// True when any one of the four error flags is set.
			get { return _document.HasAssemblingErrors || _document.HasDocumentErrors || _document.HasErrors || _document.HasProcessingErrors; }
		}

		public int Characters
		{
			get { return _document.TotalSymbols; }
		}

		public int UncertainCharacters
		{
			get { return _document.UncertainSymbols; }
		}

		public int CharactersForVerification
		{
			get { return _document.VerificationSymbols; }
		}

		public string PriorityIconUrl
		{
			get { return Priority.GetIconUrl(); }
		}

		public bool HasTask
		{
			// A task id of zero or less counts as no task.
			get { return TaskId > 0; }
		}

		public bool CanOpenTask { get; private set; }

		public bool PriorityIconVisible
		{
			get { return Priority.PriorityIconVisible(); }
		}

		public string OpenIdString
		{
			get { return string.Format(GlobalResources.OpenTaskFormat, TaskId); }
		}

		public string ErrorText
		{
			get { return _document.ErrorText; }
		}

		public bool Equals(DocumentProperties other)
		{
			if (ReferenceEquals(other, null)) { return false; }
			if (ReferenceEquals(this, other)) { return true; }
			// The same document at a different Index, under another stage name or with a different
			// open flag is not equal.
			return Equals(_document, other._document) && string.Equals(StageName, other.StageName) && Index == other.Index && CanOpenTask == other.CanOpenTask;
		}

		public override bool Equals(object obj)
		{
			if (ReferenceEquals(obj, null)) { return false; }
			if (ReferenceEquals(this, obj)) { return true; }
			return obj is DocumentProperties && Equals((DocumentProperties)obj);
		}

		public override int GetHashCode()
		{
			unchecked
			{
				// Mixes the same four values Equals compares, multiplying by 397 and XOR-ing, with
				// overflow wrapping inside unchecked.
				int hashCode = (_document != null ? _document.GetHashCode() : 0);
				hashCode = (hashCode*397) ^ (StageName != null ? StageName.GetHashCode() : 0);
				hashCode = (hashCode*397) ^ Index;
				hashCode = (hashCode*397) ^ CanOpenTask.GetHashCode();
				return hashCode;
			}
		}
	}
}
