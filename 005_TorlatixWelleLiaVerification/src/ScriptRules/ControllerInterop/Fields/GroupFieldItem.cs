using Torlatix.WelleLia.Verification.Models.Document.Fields;

namespace Torlatix.WelleLia.Verification.ScriptRules.ControllerInterop.Fields
{
  /// <summary>
  /// Поле, содержащее в себе другие поля
  /// </summary>
  [DocumentFieldType(typeof(FieldContainer))]
  [DocumentFieldType(typeof(Section))]
  [DocumentFieldType(typeof(TableRow))]
  public class GroupFieldItem : BaseFieldItem
  {
    /// <summary>
    /// Базовый класс контейнерных полей документа
    /// </summary>
    /// <param name="creationParams"></param>
    public GroupFieldItem(FieldCreationParams creationParams) : base(creationParams)
    {
    }
  }
}
