using System;

namespace EvlaNia.SharePoint
{
  /// <summary>
  ///   A SharePoint library
  /// </summary>
  public class Library
  {
    /// <summary>
    ///   Types of library, according to its base template
    /// </summary>
    public enum BaseTpe
    {
      None = -1,
      GenericList = 0,
      DocumentLibrary = 1,
      Unused = 2,
      DiscussionBoard = 3,
      Survey = 4,
      Issue = 5,
    }
    /// <summary>
    ///   Library id.
    /// </summary>
    public readonly string Id;

    /// <summary>
    ///   Library type.
    /// </summary>
    public readonly BaseTpe BaseType;

    public readonly string Name;

    public Library(string id, string name, BaseTpe baseType)
    {
      // Lower-casing and collapsing doubled braces makes ids match whichever way the server
      // formats them, e.g. "{{AB-12}}" becomes "{ab-12}".
      Id = id.ToLower().Replace("{{", "{").Replace("}}", "}");
      Name = name;
      BaseType = baseType;
    }

    /// <summary>
    ///   Returns a string that represents the current object.
    /// </summary>
    /// <returns>A string that represents the current object.</returns>
    public override string ToString()
    {
      // The library name is what gets shown wherever the object is listed.
      return Name;
    }
  }
}
