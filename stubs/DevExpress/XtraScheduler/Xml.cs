// Stand-in for the scheduler's XML helpers (DevExpress.XtraScheduler.Xml): resource ids of an
// appointment kept as <ApptResourceList><ApptResource Type="..." Id="..."/></ApptResourceList>, and
// reminder lists kept as <Reminders><Reminder AlertTime="..." TimeBeforeStart="..."/></Reminders>.
// A stand-in: only what the project calls.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;
using System.Xml.Linq;

namespace DevExpress.XtraScheduler.Xml
{
    /// <summary>Reads one ApptResource element back into the key it stands for.</summary>
    public class AppointmentResourceIdXmlLoader
    {
        readonly XmlNode node;
        public AppointmentResourceIdXmlLoader(XmlNode node) { this.node = node; }

        public object ObjectFromXml()
        {
            string type = node.Attributes?["Type"]?.Value;
            string id = node.Attributes?["Id"]?.Value;
            if (id == null) throw new XmlException("Resource id element without an Id attribute: " + node.OuterXml);
            switch (type)
            {
                case "System.Guid": return new Guid(id);
                case "System.Int32": return int.Parse(id, CultureInfo.InvariantCulture);
                default: return id;
            }
        }
    }

    public class ReminderInfo
    {
        public DateTime AlertTime { get; set; }
        public TimeSpan TimeBeforeStart { get; set; }
    }

    public class AppointmentReminderInfo
    {
        public List<ReminderInfo> ReminderInfos { get; } = new List<ReminderInfo>();

        public string ToXml()
        {
            var root = new XElement("Reminders");
            foreach (ReminderInfo r in ReminderInfos)
                root.Add(new XElement("Reminder",
                    new XAttribute("AlertTime", r.AlertTime.ToString("o", CultureInfo.InvariantCulture)),
                    new XAttribute("TimeBeforeStart", r.TimeBeforeStart.ToString("c", CultureInfo.InvariantCulture))));
            return root.ToString(SaveOptions.DisableFormatting);
        }

        public void FromXml(string xml)
        {
            XElement root = XElement.Parse(xml);
            ReminderInfos.Clear();
            foreach (XElement e in root.Elements("Reminder"))
                ReminderInfos.Add(new ReminderInfo
                {
                    AlertTime = DateTime.Parse((string)e.Attribute("AlertTime"), CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind),
                    TimeBeforeStart = TimeSpan.Parse((string)e.Attribute("TimeBeforeStart"), CultureInfo.InvariantCulture)
                });
        }
    }
}
