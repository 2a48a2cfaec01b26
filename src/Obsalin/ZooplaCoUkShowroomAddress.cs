/*
 * Holds the postal address and map position of a seller's showroom as plain strings, filled from
 * JSON through property names that match its keys. Every property reads or writes its own field.
 * No part is checked or required, so any of them may be null.
 */
using System.Diagnostics;
using Newtonsoft.Json;
using System.Runtime.CompilerServices;

namespace Obsalin
{
  public class ZooplaCoUkShowroomAddress
  {
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string pincodeValue;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string addressLine1Value;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string addressLine2Value;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string localityValue;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string cityValue;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string stateValue;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string latitudeValue;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private string longitudeValue;

    /// <summary>
    /// Unlike the other properties, this name starts upper-case. Newtonsoft.Json matches names
    /// case-insensitively when reading, but writes the key back out as Pincode.
    /// </summary>
    public string Pincode
    {
      get => this.pincodeValue;
      set => this.pincodeValue = value;
    }

    public string addressLine1
    {
      get => this.addressLine1Value;
      set => this.addressLine1Value = value;
    }

    public string addressLine2
    {
      get => this.addressLine2Value;
      set => this.addressLine2Value = value;
    }

    public string locality
    {
      get => this.localityValue;
      set => this.localityValue = value;
    }

    public string city
    {
      get => this.cityValue;
      set => this.cityValue = value;
    }

    public string state
    {
      get => this.stateValue;
      set => this.stateValue = value;
    }

    /// <summary>
    /// The coordinate is kept as text, so a caller that needs a number must parse it. Parsing with
    /// the invariant culture keeps a decimal point from being misread under a locale that uses
    /// commas.
    /// </summary>
    public string latitude
    {
      get => this.latitudeValue;
      set => this.latitudeValue = value;
    }

    public string longitude
    {
      get => this.longitudeValue;
      set => this.longitudeValue = value;
    }

    public ZooplaCoUkShowroomAddress()
    {
    }
  }
}
