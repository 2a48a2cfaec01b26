/*
 * Holds one seller profile as plain mutable state, shaped so a JSON object can be read into it
 * with Newtonsoft.Json. Each lower-case, snake_case property name stands for a JSON key, and each
 * property only reads or writes its private backing field. Image entries and the showroom address
 * are held as ZooplaCoUkUserImages and ZooplaCoUkShowroomAddress objects. No member checks its
 * value or ties it to any other.
 */
using System.Diagnostics;
using Newtonsoft.Json;
using System.Runtime.CompilerServices;

namespace Obsalin
{
  public class ZooplaCoUkUserData
  {
    /// <summary>
    /// Every backing field is hidden from the debugger, so only the properties show when an
    /// instance is inspected.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string aboutValue;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool anonymousValue;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool hasPhoneValue;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private int idValue;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private ZooplaCoUkUserImages[] imagesValue;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool isBannedValue;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool isBusinessValue;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool isPhoneVisibleValue;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string langValue;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private object locationsValue;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string nameValue;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private bool nameProvidedValue;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string phoneValue;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private ZooplaCoUkShowroomAddress showroomAddressValue;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string verificationStatusValue;

    public string about
    {
      get => this.aboutValue;
      set => this.aboutValue = value;
    }

    public bool anonymous
    {
      get => this.anonymousValue;
      set => this.anonymousValue = value;
    }

    public bool has_phone
    {
      get => this.hasPhoneValue;
      set => this.hasPhoneValue = value;
    }

    /// <summary>
    /// When unset this reads 0, and the bool flags read false, so a missing key can't be told apart
    /// from a real zero or false.
    /// </summary>
    public int id
    {
      get => this.idValue;
      set => this.idValue = value;
    }

    /// <summary>
    /// This is null when the key is missing, and a JSON null inside the array gives a null entry,
    /// so check both before looping.
    /// </summary>
    public ZooplaCoUkUserImages[] images
    {
      get => this.imagesValue;
      set => this.imagesValue = value;
    }

    public bool is_banned
    {
      get => this.isBannedValue;
      set => this.isBannedValue = value;
    }

    public bool is_business
    {
      get => this.isBusinessValue;
      set => this.isBusinessValue = value;
    }

    public bool is_phone_visible
    {
      get => this.isPhoneVisibleValue;
      set => this.isPhoneVisibleValue = value;
    }

    public string lang
    {
      get => this.langValue;
      set => this.langValue = value;
    }

    /// <summary>
    /// Typed as object, so the value keeps whatever shape the JSON carries. With Newtonsoft.Json a
    /// nested array or object arrives as a JToken, which callers must inspect before use.
    /// </summary>
    public object locations
    {
      get => this.locationsValue;
      set => this.locationsValue = value;
    }

    public string name
    {
      get => this.nameValue;
      set => this.nameValue = value;
    }

    public bool name_provided
    {
      get => this.nameProvidedValue;
      set => this.nameProvidedValue = value;
    }

    public string phone
    {
      get => this.phoneValue;
      set => this.phoneValue = value;
    }

    public ZooplaCoUkShowroomAddress showroom_address
    {
      get => this.showroomAddressValue;
      set => this.showroomAddressValue = value;
    }

    public string verification_status
    {
      get => this.verificationStatusValue;
      set => this.verificationStatusValue = value;
    }

    public ZooplaCoUkUserData()
    {
    }
  }
}
