/*
 * Builds the two-column Property/Value table that NetworkNode.GetProperties merges, with four rows
 * filled from the base class's displayable-value helpers.
 */
using System.Data;

namespace NetworkLayout
{
  public class NfcNodeInfo : NodeInfo
  {
    public override DataTable GetProperties()
    {
      var table = new DataTable();
      table.Columns.Add("Property", typeof(string));
      table.Columns.Add("Value", typeof(string));
      table.Rows.Add(Strings.TwelveNumberedCodes, GetDisplayableTwelveNumberedCode());
      table.Rows.Add(Strings.Dt, GetDisplayableDeviceType());
      table.Rows.Add(Strings.Fw, GetDisplayableFirmwareVersion());
      table.Rows.Add(Strings.Id, GetDisplayableDeviceIdentifier());
      return table;
    }
  }
}
