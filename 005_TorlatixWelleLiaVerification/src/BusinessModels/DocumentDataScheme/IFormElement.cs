/*
 * Declares the identifier, name and hidden flag shared by form elements.
 */
namespace Torlatix.WelleLia.Verification.BusinessModels.DocumentDataScheme {
    public interface IFormElement {
        int Id { get; set; }
        string Name { get; set; }
        bool IsHidden { get; set; }
    }
}
