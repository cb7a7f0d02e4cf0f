/*
 * Turns an array of stage ids into query-string-like text and parses it back, e.g. [3, 7] becomes
 * "stageId=3&stageId=7".
 */
using System.Collections.Generic;
using System;
using System.Linq;

namespace Torlatix.WelleLia.Verification.BusinessLogic.Serializers
{
  public static class StageIdSerializer
  {
    public static string StageIdsToString(int[] stageIds)
    {
      if (stageIds == null || stageIds.Length == 0)
      {
        return string.Empty;
      }

      // The first id is appended bare and each later id follows the separator. The prefix is added
      // only afterwards, so [5] gives "stageId=5".
      var value = stageIds.Aggregate(string.Empty, (current, id) => current +
                                                                    (string.IsNullOrWhiteSpace(current)
                                                                      ? id.ToString()
                                                                      : StageIdSeparator + id));
      if (value.Length > 0)
      {
        value = StageIdBegin + value;
      }

      return value;
    }

    public static int[] StringToStageIds(string idsString)
    {
      if (string.IsNullOrEmpty(idsString) || idsString.Length <= StageIdBegin.Length)
      {
        return new int[0];
      }

      // The prefix length is skipped without being checked. The rest is split on each single
      // character of the separator, not on the whole string, so "3&stageId=7" leaves "3" and "7".
      // Parts that are not ints are dropped.
      var ids = idsString.Substring(StageIdBegin.Length)
        .Split(StageIdSeparator.ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
      var values = new List<int>();
      foreach (var id in ids)
      {
        int number;
        if (int.TryParse(id, out number))
        {
          values.Add(number);
        }
      }

      return values.ToArray();
    }

    private const string StageIdSeparator = "&stageId=";
    private const string StageIdBegin = "stageId=";
  }
}
