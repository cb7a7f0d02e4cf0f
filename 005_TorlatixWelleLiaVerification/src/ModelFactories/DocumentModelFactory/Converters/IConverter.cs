/*
 * Turns one value of type TIn into a value of type TOut.
 */
namespace Torlatix.WelleLia.Verification.ModelFactories.DocumentModelFactory.Converters
{
    public interface IConverter<TIn, TOut>
    {
        TOut Convert(TIn value);
    }
}
