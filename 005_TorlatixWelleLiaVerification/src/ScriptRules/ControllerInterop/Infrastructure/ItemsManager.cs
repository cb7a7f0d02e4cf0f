/*
 * Indexes every document field and every choice variant by unique id, giving path, tree id and
 * type; the indexer returns null for unknown ids.
 */
using System.Collections.Generic;
using System.Linq;
using Torlatix.WelleLia.Verification.Models.Document;
using Torlatix.WelleLia.Verification.Models.Document.Fields;

namespace Torlatix.WelleLia.Verification.ScriptRules.ControllerInterop.Infrastructure
{
  public class ItemsManager
  {
    private readonly Dictionary<int, Item> _fields;

    public ItemsManager(Document document)
    {
      // Each variant is keyed by its own UniqueId and tied to the choice field's id. Its path is
      // the choice field's path plus a backslash and its OriginalId, so path A\B with OriginalId 3
      // gives A\B\3. ToDictionary throws if any id repeats across variants and fields.
      _fields = document.Fields.Values
                  .Where(field => field is ChoiceField)
                  .Cast<ChoiceField>()
                  .SelectMany(choiceField => choiceField.Variants.Select(variant => new Item
                  {
                    Path = $@"{choiceField.FieldIdTemplatePath}\{variant.OriginalId}",
                    Id = variant.UniqueId,
                    RepresentableTreeId = choiceField.UniqueId,
                    Type = variant.GetType()
                  }))
                  .Concat(document.Fields.Values.Select(item => new Item
                  {
                    Type = item.GetType(),
                    Id = item.UniqueId,
                    RepresentableTreeId = item.UniqueId,
                    Path = item.FieldIdTemplatePath
                  }))
                  .ToDictionary(item => item.Id, item => item);
    }

    public Item this[int index]
    {
      get { return _fields.ContainsKey(index) ? _fields[index] : null; }
    }

    public IEnumerable<Item> Items => _fields.Values;
  }
}
