/*
 * Maps a template-scheme assemblies description onto the document model's assemblies object. File
 * names are copied, and the script-rule and reference collections are converted element by element
 * into new arrays. A null input yields null, and each optional part that is missing stays null in
 * the result.
 */
using System.Linq;
using Torlatix.WelleLia.Verification.Models.Document.Assembly;
using Assemblies = Torlatix.WelleLia.Verification.Models.Document.Assembly.Assemblies;
using AssemblyReferenceType = Torlatix.WelleLia.Verification.BusinessModels.TemplateScheme.AssemblyReferenceType;

namespace Torlatix.WelleLia.Verification.ModelFactories.DocumentModelFactory.Converters
{
    public class AssembliesConverter : IConverter<BusinessModels.TemplateScheme.Assemblies, 
        Models.Document.Assembly.Assemblies>
    {
        public Assemblies Convert(BusinessModels.TemplateScheme.Assemblies assembliesInfo)
        {
            if (assembliesInfo == null)
            {
                return null;
            }
            
            return new Assemblies
            {
                CustomAssemblyScriptFilename = assembliesInfo.CustomAssemblyScript?.FileName,
                GlobalRulesModuleFilename = assembliesInfo.GlobalRulesModule?.FileName,
                ScriptRules = assembliesInfo.ScriptRule?
                    .Select(x =>  new ScriptRuleAssembly { Filename = x.FileName, RuleDefRef = x.RuleDefRef }).ToArray(),
                References = assembliesInfo.Reference?
                    .Select(x => new AssemblyReference { FullName = x.FullName, OriginalName = x.OriginalName, OriginalPath = x.OriginalPath, Type = (AssemblyReferenceType) x.Type }).ToArray()
            };
        }
    }
}
