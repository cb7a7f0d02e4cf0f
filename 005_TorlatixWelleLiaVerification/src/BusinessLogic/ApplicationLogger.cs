/*
 * Static wrapper that passes an exception to one NLog logger, which records it at Error level.
 */
using Torlatix.WelleLia.Verification.App_GlobalResources;
using System;
using NLog;

namespace Torlatix.WelleLia.Verification.BusinessLogic
{
  public static class ApplicationLogger
  {
    private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

    public static void WriteExceptionToLog(Exception error)
    {
      Logger.Error(error);
    }
  }
}
