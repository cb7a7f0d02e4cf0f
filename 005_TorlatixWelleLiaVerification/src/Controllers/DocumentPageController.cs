/*
 * Serves one document page to the browser: rendered page image, original file, thumbnail and
 * recognised text, each loaded through the file service under the current request's session id.
 * The image and thumbnail actions can rotate the loaded bytes with System.Drawing before returning
 * them. An optional angle of exactly 90, 180 or 270 degrees triggers a decode, rotate and
 * re-encode, while any other angle returns the bytes as loaded. The original-file action first
 * looks the page up in the batch's documents and answers not found when the document, page, file
 * name or file content is missing. Only the injected services are shared between actions.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Web.Mvc;
using Torlatix.WelleLia.Verification.BusinessLogic.ServiceWrapperInterfaces;
using Torlatix.WelleLia.Verification.BusinessModels;
using Torlatix.WelleLia.Verification.Infrastructure;
using Torlatix.WelleLia.Verification.ModelFactories.DocumentModelFactory;
using Torlatix.WelleLia.WebCommon.ServerTools;

namespace Torlatix.WelleLia.Verification.Controllers
{
	/// <summary />
	[WelleLiaAuthorize, AllowTestingAccess]
	[SessionState(System.Web.SessionState.SessionStateBehavior.ReadOnly)]
	public sealed class DocumentPageController : WelleLiaController
	{
		private readonly IFileServiceWrapper _fileService;
		private readonly IVerificationAuthInfoStorage _authInfoStorage;
		private readonly IBatchRepository _batchRepository;
		private readonly IWelleLiaMimeTypeMappingService _welleLiaMimeTypeMappingService;

		/// <summary />
		public DocumentPageController(IFileServiceWrapper fileService, IVerificationAuthInfoStorage authInfoStorage, IBatchRepository batchRepository, IWelleLiaMimeTypeMappingService welleLiaMimeTypeMappingService)
		{
			_fileService = fileService;
			_authInfoStorage = authInfoStorage;
			_batchRepository = batchRepository;
			_welleLiaMimeTypeMappingService = welleLiaMimeTypeMappingService;
		}

		/// <summary />
		[HttpGet]
		public async Task<ActionResult> GetImage(int projectId, int batchId, int documentId, int pageId, int pageVersion, bool loadInColor, int? angle)
		{
			// The response type chosen below assumes colour pages are JPEG and others PNG, and
			// re-encoding after rotation follows the same rule.
			var image = await _fileService.LoadPageImageAsync(_authInfoStorage.CurrentRequestSessionId, projectId, batchId, documentId, pageId, pageVersion, loadInColor) .ConfigureAwait(false);

			if (angle != null)
			{
				var rotateFlip = RotateFlipType.RotateNoneFlipNone;
				if (angle != null)
				{
					// Only exact right angles map to a rotation, so 0, 45 or -90 keep
					// RotateNoneFlipNone and the loaded bytes pass through unchanged.
					switch (angle.Value)
					{
						case 90:
							rotateFlip = RotateFlipType.Rotate90FlipNone;
							break;
						case 180:
							rotateFlip = RotateFlipType.Rotate180FlipNone;
							break;
						case 270:
							rotateFlip = RotateFlipType.Rotate270FlipNone;
							break;
					}
				}
				if (rotateFlip != RotateFlipType.RotateNoneFlipNone)
				{
					// The image is decoded, rotated in place and re-encoded in the format the MIME
					// type below announces, so the content and the Content-Type stay consistent.
					using (var ms = new MemoryStream(image))
					{
						var bitmap = new Bitmap(ms);
						bitmap.RotateFlip(rotateFlip);
						using (var msRaw = new MemoryStream())
						{
							bitmap.Save(msRaw, loadInColor ? System.Drawing.Imaging.ImageFormat.Jpeg : System.Drawing.Imaging.ImageFormat.Png);
							image = msRaw.ToArray();
						}
					}
				}
			}
			var type = loadInColor ? "image/jpeg" : "image/png";
			return File(image, type);

		}

		/// <summary />
		[HttpGet]
		public async Task<ActionResult> GetOriginalImage(int sessionId, int projectId, int batchId, int documentId, int pageId)
		{
			var currentSessionId = _authInfoStorage.CurrentRequestSessionId;
			// The document must be listed in this batch for the current session, and
			// SingleOrDefault throws if two documents share the same id.
			var document = (await _batchRepository.GetBatchDocumentsAsync(currentSessionId, batchId)).SingleOrDefault(d => d.Id == documentId);
			if (document == null)
			{
				return NotFound(null);
			}
			var page = document.Pages.SingleOrDefault(p=> p.Id == pageId);
			// One check covers both a page that is not in the document and a page that has no
			// original file name.
			if(page?.OriginalImageFileName == null)
			{
				return NotFound(null);
			}
			var image = await _fileService.LoadOriginalFileAsync(currentSessionId, projectId, batchId, page.OriginalImageFileName);
			// An empty file is answered as not found instead of being sent as a zero-length
			// response.
			if(!image.Any())
			{
				return NotFound(null);
			}
			// Unlike the rendered images, whose type is fixed, the type here is derived from the
			// original file's name.
			var type = _welleLiaMimeTypeMappingService.GetMimeTypeFromFileName(page.OriginalImageFileName);
			return File(image, type);

		}

		/// <summary />
		[HttpGet]
		public async Task<ActionResult> GetPageThumbnail(int projectId, int batchId, int documentId, int pageId, int pageVersion, int? angle)
		{
			// Thumbnails are always sent as PNG, so a rotated thumbnail is re-encoded as PNG
			// whatever its source.
			var pageThumbnail = await _fileService.LoadPageThumbnailAsync(_authInfoStorage.CurrentRequestSessionId, projectId, batchId, documentId, pageId, pageVersion) .ConfigureAwait(false);

			if(angle != null)
			{
				var rotateFlip = RotateFlipType.RotateNoneFlipNone;
				if (angle != null)
				{
					switch (angle.Value)
					{
						case 90:
							rotateFlip = RotateFlipType.Rotate90FlipNone;
							break;
						case 180:
							rotateFlip = RotateFlipType.Rotate180FlipNone;
							break;
						case 270:
							rotateFlip = RotateFlipType.Rotate270FlipNone;
							break;
					}
				}
				if (rotateFlip != RotateFlipType.RotateNoneFlipNone)
				{
					using (var ms = new MemoryStream(pageThumbnail))
					{
						var bitmap = new Bitmap(ms);
						bitmap.RotateFlip(rotateFlip);
						using (var msRaw = new MemoryStream())
						{
							bitmap.Save(msRaw, System.Drawing.Imaging.ImageFormat.Png);
							pageThumbnail = msRaw.ToArray();
						}
					}
				}
			}

			const string type = "image/png";
			return File(pageThumbnail, type);
		}

		/// <summary />
		[HttpGet, JsonHandleError]
		public async Task<JsonResult> GetText(int projectId, int batchId, int documentId, int pageId)
		{
			// The page text is wrapped as JSON, and GET is allowed explicitly because MVC's
			// JsonResult rejects GET requests by default.
			return JsonTools.GetResult((await _fileService.LoadPageTextAsync(_authInfoStorage.CurrentRequestSessionId, projectId, batchId, documentId, pageId) .ConfigureAwait(false)), JsonRequestBehavior.AllowGet);
		}
	}
}
