/*
 * Builds a map from field unique id to lock entries for database check rules that have a record
 * field. GetFieldsInfo lists, for each rule field path, the rules that use it. GetRulesInfo walks
 * each matching field up the field map to collect its repeatable ancestors and groups the fields
 * by rule. AnalyzeRule groups each rule's fields by repeatable context. Where a group is complete
 * and its record field has a non-empty text value, it adds one shared lock entry to every field in
 * that group.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Torlatix.WelleLia.Verification.Models.Document;
using Torlatix.WelleLia.Verification.Models.Document.Fields;
using Torlatix.WelleLia.Verification.Models.Document.Rules;

namespace Torlatix.WelleLia.Verification.ModelFactories.DocumentModelFactory
{
	public class RuleLockExtractor : IRuleLockExtractor
	{
		public IDictionary<int, IList<RuleLockInfo>> Extract(
			FieldBase[] fields,
			IDictionary<int, FieldMapItem> fieldsMap,
			IDictionary<int, IDictionary<int, FieldValue>> fieldValueChunks,
			Dictionary<int, RuleBase> rules)
		{
			var fieldsInfo = GetFieldsInfo(
				rules?.Values
					.Where(x => x is DatabaseCheckRule f && f.HasRecordField)
					.Select(x => x as DatabaseCheckRule)
					.ToArray());
			// Null rules give a null array and a null fieldsInfo; rules with no qualifying
			// database check also give null here, not an empty map.
			if (fieldsInfo == null || !fieldsInfo.Any())
			{
				return null;
			}
			var rulesInfo = GetRulesInfo(fields, fieldsMap, fieldsInfo);
			var fieldsRulesLock = new Dictionary<int, IList<RuleLockInfo>>();
			foreach (var r in rulesInfo)
			{
				AnalyzeRule(r.Key, r.Value, rules, fieldsMap, fieldValueChunks, fieldsRulesLock);
			}

			return fieldsRulesLock;
		}

		private void AnalyzeRule(
			int ruleId, 
			List<RuleContextItem> ruleFieldsDescription, 
			Dictionary<int, RuleBase> rules,
			IDictionary<int, FieldMapItem> fieldsMap,
			IDictionary<int, IDictionary<int, FieldValue>> fieldValueChunks,
			IDictionary<int, IList<RuleLockInfo>> fieldRulesLock)
		{
			var rule = rules[ruleId] as DatabaseCheckRule;
			if (rule == null || fieldValueChunks == null || fieldsMap == null)
			{
				return;
			}

			// Sorting shortest context first makes outer contexts open before deeper fields try to
			// join them. For example, a field with context "20," opens a group, and a later field
			// with "20,7," joins it. A field with an empty context opens key "", and every later
			// field starts with "", so all of them join that group.
			ruleFieldsDescription = ruleFieldsDescription.OrderBy(x => x.RepeatableContext.Length).ToList();
			var contexts = new List<ContextInfo>();
			foreach (var ruleFieldDescription in ruleFieldsDescription)
			{
				if (!contexts
					.Where(x => ruleFieldDescription.ContextString.StartsWith(x.ContextKey))
					.Any())
				{
					contexts.Add(
						new ContextInfo
						{
							ContextKey = ruleFieldDescription.ContextString,
							ContextItems = new List<RuleContextItem>
							{
								ruleFieldDescription
							}
						});
				}
				else
				{
					// A matched field is added only to the open contexts whose key it extends.
					foreach (var context in contexts.Where(x => ruleFieldDescription.ContextString.StartsWith(x.ContextKey)))
					{
						context.ContextItems.Add(ruleFieldDescription);
					}
				}
			}

			// A group counts only when it holds exactly as many items as the rule has fields.
			// Partial groups, such as one repeat row missing a field, add no lock.
			foreach (var context in contexts.Where(x => x.ContextItems.Count == rule.Fields.Length))
			{
				var recordFieldDescription = context.ContextItems.FirstOrDefault(field => field.IsRecordField);
				if (recordFieldDescription == null)
				{
					continue;
				}

				if (!fieldsMap.ContainsKey(recordFieldDescription.UniqueId))
				{
					continue;
				}

				var fieldMap = fieldsMap[recordFieldDescription.UniqueId];
				// Values are stored in chunks keyed by parent field id, then by the child's unique
				// id.
				if (!fieldValueChunks.ContainsKey(fieldMap.ParentFieldId))
				{
					continue;
				}

				var chunkValues = fieldValueChunks[fieldMap.ParentFieldId];
				if (!chunkValues.ContainsKey(recordFieldDescription.UniqueId))
				{
					continue;
				}

				if (!(chunkValues[recordFieldDescription.UniqueId] is TextFieldValue value) || string.IsNullOrEmpty(value.Value))
				{
					continue;
				}

				var repeatable = context.ContextItems[0].RepeatableContext;
				var lockRule = new RuleLockInfo
				{
					RuleId = ruleId,
					PivotId = repeatable.Length != 0 ? repeatable[repeatable.Length - 1] : -1
				};
				foreach (var item in context.ContextItems)
				{
					if (fieldRulesLock.ContainsKey(item.UniqueId))
					{
						if (item.IsRecordField)
						{
							// The record field's own lock goes to the front of its list, and the
							// other fields append theirs.
							fieldRulesLock[item.UniqueId].Insert(0, lockRule);
						}
						else
						{
							fieldRulesLock[item.UniqueId].Add(lockRule);
						}
					}
					else
					{
						fieldRulesLock.Add(item.UniqueId, new List<RuleLockInfo> { lockRule });
					}
				}
			}
		}
		
		private class ContextInfo
		{
			public string ContextKey { get; set; }
			public List<RuleContextItem> ContextItems { get; set; }
		}

		private static Dictionary<int, List<RuleContextItem>> GetRulesInfo(IReadOnlyList<FieldBase> fields, IDictionary<int, FieldMapItem> fieldsMap,
			IReadOnlyDictionary<string, List<FieldRuleInfo>> fieldsInfo)
		{
			var rulesInfo = new Dictionary<int, List<RuleContextItem>>();
			foreach (var f in fields)
			{
				if (fieldsInfo.ContainsKey(f.FieldIdPath))
				{
					var id = f.UniqueId;
					var repeatable = new List<int>();
					// Walk up the parent chain and record the child id wherever the parent is a
					// repeatable kind. Example: field 30 in row 20 under Table 10 at root gives
					// [20]. The walk stops at a root parent (-1) or a missing map entry.
					while (id > 0)
					{
						fieldsMap.TryGetValue(id, out var fieldMap);
						if (fieldMap == null || fieldMap.ParentFieldId == -1)
						{
							break;
						}

						var parent = fields.FirstOrDefault(x => x.UniqueId == fieldMap.ParentFieldId);
						if (parent != null)
						{
							if (parent.FieldType is FieldType.RepeatableFieldParent or FieldType.RepeatableGroupParent 
								or FieldType.Table or FieldType.SectionsGroup)
							{
								repeatable.Add(fieldMap.ChildFieldId);
							}
						}
						
						id = fieldMap.ParentFieldId;
					}

					// Reversing puts the outermost repeatable first, so deeper contexts extend
					// shallower ones as string prefixes.
					repeatable.Reverse();
					foreach (var rule in fieldsInfo[f.FieldIdPath])
					{
						var ruleItem = new RuleContextItem
						{
							UniqueId = f.UniqueId,
							RepeatableContext = repeatable.ToArray(),
							IsRecordField = f.FieldIdPath == rule.RecordFieldIdPath
						};

						if (rulesInfo.ContainsKey(rule.RuleId))
						{
							rulesInfo[rule.RuleId].Add(ruleItem);
						}
						else
						{
							rulesInfo.Add(rule.RuleId, new List<RuleContextItem> {ruleItem});
						}
					}
				}
			}

			return rulesInfo;
		}

		/// <summary>
		/// A field used by several rules gets one entry per rule, each with that rule's record
		/// field path.
		/// </summary>
		private static Dictionary<string, List<FieldRuleInfo>> GetFieldsInfo(DatabaseCheckRule[] dbCheckRules)
		{
			if (dbCheckRules == null)
			{
				return null;
			}

			var fieldsInfo = new Dictionary<string, List<FieldRuleInfo>>();
			foreach (var r in dbCheckRules)
			{
				var recordFieldIdPath = r.RecordField.FieldIdPath;
				foreach (var f in r.Fields)
				{
					if (fieldsInfo.ContainsKey(f.FieldIdPath))
					{
						fieldsInfo[f.FieldIdPath].Add(new FieldRuleInfo { RecordFieldIdPath = recordFieldIdPath, RuleId = r.Id });
					}
					else
					{
						fieldsInfo.Add(f.FieldIdPath, new List<FieldRuleInfo> { new FieldRuleInfo { RecordFieldIdPath = recordFieldIdPath, RuleId = r.Id } });
					}
				}
			}

			return fieldsInfo;
		}

		private class FieldRuleInfo
		{
			public string RecordFieldIdPath { get; set; }
			public int RuleId { get; set; }
		}

		private class RuleContextItem
		{
			public int UniqueId { get; set; }
			public int[] RepeatableContext { get; set; }
			public bool IsRecordField { get; set; }

			public string ContextString
			{
				get
				{
					if (RepeatableContext == null || !RepeatableContext.Any())
					{
						return "";
					}

					// The trailing comma keeps ids distinct as prefixes: "1," is not a prefix of
					// "12,".
					return string.Join(",", RepeatableContext) + ",";
				}
			}
		}
	}
}
