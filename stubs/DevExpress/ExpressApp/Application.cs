// Stand-in for the application framework's application and modules (DevExpress.ExpressApp:
// XafApplication, ModuleBase, logon and database-version events; DevExpress.ExpressApp.Updating).
// A stand-in written from the program's calls: Setup gathers the modules, builds the model, makes
// the object-space provider and updates the database through the modules' updaters; logon runs the
// security's authentication and raises LoggedOn (asking a new password when the user must change
// it); Log Off closes the open windows and logs off.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.Security;
using DevExpress.ExpressApp.SystemModule;
using DevExpress.ExpressApp.Updating;
using DevExpress.Persistent.Base;
using DevExpress.Xpo;

namespace DevExpress.ExpressApp
{
    public class LogonEventArgs : EventArgs
    {
        public LogonEventArgs(object logonParameters) { LogonParameters = logonParameters; }
        public object LogonParameters { get; }
    }

    public class DatabaseVersionMismatchEventArgs : EventArgs
    {
        public DatabaseVersionMismatchEventArgs(DatabaseUpdater updater) { Updater = updater; }
        public DatabaseUpdater Updater { get; }
        public bool Handled { get; set; }
    }

    public class CreateCustomObjectSpaceProviderEventArgs : EventArgs
    {
        public CreateCustomObjectSpaceProviderEventArgs(string connectionString) { ConnectionString = connectionString; }
        public string ConnectionString { get; }
        public IObjectSpaceProvider ObjectSpaceProvider { get; set; }
    }

    /// <summary>A splash screen shown while the application sets up.</summary>
    public partial interface ISplash
    {
        void Start();
        void Stop();
    }

    public class ModuleTypeList : List<Type>
    {
        public ModuleTypeList(params Type[] types) : base(types) { }
    }

    public class ModuleList : List<ModuleBase>
    {
        public ModuleBase FindModule(Type moduleType) { return this.FirstOrDefault(m => m.GetType() == moduleType); }
        public T FindModule<T>() where T : ModuleBase { return this.OfType<T>().FirstOrDefault(); }
    }

    public abstract class ModuleBase : Component
    {
        public ModuleTypeList RequiredModuleTypes { get; } = new ModuleTypeList();
        public List<Type> AdditionalExportedTypes { get; } = new List<Type>();
        public XafApplication Application { get; private set; }
        public string Name { get { return GetType().Name; } }
        public Version Version { get { return GetType().Assembly.GetName().Version; } }

        public virtual void Setup(XafApplication application) { Application = application; }
        public virtual IEnumerable<ModuleUpdater> GetModuleUpdaters(IObjectSpace objectSpace, Version versionFromDB) { return ModuleUpdater.EmptyModuleUpdaters; }
        public virtual void ExtendModelInterfaces(ModelInterfaceExtenders extenders) { }

        /// <summary>The controllers of the module's assembly: every public concrete controller class with a parameterless constructor.</summary>
        protected virtual IEnumerable<Type> GetDeclaredControllerTypes()
        {
            return GetType().Assembly.GetTypes().Where(t => t.IsPublic && !t.IsAbstract && !t.ContainsGenericParameters
                && typeof(Controller).IsAssignableFrom(t) && t.GetConstructor(Type.EmptyTypes) != null);
        }
        internal IEnumerable<Type> ControllerTypes() { return GetDeclaredControllerTypes(); }

        /// <summary>The business classes the module gives the application: its exported types and its assembly's persistent classes.</summary>
        protected virtual IEnumerable<Type> GetDeclaredExportedTypes()
        {
            return AdditionalExportedTypes.Concat(GetType().Assembly.GetTypes().Where(t => t.IsPublic && typeof(PersistentBase).IsAssignableFrom(t)));
        }
        internal IEnumerable<Type> ExportedTypes() { return GetDeclaredExportedTypes(); }
    }

    public abstract class XafApplication : Component
    {
        readonly List<Type> controllerTypes = new List<Type>();
        IModelApplication model;
        bool isSetup;

        public string ApplicationName { get; set; }
        string connectionString;
        /// <summary>The connection string; "|DataDirectory|" in it stands for the program's folder.</summary>
        public string ConnectionString
        {
            get { return connectionString?.Replace("|DataDirectory|", AppDomain.CurrentDomain.BaseDirectory); }
            set { connectionString = value; }
        }
        public ModuleList Modules { get; } = new ModuleList();
        public ISecurityStrategyBase Security { get; set; }
        public IList<IObjectSpaceProvider> ObjectSpaceProviders { get; } = new List<IObjectSpaceProvider>();
        public IObjectSpaceProvider ObjectSpaceProvider { get { return ObjectSpaceProviders.FirstOrDefault(); } }
        public ITypesInfo TypesInfo { get { return XafTypesInfo.Instance; } }
        public IModelApplication Model { get { return model; } }
        public ISplash SplashScreen { get; set; }
        public Window MainWindow { get; protected set; }
        public ShowViewStrategyBase ShowViewStrategy { get; protected set; }
        /// <summary>The business classes of the modules, known after Setup.</summary>
        public IList<Type> BusinessTypes { get; } = new List<Type>();

