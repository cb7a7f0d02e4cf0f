using System;
using Torlatix.WelleLia.Verification.ScriptRules.RunnerContext;

namespace Torlatix.WelleLia.Verification.ScriptRules.ControllerInterop.Fields
{
  /// <summary>
  /// Параметры создания объекта
  /// </summary>
  public class FieldCreationParams
  {
    /// <summary>
    /// Контекст выполнения
    /// </summary>
    public ExecutionBundle ExecutionBundle { get; set; }
    /// <summary>
    /// Уникальный id поля
    /// </summary>
    public int UniqueId { get; set; }
    /// <summary>
    /// Тип поля
    /// </summary>
    public Type FieldType { get; set; }
    /// <summary>
    /// id дочерних полей объекта
    /// </summary>
    public System.Collections.Generic.IEnumerable<int> ChildrenIds { get; set; }
  }
}
