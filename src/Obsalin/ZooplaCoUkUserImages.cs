/*
 * Holds one profile image entry read from JSON: an external id, a height, a numeric id and a link,
 * each a property over its own field with no checks.
 */
using System.Diagnostics;
using Newtonsoft.Json;
using System.Runtime.CompilerServices;

namespace Obsalin
{
  public class ZooplaCoUkUserImages
  {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string externalIdValue;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int heightValue;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private long idValue;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string urlValue;

    public string external_id
    {
      get => this.externalIdValue;
      set => this.externalIdValue = value;
    }

    public int height
    {
      get => this.heightValue;
      set => this.heightValue = value;
    }

    /// <summary>
    /// This id is a long, wider than the int id on ZooplaCoUkUserData, so narrowing it to int can
    /// overflow.
    /// </summary>
    public long id
    {
      get => this.idValue;
      set => this.idValue = value;
    }

    public string url
    {
      get => this.urlValue;
      set => this.urlValue = value;
    }

    public ZooplaCoUkUserImages()
    {
    }
  }
}
