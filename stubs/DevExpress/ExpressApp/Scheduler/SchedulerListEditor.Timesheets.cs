// Stand-in for the scheduler list editor of the application framework
// (DevExpress.ExpressApp.Scheduler: SchedulerListEditorBase, SourceObjectHelper;
// DevExpress.ExpressApp.Scheduler.Win: SchedulerListEditor, ResourceDataSourceCreatedEventArgs).
// A stand-in: a scheduler control whose appointments are the list view's events (IEvent) and whose
// resources are the objects of the resource class the events are linked to; an appointment added to
// the storage becomes a new event in the view's object space.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Base.General;
using DevExpress.Xpo;
using DevExpress.XtraScheduler;
using DevExpress.XtraScheduler.Xml;

namespace DevExpress.ExpressApp.Scheduler
{
    public class SourceObjectHelper
    {
        public object GetSourceObject(Appointment appointment) { return appointment?.SourceObject; }
    }

    public abstract class SchedulerListEditorBase : ListEditor
    {
        protected SchedulerListEditorBase(IModelListView model) : base(model) { }
        public SourceObjectHelper SourceObjectHelper { get; } = new SourceObjectHelper();
        public abstract SchedulerControl SchedulerControl { get; }
        public SchedulerStorage StorageBase { get { return SchedulerControl?.Storage; } }
        public event EventHandler<Win.ResourceDataSourceCreatedEventArgs> ResourceDataSourceCreated;
        protected void OnResourceDataSourceCreated(object dataSource) { ResourceDataSourceCreated?.Invoke(this, new Win.ResourceDataSourceCreatedEventArgs(dataSource)); }
    }
}

namespace DevExpress.ExpressApp.Scheduler.Win
{
    public class ResourceDataSourceCreatedEventArgs : EventArgs
    {
        public ResourceDataSourceCreatedEventArgs(object dataSource) { DataSource = dataSource; }
        public object DataSource { get; }
    }

    public partial class SchedulerListEditor : SchedulerListEditorBase
    {
        SchedulerControl control;
        public SchedulerListEditor(IModelListView model) : base(model) { }
        public override SchedulerControl SchedulerControl { get { return Control as SchedulerControl; } }
        /// <summary>The resources: an XPCollection of the resource class, filtered by its Criteria.</summary>
        public object ResourcesDataSource { get; private set; }
        public DateNavigator DateNavigator { get; } = new DateNavigator();

        Session Session { get { return ((Xpo.XPObjectSpace)View.ObjectSpace).Session; } }

        protected override object CreateControlsCore()
        {
            control = new SchedulerControl();
            control.Storage.Read = ReadAppointments;
            control.Storage.Write = AddAppointment;
            Type resourceType = ResourceType(View.ObjectTypeInfo.Type);
            if (resourceType != null)
            {
                var resources = new XPCollection(Session, resourceType);
                ResourcesDataSource = resources;
                control.Storage.Resources.Read = () => resources.Cast<IResource>().Select(r => new Resource(r.Id, r.Caption)).ToList();
                OnResourceDataSourceCreated(resources);
            }
            return control;
        }

        /// <summary>The class of the resources: the element class of the event's first collection of IResource objects.</summary>
        static Type ResourceType(Type eventType)
        {
            return eventType.GetProperties().Select(p => p.PropertyType).Where(t => t.IsGenericType && typeof(XPBaseCollection).IsAssignableFrom(t))
                .Select(t => t.GetGenericArguments()[0]).FirstOrDefault(t => typeof(IResource).IsAssignableFrom(t));
        }


        IList<Appointment> ReadAppointments(string filter)
        {
            CriteriaOperator criteria = string.IsNullOrEmpty(filter) ? null : CriteriaOperator.Parse(filter);
            var list = new List<Appointment>();
            foreach (IEvent e in List)
            {
                if (!ReferenceEquals(criteria, null) && !Data.Filtering.Helpers.Evaluation.Fit(e, criteria, Session)) continue;
                var a = new Appointment(AppointmentType.Normal)
                {
                    Start = e.StartOn, End = e.EndOn, AllDay = e.AllDay, Subject = e.Subject, Description = e.Description, Location = e.Location,
                    StatusKey = e.Status, LabelKey = e.Label, ResourceId = FirstResourceId(e.ResourceId), SourceObject = e
                };
                foreach (var m in control.Storage.Appointments.CustomFieldMappings)
                    a.CustomFields[m.Name] = e.GetType().GetProperty(m.Member)?.GetValue(e);
                list.Add(a);
            }
            return list;
        }

        static object FirstResourceId(string xml)
        {
            if (string.IsNullOrEmpty(xml)) return null;
            var doc = new XmlDocument { XmlResolver = null };
            doc.LoadXml(xml);
            XmlNode first = doc.DocumentElement.FirstChild;
            return first == null ? null : new AppointmentResourceIdXmlLoader(first).ObjectFromXml();
        }

        /// <summary>A new event of the list's class in the view's object space, with the appointment's values.</summary>
        void AddAppointment(Appointment a)
        {
            var e = (IEvent)View.ObjectSpace.CreateObject(View.ObjectTypeInfo.Type);
            e.AllDay = a.AllDay;
            e.StartOn = a.Start;
            e.EndOn = a.End;
            e.Subject = a.Subject;
            e.Description = a.Description;
            e.Location = a.Location;
            if (a.StatusKey is int status) e.Status = status;
            if (a.LabelKey is int label) e.Label = label;
            if (a.ResourceId != null)
                e.ResourceId = string.Format("<ApptResourceList><ApptResource Type=\"{0}\" Id=\"{1}\"/></ApptResourceList>", a.ResourceId.GetType().FullName, a.ResourceId);
            foreach (var m in control.Storage.Appointments.CustomFieldMappings)
            {
                var p = e.GetType().GetProperty(m.Member);
                object value = a.CustomFields[m.Name];
                if (p != null && p.CanWrite && (value == null || p.PropertyType.IsInstanceOfType(value))) p.SetValue(e, value);
            }
            a.SourceObject = e;
        }

        public override void Refresh() { control?.RaiseVisibleResourcesChanged(); }
    }
}
