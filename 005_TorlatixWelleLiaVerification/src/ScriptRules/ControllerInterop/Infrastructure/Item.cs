/*
 * Lookup entry built by ItemsManager: template path, unique id, tree id and runtime model type.
 */
using System;

namespace Torlatix.WelleLia.Verification.ScriptRules.ControllerInterop.Infrastructure
{
  public class Item
  {
    public string Path { get; set; }
    public int Id { get; set; }
    public int RepresentableTreeId { get; set; }
    public Type Type { get; set; }
  }
}
