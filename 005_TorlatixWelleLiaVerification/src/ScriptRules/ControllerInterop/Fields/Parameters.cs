/*
 * Gives scripts per-character access to a text field's value in the working document.
 * `CharactersParams` finds the field's `TextFieldValue` and builds one `CharacterParams` per
 * character index. All of these share one revision manager, which is checked before each access
 * and incremented after each text edit. `Add` and `Delete` edit the string and its parallel
 * `Flags` array together. Every successful edit records the field id as changed, unless it is
 * already recorded as added.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Torlatix.WelleLia.Verification.Models.Document.Fields;
using Torlatix.WelleLia.Verification.ScriptRules.RunnerContext;
using Torlatix.WelleLia.Verification.ScriptRules.ControllerInterop.Infrastructure;

namespace Torlatix.WelleLia.Verification.ScriptRules.ControllerInterop.Fields
{
  /// <summary>
  /// Stands for one character position of a text field. It holds no copy of the character: each
  /// access resolves the live value and reads at `Index`, so position i always means the current
  /// i-th character.
  /// </summary>
  public class CharacterParams : TORLATIX.WelleLia.ICharacterParams
  {
    private readonly IRevisionManager _revisionManager;
    /// <summary>
    /// Every setter checks this before touching the revision or the value.
    /// </summary>
    private readonly bool _isReadOnly;
    
    protected ExecutionContext ExecutionContext { get; }
    
    protected int FieldId { get; }
    protected int Index { get; set; }
    
    /// <summary>
    /// Document and change log are resolved through the execution context on each access, not
    /// cached.
    /// </summary>
    protected Models.Document.Document Document => ExecutionContext.CommonExecutionContext.ScriptRulesResult.Document;
    protected StructureChanges StructureChanges => ExecutionContext.CommonExecutionContext.ScriptRulesResult.StructureChanges;
    
    protected TextField TextField => (TextField) Document.Fields[FieldId];
    
    /// <summary>
    /// Values are stored by parent field id (found in `FieldsMap`) and then by field id. The getter
    /// returns null at any missing level, or when the stored value is not a `TextFieldValue`.
    /// Example: field 7 whose parent is 2 is read from `FieldValueChunks[2][7]`.
    /// </summary>
    protected TextFieldValue FieldValue
    {
      get
      {
        if (Document.FieldsMap == null || Document.FieldValueChunks == null)
        {
          return null;
        }
        
        if (!Document.FieldsMap.ContainsKey(FieldId))
        {
          return null;
        }
        
        var parentFieldId = Document.FieldsMap[FieldId].ParentFieldId;
        
        if (!Document.FieldValueChunks.ContainsKey(parentFieldId) ||
            !Document.FieldValueChunks[parentFieldId].ContainsKey(FieldId))
        {
          return null;
        }
        
        return Document.FieldValueChunks[parentFieldId][FieldId] as TextFieldValue;
      }
    }
    
    public CharacterParams(
      ExecutionContext executionContext,
      int fieldId,
      int index,
      IRevisionManager revisionManager,
      bool isReadOnly)
    {
      ExecutionContext = executionContext;
      FieldId = fieldId;
      Index = index;
      _revisionManager = revisionManager;
      _isReadOnly = isReadOnly;
      // The check runs after the assignments because `Document` needs `ExecutionContext`; a
      // non-text field throws InvalidOperationException.
      if (!(Document.Fields[FieldId] is TextField))
      {
        throw new InvalidOperationException("Field must be of text type");
      }
    }
    
    #region ICharacterParams Members
    
    public void SetRect(string newRectString, object pageId = null)
    {
      throw new ScriptRuleException(new NotImplementedException(Torlatix.WelleLia.Verification.App_GlobalResources.Rules.ScriptRuleNotImplemented),
        "ICharacterParams.SetRect(String _newRectString, Object _pageId)");
    }
    
    public string Symbol
    {
      get
      {
        // The revision is checked before reading, and the value is assumed to exist with `Index`
        // inside the string.
        _revisionManager.CheckRevision("ICharacterParams.get_Symbol()");
        return FieldValue.Value[Index].ToString();
      }
      set
      {
        if (_isReadOnly)
        {
          throw new ScriptRuleException(
            new NotSupportedException(Torlatix.WelleLia.Verification.App_GlobalResources.Rules.CannotModifyAReadonlyField.Replace(@"%0", TextField.Name)),
            "ICharacterParams.set_Symbol(String _symbol)");
        }
        
        _revisionManager.CheckRevision("ICharacterParams.set_Symbol(String _symbol)");
        // `value?.Length != 1` is also true for null, so null, "" and "ab" are all rejected.
        if (value?.Length != 1)
        {
          throw new ScriptRuleException(new ArgumentException(), "ICharacterParams.set_Symbol(String _symbol)", true);
        }
        // Remove then Insert replaces exactly one character, so the length, the `Flags` alignment
        // and the sibling indexes all stay the same. Example: "cat" with Index 1 and "o" gives
        // "ct", then "cot".
        FieldValue.Value = FieldValue.Value.Remove(Index, 1).Insert(Index, value);
        // The manager is the one shared with the owning collection, so this increment is seen by
        // every sibling wrapper.
        _revisionManager.IncrementRevision();
        // A field already listed as added is not also listed as changed.
        if (!StructureChanges.FieldsChanges.AddedElementsIds.Contains(FieldId))
        {
          StructureChanges.FieldsChanges.ChangedElementsIds.Add(FieldId);
        }
      }
    }
    
    public bool IsSuspicious
    {
      get => throw new ScriptRuleException(new NotImplementedException(Torlatix.WelleLia.Verification.App_GlobalResources.Rules.ScriptRuleNotImplemented),
        "ICharacterParams.get_IsSuspicious()");
      set => throw new ScriptRuleException(new NotImplementedException(Torlatix.WelleLia.Verification.App_GlobalResources.Rules.ScriptRuleNotImplemented),
        "ICharacterParams.set_IsSuspicious(Boolean _isSuspicious)");
    }
    
    public bool NeedVerification
    {
      get
      {
        _revisionManager.CheckRevision("ICharacterParams.get_NeedVerification()");
        // `Flags` runs parallel to the string, one entry per character; `Uncertain` is what marks
        // a character as needing verification.
        return FieldValue.Flags[Index] == CharType.Uncertain;
      }
      set
      {
        if (_isReadOnly)
        {
          throw new ScriptRuleException(
            new NotSupportedException(Torlatix.WelleLia.Verification.App_GlobalResources.Rules.CannotModifyAReadonlyField.Replace(@"%0", TextField.Name)),
            "ICharacterParams.set_NeedVerification(Boolean _needVerification)");
        }
        
        _revisionManager.CheckRevision("ICharacterParams.set_NeedVerification(Boolean _needVerification)");
        // true maps to `Uncertain` and false to `Normal`. Only the flag changes, so the revision
        // is not incremented here, unlike text edits.
        FieldValue.Flags[Index] = value ? CharType.Uncertain : CharType.Normal;
        if (!StructureChanges.FieldsChanges.AddedElementsIds.Contains(FieldId))
        {
          StructureChanges.FieldsChanges.ChangedElementsIds.Add(FieldId);
        }
      }
    }
    
    public TORLATIX.WelleLia.IRect Rect => throw new ScriptRuleException(
      new NotImplementedException(Torlatix.WelleLia.Verification.App_GlobalResources.Rules.ScriptRuleNotImplemented), "ICharacterParams.get_Rect()");
    public int PageId => throw new ScriptRuleException(new NotImplementedException(Torlatix.WelleLia.Verification.App_GlobalResources.Rules.ScriptRuleNotImplemented),
      "ICharacterParams.get_PageId()");
    public int Confidence => throw new ScriptRuleException(new NotImplementedException(Torlatix.WelleLia.Verification.App_GlobalResources.Rules.ScriptRuleNotImplemented),
      "ICharacterParams.get_Confidence()");
    
    public bool NeedGroupVerification
    {
      get => throw new ScriptRuleException(new NotImplementedException(Torlatix.WelleLia.Verification.App_GlobalResources.Rules.ScriptRuleNotImplemented),
        "ICharacterParams.get_NeedGroupVerification()");
      set => throw new ScriptRuleException(new NotImplementedException(Torlatix.WelleLia.Verification.App_GlobalResources.Rules.ScriptRuleNotImplemented),
        "ICharacterParams.set_NeedGroupVerification(Boolean _needGroupVerification)");
    }
    
    public int Lang
    {
      get => throw new ScriptRuleException(new NotImplementedException(Torlatix.WelleLia.Verification.App_GlobalResources.Rules.ScriptRuleNotImplemented),
        "ICharacterParams.get_Lang()");
      set => throw new ScriptRuleException(new NotImplementedException(Torlatix.WelleLia.Verification.App_GlobalResources.Rules.ScriptRuleNotImplemented),
        "ICharacterParams.set_Lang(Int32 _lang)");
    }
    
    #endregion
  }
  
  /// <summary>
  /// Holds the whole character sequence of one text field. `InnerParams` keeps one
  /// `CharacterParams` for each index from 0 to Length-1, and `Add`/`Delete` keep that count equal
  /// to the string length.
  /// </summary>
  public class CharactersParams : TORLATIX.WelleLia.ICharactersParams, System.Collections.IEnumerable
  {
    /// <summary>
    /// Not readonly: it is null while the field has no value, and the `TextFieldValue` setter
    /// replaces it when a value is created.
    /// </summary>
    private IRevisionManager _revisionManager;
    private readonly bool _isReadOnly;

    protected ExecutionContext ExecutionContext { get; }
    
    protected List<CharacterParams> InnerParams { get; }
    
    protected int FieldId { get; }
    
    protected TextField TextField => (TextField) Document.Fields[FieldId];
    
    /// <summary>
    /// Same two-level lookup as `CharacterParams.FieldValue`; null means the field has no value
    /// yet.
    /// </summary>
    protected TextFieldValue TextFieldValue
    {
      get
      {
        if (Document.FieldsMap == null || Document.FieldValueChunks == null)
        {
          return null;
        }
        
        if (!Document.FieldsMap.ContainsKey(FieldId))
        {
          return null;
        }
        
        var parentFieldId = Document.FieldsMap[FieldId].ParentFieldId;
        
        if (!Document.FieldValueChunks.ContainsKey(parentFieldId) ||
            !Document.FieldValueChunks[parentFieldId].ContainsKey(FieldId))
        {
          return null;
        }
        
        return Document.FieldValueChunks[parentFieldId][FieldId] as TextFieldValue;
      }
      
      // Creates any missing chunk dictionaries, stores the value under parent id and field id, and
      // binds a new revision manager to it. It returns without storing anything when `FieldsMap`
      // is null.
      private set
      {
        if (Document.FieldsMap == null)
        {
          return;
        }
        
        var parentFieldId = Document.FieldsMap[FieldId].ParentFieldId;
        
        if (Document.FieldValueChunks == null)
        {
          Document.FieldValueChunks = new Dictionary<int, IDictionary<int, FieldValue>>();
        }
        
        if (!Document.FieldValueChunks.ContainsKey(parentFieldId))
        {
          Document.FieldValueChunks[parentFieldId] = new Dictionary<int, FieldValue>();
        }
        
        if (Document.FieldValueChunks[parentFieldId].ContainsKey(FieldId))
        {
          Document.FieldValueChunks[parentFieldId][FieldId] = value;
        }
        else
        {
          Document.FieldValueChunks[parentFieldId].Add(FieldId, value);
        }
        
        // This only runs from `Add` when there was no value, so `InnerParams` is still empty and
        // no existing wrapper keeps an older manager.
        _revisionManager = new RevisionManager(value);
      }
    }
    
    protected Models.Document.Document Document => ExecutionContext.CommonExecutionContext.ScriptRulesResult.Document;
    protected StructureChanges StructureChanges => ExecutionContext.CommonExecutionContext.ScriptRulesResult.StructureChanges;

    public CharactersParams(ExecutionContext executionContext, int fieldId, bool isReadOnly)
    {
      ExecutionContext = executionContext;
      FieldId = fieldId;
      _isReadOnly = isReadOnly;
      
      // The key is checked before the indexer and cast, so a missing or non-text field throws
      // InvalidOperationException.
      if (Document.Fields == null || !Document.Fields.ContainsKey(FieldId) || !(Document.Fields[FieldId] is TextField))
      {
        throw new InvalidOperationException("Params can be only applicable to text fields");
      }
      
      // Without a value the manager stays null, so the indexer, `Count` and `GetEnumerator` skip
      // the revision check through `?.`.
      if (TextFieldValue != null)
      {
        _revisionManager = new RevisionManager(TextFieldValue);
      }
      
      // Builds one wrapper per character, all sharing the manager and read-only flag; with no
      // value, `Count` starts at 0.
      InnerParams = Enumerable.Range(0, TextFieldValue?.Value?.Length ?? 0)
        .Select(i => new CharacterParams(executionContext, fieldId, i, _revisionManager, _isReadOnly))
        .ToList();
    }
    
    #region ICharactersParams Members
    
    public void Add(object value, object position = null)
    {
      if (_isReadOnly)
      {
        throw new ScriptRuleException(
          new NotSupportedException(Torlatix.WelleLia.Verification.App_GlobalResources.Rules.CannotModifyAReadonlyField.Replace(@"%0", TextField.Name)),
          "ICharactersParams.Add(Object _value, Object _position)");
      }
      
      // The first `Add` on an empty field creates an empty value and flags through the private
      // setter. That setter also creates the revision manager used by the next line.
      if (TextFieldValue == null)
      {
        TextFieldValue = new TextFieldValue()
        {
          FieldType = FieldType.Text,
          FieldUniqueId = FieldId,
          Value = string.Empty,
          Flags = Array.Empty<CharType>()
        };
      }
      
      _revisionManager.CheckRevision("ICharactersParams.Add(Object _value, Object _position)");
      // An omitted COM optional argument (`Missing.Value`) and null both mean append at the end; a
      // non-int position fails the unboxing cast.
      var pos = (int?) (position == System.Reflection.Missing.Value ? null : position);
      var innerParamsPosition = pos ?? InnerParams.Count;
      // Valid positions run from 0 to `Count` inclusive, where `Count` appends.
      if (innerParamsPosition < 0 || innerParamsPosition > InnerParams.Count)
      {
        throw new ScriptRuleException(new IndexOutOfRangeException(Torlatix.WelleLia.Verification.App_GlobalResources.Rules.ScriptIndexOutOfTheRange),
          "ICharactersParams.Add(Object _value, Object _position)");
      }

      var newString = GetNewString(value);
      // Text and flags are spliced at the same position so they stay parallel. Example: "abc" with
      // `Add("XY", 1)` gives "aXYbc", with two `Normal` flags inserted at 1 and 2.
      TextFieldValue.Value = TextFieldValue.Value.Insert(innerParamsPosition, newString);
      _revisionManager.IncrementRevision();
      var newFlags = GetFlags(value);
      TextFieldValue.Flags = TextFieldValue.Flags.Take(innerParamsPosition).Concat(newFlags).Concat(TextFieldValue.Flags.Skip(innerParamsPosition)).ToArray();
      
      // New wrappers cover the last indexes rather than the insert position, because each wrapper
      // reads by index; the list only needs one wrapper per index. Example: length 3 to 5 adds
      // wrappers for indexes 3 and 4.
      InnerParams.AddRange(Enumerable.Range(TextFieldValue.Value.Length - newString.Length, newString.Length)
        .Select(i => new CharacterParams(ExecutionContext, FieldId, i, _revisionManager, _isReadOnly)));
      if (!StructureChanges.FieldsChanges.AddedElementsIds.Contains(FieldId))
      {
        StructureChanges.FieldsChanges.ChangedElementsIds.Add(FieldId);
      }
    }
    
    public void Delete(int position, object count = null)
    {
      if (_isReadOnly)
      {
        throw new ScriptRuleException(
          new NotSupportedException(Torlatix.WelleLia.Verification.App_GlobalResources.Rules.CannotModifyAReadonlyField.Replace(@"%0", TextField.Name)),
          "ICharactersParams.Delete(Int32 _position, Object _count)");
      }
      
      if (TextFieldValue == null)
      {
        return;
      }
      
      _revisionManager.CheckRevision("ICharactersParams.Delete(Int32 _position, Object _count)");
      // An omitted or null count means one character.
      var removeCount = (int?) (count == System.Reflection.Missing.Value ? null : count) ?? 1;
      // position must be in [0, Count), position + count must not exceed `Count`, and count must
      // not be negative. Example: with `Count` 5, `Delete(3, 2)` passes but `Delete(3, 3)` throws.
      if (position < 0 || position >= InnerParams.Count || position + removeCount > InnerParams.Count || removeCount < 0)
      {
        throw new ScriptRuleException(new IndexOutOfRangeException(Torlatix.WelleLia.Verification.App_GlobalResources.Rules.ScriptIndexOutOfTheRange),
          "ICharactersParams.Delete(Int32 _position, Object _count)");
      }
      
      TextFieldValue.Value = TextFieldValue.Value.Remove(position, removeCount);
      _revisionManager.IncrementRevision();
      // Keeps only the flags outside the removed range [position, position + removeCount).
      TextFieldValue.Flags = TextFieldValue.Flags.Where((flag, i) => i < position || !(i < position + removeCount)).ToArray();
      // Wrappers are dropped from the end for the same reason `Add` appends them: the remaining
      // indexes 0..Length-1 still each have one wrapper.
      InnerParams.RemoveRange(InnerParams.Count - removeCount, removeCount);
      if (!StructureChanges.FieldsChanges.AddedElementsIds.Contains(FieldId))
      {
        StructureChanges.FieldsChanges.ChangedElementsIds.Add(FieldId);
      }
    }
    
    public TORLATIX.WelleLia.ICharacterParams this[int index]
    {
      get
      {
        // Out-of-range indexes are reported as a ScriptRuleException wrapping
        // IndexOutOfRangeException.
        _revisionManager?.CheckRevision("ICharactersParams.get_Item(Int32 _index)");
        
        if (index >= 0 && index < Count)
        {
          return InnerParams[index];
        }
        
        throw new ScriptRuleException(new IndexOutOfRangeException(Torlatix.WelleLia.Verification.App_GlobalResources.Rules.ScriptIndexOutOfTheRange),
          "ICharactersParams.get_Item(Int32 _index)");
      }
    }
    
    public int Count
    {
      get
      {
        _revisionManager?.CheckRevision("ICharactersParams.get_Count");
        return InnerParams.Count;
      }
    }
    #endregion

    #region IEnumerable Members
    public System.Collections.IEnumerator GetEnumerator()
    {
      _revisionManager?.CheckRevision("ICharactersParams.GetEnumerator()");
      return InnerParams.GetEnumerator();
    }
    #endregion
    
    #region Private API
    
    /// <summary>
    /// Turns any accepted input into the text to insert. A char gives one character and a string is
    /// used as is. A character wrapper gives its `Symbol`, a collection gives its symbols joined in
    /// order, and anything else gives its `ToString()`.
    /// </summary>
    private string GetNewString(object value)
    {
      switch (value)
      {
        case char valueChar:
          return valueChar.ToString();
        case string valueString:
          return valueString;
        case TORLATIX.WelleLia.ICharacterParams valueParams:
          return valueParams.Symbol;
        case TORLATIX.WelleLia.ICharactersParams valueParams:
          return ((System.Collections.IEnumerable) valueParams).Cast<TORLATIX.WelleLia.ICharacterParams>()
            .Select(param => param.Symbol).Aggregate(string.Empty, (seed, next) => seed + next);
        default:
          return value.ToString();
      }
    }
    
    /// <summary>
    /// Вычисляет типы переданных поправляемых символов
    /// </summary>
    /// <param name="value">Символ или коллекция символов</param>
    /// <returns>Типы символов</returns>
    private IEnumerable<CharType> GetFlags(object value)
    {
      // Mirrors `GetNewString` branch by branch, so the number of flags equals the number of
      // inserted characters. Plain text gets `Normal`, while wrappers carry over their
      // `NeedVerification` as `Uncertain`.
      switch (value)
      {
        case char _:
          return Enumerable.Repeat(CharType.Normal, 1);
        case string valueString:
          return Enumerable.Repeat(CharType.Normal, valueString.Length);
        case TORLATIX.WelleLia.ICharacterParams valueParams:
          return Enumerable.Repeat(valueParams.NeedVerification ? CharType.Uncertain : CharType.Normal, 1);
        // Reading `NeedVerification` on each source wrapper runs that wrapper's own revision
        // check.
        case TORLATIX.WelleLia.ICharactersParams valueParams:
          return ((System.Collections.IEnumerable) valueParams).Cast<TORLATIX.WelleLia.ICharacterParams>()
            .Select(param => param.NeedVerification ? CharType.Uncertain : CharType.Normal);
        default:
          return Enumerable.Repeat(CharType.Normal, value.ToString().Length);
      }
    }
    #endregion
  }
}