        public event EventHandler<LogonEventArgs> LoggedOn;
        public event EventHandler<DatabaseVersionMismatchEventArgs> DatabaseVersionMismatch;

        protected XafApplication() { ShowViewStrategy = new ShowViewStrategyBase(this); }

        protected virtual void CreateDefaultObjectSpaceProvider(CreateCustomObjectSpaceProviderEventArgs args) { }

        /// <summary>Modules (with those they require), business classes, model, controllers, object-space provider, database check.</summary>
        public void Setup()
        {
            if (isSetup) return;
            SplashScreen?.Start();
            var all = new ModuleList { new SystemModule.SystemModule() };
            foreach (var m in Modules) AddModule(all, m);
            Modules.Clear();
            Modules.AddRange(all);
            foreach (var t in Modules.SelectMany(m => m.ExportedTypes()).Concat(SecurityTypes()))
                if (!BusinessTypes.Contains(t)) BusinessTypes.Add(t);
            foreach (var t in Modules.SelectMany(m => m.ControllerTypes()))
                if (!controllerTypes.Contains(t)) controllerTypes.Add(t);
            foreach (var m in Modules) m.Setup(this);
            var extenders = new ModelInterfaceExtenders();
            foreach (var m in Modules) m.ExtendModelInterfaces(extenders);
            model = ModelBuilder.Build(TypesInfo, BusinessTypes, extenders);
            foreach (var m in Modules) DesignedDiffs.Apply(model, m);
            var args = new CreateCustomObjectSpaceProviderEventArgs(ConnectionString);
            CreateDefaultObjectSpaceProvider(args);
            ObjectSpaceProviders.Add(args.ObjectSpaceProvider ?? new Xpo.XPObjectSpaceProvider(ConnectionString, null));
            CheckCompatibility();
            isSetup = true;
        }

        static void AddModule(ModuleList all, ModuleBase module)
        {
            if (all.FindModule(module.GetType()) != null) return;
            foreach (var t in module.RequiredModuleTypes)
                if (all.FindModule(t) == null) AddModule(all, (ModuleBase)Activator.CreateInstance(t));
            all.Add(module);
        }

        IEnumerable<Type> SecurityTypes()
        {
            var s = Security as SecurityStrategy;
            return s == null ? Enumerable.Empty<Type>() : new[] { s.UserType, s.RoleType, typeof(ChangePasswordParameters), typeof(ChangePasswordOnLogonParameters), typeof(ResetPasswordParameters) }
                .Concat(s.Authentication.GetBusinessClasses()).Where(t => t != null);
        }

        /// <summary>Raises DatabaseVersionMismatch when a module is newer than the database records; unhandled, the start stops.</summary>
        void CheckCompatibility()
        {
            var updater = new DatabaseUpdater(ObjectSpaceProvider, Modules);
            if (!updater.IsUpdateNeeded()) return;
            var e = new DatabaseVersionMismatchEventArgs(updater);
            DatabaseVersionMismatch?.Invoke(this, e);
            if (!e.Handled) throw new InvalidOperationException("The database version differs from the application's modules and no update was made.");
        }

        public IObjectSpace CreateObjectSpace() { return ObjectSpaceProvider.CreateObjectSpace(); }
        /// <summary>
        /// The type is ignored in this stub, and the first provider always serves the request. The
        /// framework's XafApplication picks, among ObjectSpaceProviders, the provider that handles
        /// the given type.
        /// </summary>
        public IObjectSpace CreateObjectSpace(Type objectType) { return CreateObjectSpace(); }

        /// <summary>Runs the security's authentication on a new object space and raises LoggedOn.</summary>
        public void Logon()
        {
            var security = (SecurityStrategy)Security;
            var space = CreateObjectSpace();
            if (security.LogonParameters is IObjectSpaceLink link && link.ObjectSpace == null) link.ObjectSpace = space;
            security.Logon(space);
            SecuritySystem.SetInstance(security);
            LoggedOn?.Invoke(this, new LogonEventArgs(security.LogonParameters));
        }

