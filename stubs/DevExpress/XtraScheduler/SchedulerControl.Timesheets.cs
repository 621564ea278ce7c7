// Stand-in for the scheduler control (DevExpress.XtraScheduler: SchedulerControl, its storage of
// appointments, resources and statuses, its views and events; DevExpress.XtraScheduler.Drawing).
// A stand-in: a plain control that holds what the program sets and reads; the appointments are the
// list view's events, added ones become new events of the list's class. Drawing is plain.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraScheduler
{
    public enum SchedulerGroupType { None, Date, Resource }
    public enum AppointmentType { Normal, Pattern, Occurrence, ChangedOccurrence, DeletedOccurrence }
    public enum UsedAppointmentType { None, Recurring, NonRecurring, All, Custom }
    public enum AppointmentStatusDisplayType { Never, Time, Bounds }
    public enum ToolTipVisibility { Standard, Always, Never }

    public class TimeInterval
    {
        public TimeInterval(DateTime start, DateTime end) { Start = start; End = end; }
        public TimeInterval(DateTime start, TimeSpan duration) : this(start, start + duration) { }
        public DateTime Start { get; set; }
        public DateTime End { get; set; }
        public TimeSpan Duration { get { return End - Start; } }
    }

    public class TimeOfDayInterval
    {
        public TimeOfDayInterval(TimeSpan start, TimeSpan end) { Start = start; End = end; }
        public TimeSpan Start { get; }
        public TimeSpan End { get; }
    }

    public class Resource
    {
        public Resource(object id, string caption) { Id = id; Caption = caption; }
        public object Id { get; }
        public string Caption { get; set; }
    }

    public class CustomFieldCollection
    {
        readonly Dictionary<string, object> values = new Dictionary<string, object>();
        public object this[string name] { get { object v; return values.TryGetValue(name, out v) ? v : null; } set { values[name] = value; } }
        internal IEnumerable<string> Names { get { return values.Keys; } }
    }

    public class Appointment
    {
        public Appointment(AppointmentType type) { Type = type; }
        public AppointmentType Type { get; }
        public DateTime Start { get; set; }
        public DateTime End { get; set; }
        public TimeSpan Duration { get { return End - Start; } }
        public bool AllDay { get; set; }
        public string Subject { get; set; }
        public string Description { get; set; }
        public string Location { get; set; }
        public object StatusKey { get; set; }
        public object LabelKey { get; set; }
        public object ResourceId { get; set; }
        public CustomFieldCollection CustomFields { get; } = new CustomFieldCollection();
        /// <summary>The event object the appointment shows.</summary>
        public object SourceObject { get; internal set; }
        public Appointment RecurrencePattern { get; internal set; }
        public object GetSourceObject(SchedulerStorage storage) { return SourceObject; }
    }

    public abstract class MappingBase
    {
        protected MappingBase(string name, string member) { Name = name; Member = member; }
        public string Name { get; }
        public string Member { get; }
    }

    public class AppointmentCustomFieldMapping : MappingBase
    {
        public AppointmentCustomFieldMapping(string name, string member) : base(name, member) { }
    }

    public class AppointmentCustomFieldMappingCollection : List<AppointmentCustomFieldMapping>
    {
        public void AddRange(IEnumerable<MappingBase> mappings) { base.AddRange(mappings.OfType<AppointmentCustomFieldMapping>()); }
    }

    public class AppointmentStatus
    {
        public AppointmentStatus(object id, string displayName, string menuCaption) { Id = id; DisplayName = displayName; MenuCaption = menuCaption; }
        public object Id { get; }
        public string DisplayName { get; set; }
        public string MenuCaption { get; set; }
        public Brush Brush { get; private set; }
        public void SetBrush(Brush brush) { Brush = brush; }
    }

    public class AppointmentStatusCollection : List<AppointmentStatus>
    {
        public AppointmentStatus CreateNewStatus(object id, string displayName, string menuCaption) { return new AppointmentStatus(id, displayName, menuCaption); }
    }

    /// <summary>The appointments of the storage: the list's events, shown through the filter when one is set.</summary>
    public class AppointmentStorage
    {
        readonly SchedulerStorage storage;
        internal AppointmentStorage(SchedulerStorage storage) { this.storage = storage; }
        public AppointmentStatusCollection Statuses { get; } = new AppointmentStatusCollection();
        public AppointmentCustomFieldMappingCollection CustomFieldMappings { get; } = new AppointmentCustomFieldMappingCollection();
        /// <summary>A criteria text over the appointments' source objects.</summary>
        public string Filter { get; set; }
        public IList<Appointment> Items { get { return storage.Read(Filter); } }
        public int Count { get { return Items.Count; } }
        public Appointment this[int index] { get { return Items[index]; } }
        public void Add(Appointment appointment) { storage.Write(appointment); }
    }

    /// <summary>The resources of the storage, read from their data source each time.</summary>
    public class ResourceStorage
    {
        internal Func<IList<Resource>> Read = () => new List<Resource>();
        public IList<Resource> Items { get { return Read(); } }
        public int Count { get { return Items.Count; } }
        public Resource this[int index] { get { return Items[index]; } }
    }

    /// <summary>Binds appointments to the objects of a list: reads them and adds new ones.</summary>
    public class SchedulerStorage
    {
        internal Func<string, IList<Appointment>> Read;
        internal Action<Appointment> Write;
        public SchedulerStorage() { Appointments = new AppointmentStorage(this); }
        public AppointmentStorage Appointments { get; }
        public ResourceStorage Resources { get; } = new ResourceStorage();
        public Appointment CreateAppointment(AppointmentType type) { return new Appointment(type); }
        public event CancelListChangedEventHandler AppointmentCollectionAutoReloading;
        public event CancelListChangedEventHandler ResourceCollectionAutoReloading;
    }

    public class CancelListChangedEventArgs : System.ComponentModel.CancelEventArgs
    {
        public CancelListChangedEventArgs(System.ComponentModel.ListChangedType type) { ListChangedType = type; }
        public System.ComponentModel.ListChangedType ListChangedType { get; }
    }
    public delegate void CancelListChangedEventHandler(object sender, CancelListChangedEventArgs e);

    public class TimeScale { }
    public class TimeScaleFixedInterval : TimeScale { public TimeScaleFixedInterval(TimeSpan value) { Value = value; } public TimeSpan Value { get; } }
    public class TimeScaleDay : TimeScale { }
    public class TimeScaleCollection : List<TimeScale> { }

    public class AppointmentDisplayOptions
    {
        public AppointmentStatusDisplayType AllDayAppointmentsStatusDisplayType { get; set; }
        public AppointmentStatusDisplayType StatusDisplayType { get; set; }
        public bool AppointmentAutoHeight { get; set; }
    }

    public class SchedulerViewBase
    {
        public bool Enabled { get; set; } = true;
        public AppointmentDisplayOptions AppointmentDisplayOptions { get; } = new AppointmentDisplayOptions();
    }
    public class DayView : SchedulerViewBase { public TimeOfDayInterval VisibleTime { get; set; } = new TimeOfDayInterval(TimeSpan.Zero, TimeSpan.FromDays(1)); }
    public class WorkWeekView : DayView { public bool ShowFullWeek { get; set; } }
    public class FullWeekView : DayView { }
    public class WeekView : SchedulerViewBase { }
    public class MonthView : SchedulerViewBase { }
    public class TimelineView : SchedulerViewBase { public TimeScaleCollection Scales { get; } = new TimeScaleCollection(); }
    public class AgendaView : SchedulerViewBase { public int DayCount { get; set; } = 7; }

    public class SchedulerViewRepository
    {
        public DayView DayView { get; } = new DayView();
        public WorkWeekView WorkWeekView { get; } = new WorkWeekView();
        public FullWeekView FullWeekView { get; } = new FullWeekView();
        public WeekView WeekView { get; } = new WeekView();
        public MonthView MonthView { get; } = new MonthView();
        public TimelineView TimelineView { get; } = new TimelineView();
        public AgendaView AgendaView { get; } = new AgendaView();
    }

    public class SchedulerOptionsCustomization { public UsedAppointmentType AllowAppointmentDragBetweenResources { get; set; } = UsedAppointmentType.All; }
    public class SchedulerOptionsView { public ToolTipVisibility ToolTipVisibility { get; set; } }
    public class DateNavigationBar { public bool Visible { get; set; } = true; }

    public class AppointmentOperationEventArgs : EventArgs
    {
        public AppointmentOperationEventArgs(Appointment appointment) { Appointment = appointment; }
        public Appointment Appointment { get; }
        public bool Allow { get; set; } = true;
    }
    public delegate void AppointmentOperationEventHandler(object sender, AppointmentOperationEventArgs e);

    public class AppointmentDragEventArgs : EventArgs
    {
        public AppointmentDragEventArgs(Appointment source, Appointment edited) { SourceAppointment = source; EditedAppointment = edited; }
        public Appointment SourceAppointment { get; }
        public Appointment EditedAppointment { get; }
        public bool Allow { get; set; } = true;
        public bool Handled { get; set; }
    }
    public delegate void AppointmentDragEventHandler(object sender, AppointmentDragEventArgs e);

    public class AppointmentDisplayTextEventArgs : EventArgs
    {
        public AppointmentDisplayTextEventArgs(Appointment appointment, string text) { Appointment = appointment; Text = text; }
        public Appointment Appointment { get; }
        public string Text { get; set; }
        public string Description { get; set; }
    }
    public delegate void AppointmentDisplayTextEventHandler(object sender, AppointmentDisplayTextEventArgs e);

    public class AppointmentViewInfoCustomizingEventArgs : EventArgs
    {
        public AppointmentViewInfoCustomizingEventArgs(Drawing.AppointmentViewInfo viewInfo) { ViewInfo = viewInfo; }
        public Drawing.AppointmentViewInfo ViewInfo { get; }
    }
    public delegate void AppointmentViewInfoCustomizingEventHandler(object sender, AppointmentViewInfoCustomizingEventArgs e);

    public class VisibleResourcesChangedEventArgs : EventArgs { }
    public delegate void VisibleResourcesChangedEventHandler(object sender, VisibleResourcesChangedEventArgs e);

    public class CustomDrawObjectEventArgs : EventArgs
    {
        public CustomDrawObjectEventArgs(object objectInfo, Rectangle bounds, Utils.Drawing.GraphicsCache cache) { ObjectInfo = objectInfo; Bounds = bounds; Cache = cache; }
        public object ObjectInfo { get; }
        public Rectangle Bounds { get; }
        public Utils.Drawing.GraphicsCache Cache { get; }
        public bool Handled { get; set; }
    }
    public delegate void CustomDrawObjectEventHandler(object sender, CustomDrawObjectEventArgs e);

    public class SchedulerMenuItem { public SchedulerMenuItem(string caption) { Caption = caption; } public string Caption { get; set; } public bool Enabled { get; set; } = true; }
    public class SchedulerPopupMenu { public List<SchedulerMenuItem> Items { get; } = new List<SchedulerMenuItem>(); }
    public class PopupMenuShowingEventArgs : EventArgs
    {
        public PopupMenuShowingEventArgs(SchedulerPopupMenu menu) { Menu = menu; }
        public SchedulerPopupMenu Menu { get; }
    }
    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);

    public class SchedulerControl : Panel
    {
        SchedulerViewType activeViewType = SchedulerViewType.Day;
        DateTime start = DateTime.Today;
        public SchedulerControl() { SelectedInterval = new TimeInterval(start, TimeSpan.FromMinutes(30)); }
        public SchedulerStorage Storage { get; set; } = new SchedulerStorage();
        public SchedulerViewRepository Views { get; } = new SchedulerViewRepository();
        public DayView DayView { get { return Views.DayView; } }
        public WorkWeekView WorkWeekView { get { return Views.WorkWeekView; } }
        public FullWeekView FullWeekView { get { return Views.FullWeekView; } }
        public WeekView WeekView { get { return Views.WeekView; } }
        public MonthView MonthView { get { return Views.MonthView; } }
        public TimelineView TimelineView { get { return Views.TimelineView; } }
        public AgendaView AgendaView { get { return Views.AgendaView; } }
        public SchedulerOptionsCustomization OptionsCustomization { get; } = new SchedulerOptionsCustomization();
        public SchedulerOptionsView OptionsView { get; } = new SchedulerOptionsView();
        public DateNavigationBar DateNavigationBar { get; } = new DateNavigationBar();
        public Utils.ToolTipController ToolTipController { get; set; } = new Utils.ToolTipController();
        public SchedulerGroupType GroupType { get; set; }
        public TimeInterval LimitInterval { get; set; } = new TimeInterval(DateTime.MinValue, DateTime.MaxValue);
        public TimeInterval SelectedInterval { get; set; }
        public Resource SelectedResource { get; set; }
        /// <summary>The first day shown; the visible interval is that many days as the active view shows.</summary>
        public DateTime Start { get { return start; } set { if (start == value) return; start = value; VisibleIntervalChanged?.Invoke(this, EventArgs.Empty); } }
        public SchedulerViewType ActiveViewType { get { return activeViewType; } set { if (activeViewType == value) return; activeViewType = value; ActiveViewChanged?.Invoke(this, EventArgs.Empty); VisibleIntervalChanged?.Invoke(this, EventArgs.Empty); } }
        public event EventHandler ActiveViewChanged;
        public event EventHandler VisibleIntervalChanged;
        public event VisibleResourcesChangedEventHandler VisibleResourcesChanged;
        public event AppointmentOperationEventHandler AllowAppointmentDragBetweenResources;
        public event AppointmentDragEventHandler AppointmentDrop;
        /// <summary>
        /// InitAppointmentDisplayText, AppointmentViewInfoCustomizing, CustomDrawDayHeader and
        /// PopupMenuShowing are never raised in this stub, while DevExpress raises them as
        /// appointments, headers and menus are drawn or shown.
        /// </summary>
        public event AppointmentDisplayTextEventHandler InitAppointmentDisplayText;
        public event AppointmentViewInfoCustomizingEventHandler AppointmentViewInfoCustomizing;
        public event CustomDrawObjectEventHandler CustomDrawDayHeader;
        public event PopupMenuShowingEventHandler PopupMenuShowing;

        /// <summary>Raises VisibleResourcesChanged after the resources were set anew.</summary>
        public void RaiseVisibleResourcesChanged() { VisibleResourcesChanged?.Invoke(this, new VisibleResourcesChangedEventArgs()); }

        /// <summary>Drops an appointment moved to another time or resource: false when a rule refuses it.</summary>
        public bool DropAppointment(Appointment source, Appointment edited)
        {
            if (!Equals(source.ResourceId, edited.ResourceId))
            {
                if (OptionsCustomization.AllowAppointmentDragBetweenResources == UsedAppointmentType.None) return false;
                // Recurring and NonRecurring are not told apart in this stub: any value but None
                // or Custom lets every appointment move between resources, unlike DevExpress,
                // which allows only appointments of the named kind.
                if (OptionsCustomization.AllowAppointmentDragBetweenResources == UsedAppointmentType.Custom)
                {
                    var allow = new AppointmentOperationEventArgs(source);
                    AllowAppointmentDragBetweenResources?.Invoke(this, allow);
                    if (!allow.Allow) return false;
                }
            }
            var e = new AppointmentDragEventArgs(source, edited);
            AppointmentDrop?.Invoke(this, e);
            return e.Allow;
        }
    }

    public class DateNavigator : MonthCalendar { }
}

namespace DevExpress.XtraScheduler.Drawing
{
    using System.Windows.Forms;
    public class AppearanceObject
    {
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
        public Font Font { get; set; } = Control.DefaultFont;
        public StringFormat GetStringFormat() { return new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center }; }
    }

    public class AppointmentViewInfo
    {
        public AppointmentViewInfo(Appointment appointment) { Appointment = appointment; }
        public Appointment Appointment { get; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    public class HeaderAppearance { public AppearanceObject HeaderCaption { get; } = new AppearanceObject(); }

    public class DayHeader
    {
        public DayHeader(Resource resource, TimeInterval interval) { Resource = resource; Interval = interval; Caption = interval.Start.ToShortDateString(); }
        public Resource Resource { get; }
        public TimeInterval Interval { get; }
        public string Caption { get; set; }
        public HeaderAppearance Appearance { get; } = new HeaderAppearance();
    }
}
