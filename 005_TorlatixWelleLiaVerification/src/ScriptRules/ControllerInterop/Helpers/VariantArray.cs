/*
 * Exposes a typed array as IVARIANTArray. Enumeration, the indexer and Count read the stored array
 * reference directly, so later changes to that array show through, and a null array makes each
 * member throw.
 */
using System.Collections;

namespace Torlatix.WelleLia.Verification.ScriptRules.ControllerInterop.Helpers
{
  using TORLATIX.WelleLia;

  /// <summary>
  /// Класс для работы с <see cref="IVARIANTArray"/>
  /// </summary>
  public class VariantArray<T>
    : IVARIANTArray
  {
    private readonly T[] _array;

    public VariantArray(T[] array)
    {
      _array = array;
    }

    public IEnumerator GetEnumerator()
    {
      return _array.GetEnumerator();
    }

    public object this[int index]
    {
      get { return _array[index]; }
    }

    public int Count
    {
      get { return _array.Length; }
    }
  }
}
