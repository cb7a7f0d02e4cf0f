/*
 * Registers script-rule services in Autofac: singleton field item and empty value factories, each
 * reflected format parser as a singleton of its own type, and a delegate that chooses the parser
 * for a text field. The delegate uses a text-type-to-parser map built once at load.
 */
using System;
using System.Linq;
using System.Reflection;
using Torlatix.WelleLia.Verification.Models.Document;
using Torlatix.WelleLia.Verification.Models.Document.Fields;
using Torlatix.WelleLia.Verification.Models.Document.Validators;
using Torlatix.WelleLia.Verification.ScriptRules.ControllerInterop.Fields;
using Torlatix.WelleLia.Verification.ScriptRules.FormatParsers;
using Torlatix.WelleLia.Verification.ScriptRules.RunnerContext;
using Autofac;

namespace Torlatix.WelleLia.Verification.ScriptRules.ControllerInterop.Infrastructure
{
  public class ScriptRulesCommonModule
    : Autofac.Module
  {
    protected override void Load(ContainerBuilder builder)
    {
      base.Load(builder);

      builder.RegisterType<FieldItemFactory>()
        .As<IFieldItemFactory>()
        .SingleInstance();

      builder.RegisterType<EmptyFieldValueFactory>()
        .As<IEmptyFieldValueFactory>()
        .SingleInstance();

      var formatParserInterface = typeof(IFormatParser<>);
      // Only the assembly that declares IFormatParser<> is scanned; a type qualifies if any
      // interface it implements is a closed form of it.
      var parserTypes = formatParserInterface.Assembly.GetTypes()
        .Where(type => type.GetInterfaces().Any(@interface => @interface.IsGenericType && @interface.GetGenericTypeDefinition() == formatParserInterface))
        .ToArray();

      // A parser contributes one entry per TextFieldTypeAttribute; ToDictionary throws during
      // loading if two parsers claim the same text type.
      var mapping = parserTypes.SelectMany(parser => parser.GetCustomAttributes(typeof(TextFieldTypeAttribute))
        .Select(attr => new
        {
          TextType = ((TextFieldTypeAttribute)attr).TextFieldType,
          ParserType = parser
        })).ToDictionary(pair => pair.TextType, pair => pair.ParserType);

      foreach (var parser in parserTypes)
        builder.RegisterType(parser).AsSelf().SingleInstance();

      builder.Register<Func<Document, int, IFormatParser<FormattedValueBase>>>(context =>
      {
        // The context passed to the registration is only valid during that resolve, so a fresh
        // IComponentContext is resolved for the delegate to keep.
        context = context.Resolve<IComponentContext>();

        return (document, fieldId) =>
        {
          var field = document.Fields[fieldId] as TextField;

          if (field == null)
            return null;

          FieldValidator validator = document.Validators?.ContainsKey(field.ValidatorId) == true ? document.Validators[field.ValidatorId] : null;

          // Throws KeyNotFoundException when no parser is attributed with this text type.
          var fieldParserType = mapping[field.TextType];

          if (validator != null)
            return context.Resolve(fieldParserType, new PositionalParameter(0, validator)) as IFormatParser<FormattedValueBase>;

          return context.Resolve(fieldParserType) as IFormatParser<FormattedValueBase>;
        };
      });
    }
  }
}
