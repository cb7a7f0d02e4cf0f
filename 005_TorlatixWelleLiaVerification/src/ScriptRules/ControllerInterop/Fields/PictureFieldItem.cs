using Torlatix.WelleLia.Verification.Models.Document.Fields;
using Torlatix.WelleLia.Verification.ScriptRules.RunnerContext;

namespace Torlatix.WelleLia.Verification.ScriptRules.ControllerInterop.Fields
{
  /// <summary>
  /// Поле, содержашее рисунок
  /// </summary>
  [DocumentFieldType(typeof(PictureField))]
  public class PictureFieldItem : BaseFieldItem
  {
    /// <summary>
    /// Базовое поле, содержащее рисунок
    /// </summary>
    /// <param name="creationParams"></param>
    public PictureFieldItem(FieldCreationParams creationParams) : base(creationParams)
    {
      
    }
  }
}
