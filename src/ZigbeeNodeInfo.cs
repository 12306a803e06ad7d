/*
 * Holds a Zigbee node's inter-PAN scan flag and model identifier, and reports its properties as an
 * empty table with two string columns.
 */
using System.Data;

namespace NetworkLayout
{
    public class ZigbeeNodeInfo : NodeInfo
    {
        public ZigbeeNodeInfo()
        {
            // Set in the constructor, so every new instance starts with its properties marked as
            // read.
            PropertiesRead = true;
        }

        public bool InterPanScanResult { get; set; }

        public string ModelIdentifier { get; set; }

        public override DataTable GetProperties()
        {
            var table = new DataTable();
            table.Columns.Add("PropertyId", typeof(string));
            table.Columns.Add("Value", typeof(string));

            return table;
        }
    }
}