        /// <summary>The logon window: a popup editing the logon parameters; OK logs on (a refusal stays in the window with its message).
        /// A user to change his password at the first logon is asked there for a new one (twice); Cancel then logs him off.</summary>
        public Window CreateLogonWindow()
        {
            var security = (SecurityStrategy)Security;
            var space = CreateObjectSpace();
            if (security.LogonParameters is IObjectSpaceLink link) link.ObjectSpace = space;
            var window = new Window(this, TemplateContext.PopupWindow, false);
            var dialog = new DialogController();
            dialog.Accepting += (s, e) =>
            {
                try
                {
                    if (window.View.CurrentObject is ChangePasswordOnLogonParameters p) p.SetPassword(this, security.User);
                    else { Logon(); e.Cancel = (security.User as IAuthenticationStandardUser)?.ChangePasswordOnFirstLogon == true; }
                    if (e.Cancel) window.SetView(CreateDetailView(CreateObjectSpace(), new ChangePasswordOnLogonParameters(), true));
                    window.LogonError = null;
                }
                catch (Exception ex) { window.LogonError = ex.Message; e.Cancel = true; }
            };
            dialog.Cancelling += (s, e) => { if (window.View.CurrentObject is ChangePasswordOnLogonParameters) security.Logoff(); };
            window.SetController(dialog);
            window.SetView(CreateDetailView(space, security.LogonParameters, true));
            return window;
        }

        /// <summary>Log Off: closes the open windows (one kept open by its Closing, e.g. changes whose question is answered Cancel, keeps the user
        /// logged on) and logs off through the security; true when logged off.</summary>
        public virtual bool Logoff()
        {
            foreach (Window window in ShowViewStrategy.Windows.Where(w => (w.Template as System.Windows.Forms.Form)?.IsDisposed == false).ToList())
            {
                bool closed = false;
                window.Closed += (s, e) => closed = true;
                window.Close();
                if (!closed) return false;
            }
            ((SecurityStrategy)Security).Logoff();
            return true;
        }

        public virtual void Start() { }
        public virtual void HandleException(Exception e) { Tracing.Tracer.LogError(e); }

        /// <summary>Shows the main window: navigation and the first navigation item's view.</summary>
        public virtual Window ShowStartupWindow()
        {
            MainWindow = CreateWindow(TemplateContext.ApplicationWindow, null, true);
            return MainWindow;
        }

        // controllers and frames
        internal IEnumerable<Controller> CreateControllers()
        {
            return controllerTypes.Select(t => (Controller)Activator.CreateInstance(t)).Where(c => !(c is DialogController)).ToList();
        }

        public Window CreateWindow(TemplateContext context, ICollection<Controller> controllers, bool isMain)
        {
            var window = new Window(this, context, isMain);
            window.RegisterControllers(CreateControllers().Concat(controllers ?? new Controller[0]));
            return window;
        }

        public Window CreatePopupWindow(TemplateContext context, string id) { return CreateWindow(context, null, false); }

        public T CreateController<T>() where T : Controller, new() { var c = new T(); c.Application = this; return c; }

        // views
        public string FindListViewId(Type type) { return Views.ListViewId(type); }
        public string FindLookupListViewId(Type type) { return Views.LookupListViewId(type); }
        public string FindDetailViewId(Type type) { return Views.DetailViewId(type); }
        public string FindDetailViewId(object obj, View sourceView) { return FindDetailViewId(obj.GetType()); }

        internal IModelView FindModelView(string id) { return model?.Views?.FirstOrDefault(v => v.Id == id); }

        public CollectionSource CreateCollectionSource(IObjectSpace objectSpace, Type objectType, string listViewId)
        {
            return new CollectionSource(objectSpace, objectType);
        }

        public ListView CreateListView(IObjectSpace objectSpace, Type objectType, bool isRoot)
        {
            string id = FindListViewId(objectType);
            return CreateListView(id, CreateCollectionSource(objectSpace, objectType, id), isRoot);
        }

        public ListView CreateListView(string listViewId, CollectionSourceBase collectionSource, bool isRoot)
        {
            return new ListView(this, (IModelListView)FindModelView(listViewId), listViewId, collectionSource, isRoot);
        }

        public ListView CreateListView(IModelListView model, CollectionSourceBase collectionSource, bool isRoot)
        {
            return new ListView(this, model, model.Id, collectionSource, isRoot);
        }

        public DetailView CreateDetailView(IObjectSpace objectSpace, object obj) { return CreateDetailView(objectSpace, obj, true); }
        public DetailView CreateDetailView(IObjectSpace objectSpace, object obj, bool isRoot)
        {
            return CreateDetailView(objectSpace, FindDetailViewId(obj.GetType()), isRoot, obj);
        }
        public DetailView CreateDetailView(IObjectSpace objectSpace, string detailViewId, bool isRoot, object obj)
        {
            return new DetailView(this, (IModelDetailView)FindModelView(detailViewId), detailViewId, objectSpace, obj, isRoot);
        }
        public DetailView CreateDetailView(IObjectSpace objectSpace, string detailViewId, bool isRoot)
        {
            return CreateDetailView(objectSpace, detailViewId, isRoot, null);
        }

