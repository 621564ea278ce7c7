/*
 * Named persistent object that stores an HTML string of unlimited length together with an integer
 * `AltezzaHTML`. It inherits `Name` from `NamedBaseObject`.
 */
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Xpo;
using DevExpress.ExpressApp.Editors;

namespace XPVisiteMediche.Module
{
    [DefaultClassOptions]
    public class StringInSpecialFormatProperties : NamedBaseObject
    {
        private int _AltezzaHTML;
        private string htmlStringProperty;

        public StringInSpecialFormatProperties(Session session) : base(session) { }

        /// <summary>
        /// Unlimited size keeps long HTML from being cut off at the default string length.
        /// </summary>
        [VisibleInListView(true)]
        [Size(SizeAttribute.Unlimited)]
        public string HtmlStringProperty
        {
            get { return htmlStringProperty; }
            set { SetPropertyValue<string>("HtmlStringProperty", ref htmlStringProperty, value); }
        }

        public int AltezzaHTML
        {
            get { return _AltezzaHTML; }
            set { SetPropertyValue("AltezzaHTML", ref _AltezzaHTML, value); }
        }
    }
}
