/*
 * Data holder that pairs a task id with a dictionary mapping integer ids to integer ids.
 */
using System.Collections.Generic;

namespace Torlatix.WelleLia.Verification.BusinessLogic.BusinessLogicTypes
{
  public class TaskUpdateResult
  {
    public int TaskId
    {
      get;
      set;
    }
    public Dictionary<int, int> IdsCorrection
    {
      get;
      set;
    }
  }
}