        public DashboardView CreateDashboardView(IObjectSpace objectSpace, string dashboardViewId, bool isRoot)
        {
            return new DashboardView(this, (IModelDashboardView)FindModelView(dashboardViewId), dashboardViewId, objectSpace, isRoot);
        }

        /// <summary>Creates the view a model view node describes, each with its own object space.</summary>
        public View ProcessShortcut(IModelView modelView)
        {
            var space = CreateObjectSpace();
            if (modelView is IModelListView lv) return CreateListView(lv.Id, CreateCollectionSource(space, lv.ModelClass.TypeInfo.Type, lv.Id), true);
            if (modelView is IModelDetailView dv) return CreateDetailView(space, dv.Id, true, space.CreateObject(dv.ModelClass.TypeInfo.Type));
            return CreateDashboardView(space, modelView.Id, true);
        }
    }

    /// <summary>View ids as the framework names them: &lt;Class&gt;_ListView, _LookupListView, _DetailView.</summary>
    internal static class Views
    {
        public static string ListViewId(Type type) { return type == null ? null : type.Name + "_ListView"; }
        public static string LookupListViewId(Type type) { return type == null ? null : type.Name + "_LookupListView"; }
        public static string DetailViewId(Type type) { return type == null ? null : type.Name + "_DetailView"; }
    }
}

namespace DevExpress.ExpressApp.Updating
{
    /// <summary>The version of each module the database was last updated to.</summary>
    public class ModuleInfo : DevExpress.Xpo.XPObject
    {
        string name, version;
        public ModuleInfo(Session session) : base(session) { }
        public string Name { get { return name; } set { SetPropertyValue("Name", ref name, value); } }
        public string Version { get { return version; } set { SetPropertyValue("Version", ref version, value); } }
    }

    public abstract class ModuleUpdater
    {
        public static readonly ModuleUpdater[] EmptyModuleUpdaters = new ModuleUpdater[0];
        protected ModuleUpdater(IObjectSpace objectSpace, Version currentDBVersion) { ObjectSpace = objectSpace; CurrentDBVersion = currentDBVersion; }
        protected IObjectSpace ObjectSpace { get; }
        protected Version CurrentDBVersion { get; }
        public virtual void UpdateDatabaseBeforeUpdateSchema() { }
        public virtual void UpdateDatabaseAfterUpdateSchema() { }
    }

    /// <summary>Compares the modules' versions with the database's and runs the modules' updaters.</summary>
    public class DatabaseUpdater
    {
        readonly IObjectSpaceProvider provider;
        readonly IList<ModuleBase> modules;
        public DatabaseUpdater(IObjectSpaceProvider provider, IList<ModuleBase> modules) { this.provider = provider; this.modules = modules; }

        static Version Stored(IObjectSpace space, ModuleBase m)
        {
            var info = space.FindObject<ModuleInfo>(new BinaryOperator("Name", m.Name));
            return info == null ? new Version(0, 0, 0, 0) : new Version(info.Version);
        }

        public bool IsUpdateNeeded()
        {
            using (var space = provider.CreateObjectSpace())
                return modules.Any(m => Stored(space, m) < m.Version);
        }

        /// <summary>Each updater's before-schema step, then each after-schema step, each on its own object space; then the versions are recorded.</summary>
        public void Update()
        {
            var spaces = new List<IObjectSpace>();
            var updaters = new List<ModuleUpdater>();
            foreach (var m in modules)
            {
                var space = provider.CreateObjectSpace();
                spaces.Add(space);
                updaters.AddRange(m.GetModuleUpdaters(space, Stored(space, m)));
            }
            foreach (var u in updaters) u.UpdateDatabaseBeforeUpdateSchema();
            // Nothing runs between the before-schema and the after-schema steps in this stub. The
            // framework's DatabaseUpdater updates the database schema at that point, between the
            // two steps.
            foreach (var u in updaters) u.UpdateDatabaseAfterUpdateSchema();
            foreach (var s in spaces) { s.CommitChanges(); s.Dispose(); }
            using (var space = provider.CreateObjectSpace())
            {
                foreach (var m in modules)
                {
                    var info = space.FindObject<ModuleInfo>(new BinaryOperator("Name", m.Name)) ?? space.CreateObject<ModuleInfo>();
                    info.Name = m.Name;
                    info.Version = m.Version.ToString();
                }
                space.CommitChanges();
            }
        }
    }
}
