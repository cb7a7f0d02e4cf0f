using System;

namespace Torlatix.WelleLia.Verification.ScriptRules.ControllerInterop.Fields
{
  /// <summary>
  /// Атрибут, описывающий привязанный класс поля документа
  /// </summary>
  [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = false)]
  public class DocumentFieldTypeAttribute : Attribute
  {
    /// <summary>
    /// Тип поля документа, которое можно создавать с помощью этого класса
    /// </summary>
    public Type DocumentFieldType { get; }

    /// <summary>
    /// Конструктор для класса
    /// </summary>
    /// <param name="documentFieldType"></param>
    public DocumentFieldTypeAttribute(Type documentFieldType)
    {
      // The class can carry this attribute more than once (AllowMultiple), so one script class can
      // serve several document field types. Subclasses do not inherit it, so each class has to
      // declare its own types.
      DocumentFieldType = documentFieldType;
    }
  }
}
