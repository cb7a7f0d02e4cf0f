/*
 * Builds a BatchRepresentationModel from the request values batchId, projectGuid and openMode.
 * batchId and projectGuid are required, and if either cannot be read the binder returns null for
 * the whole model. An absent or unrecognised openMode falls back to OpenModes.NoMode.
 */
using System;
using System.Web.Mvc;
using Torlatix.WelleLia.ScanStation.Models.BatchModels;

namespace Torlatix.WelleLia.ScanStation.Infrastructure.ModelBinders
{
	public class BatchRepresentationModelBinder : IModelBinder
	{
		public object BindModel(ControllerContext actionContext, ModelBindingContext bindingContext)
		{
			if (bindingContext.ModelType != typeof (BatchRepresentationModel))
				return null;

			int batchId = -1;
			try
			{
				// A missing batchId throws on AttemptedValue, and a non-numeric one throws in Parse;
				// both make the whole model null.
				batchId = int.Parse(bindingContext.ValueProvider.GetValue("batchId").AttemptedValue);
			}
			catch (Exception)
			{
				return null;
			}

			string projectGuid = string.Empty;
			try
			{
				// An empty value still binds as an empty string; only a missing key fails.
				projectGuid = bindingContext.ValueProvider.GetValue("projectGuid").AttemptedValue;
			}
			catch (Exception)
			{
				return null;
			}

			OpenModes openMode;
			try
			{
				// Matching ignores case, and Enum.Parse also accepts a numeric string.
				openMode = (OpenModes) Enum.Parse(typeof (OpenModes),
					bindingContext.ValueProvider.GetValue("openMode").AttemptedValue, true);
			}
			catch (Exception)
			{
				openMode = OpenModes.NoMode;
			}

			return new BatchRepresentationModel
			{
				BatchId = batchId,
				OpenMode = openMode,
				ProjectGuid = projectGuid
			};
		}
	}
}
