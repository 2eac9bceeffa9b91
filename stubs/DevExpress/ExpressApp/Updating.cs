// Stand-in for DevExpress XAF database updating (namespace DevExpress.ExpressApp.Updating): module updaters and the stored module versions.
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;

namespace DevExpress.ExpressApp.Updating
{
    public abstract class ModuleUpdater
    {
        protected ModuleUpdater(Session session, Version currentDBVersion) { Session = session; CurrentDBVersion = currentDBVersion; }
        protected Session Session { get; private set; }
        public Version CurrentDBVersion { get; private set; }
        public virtual void UpdateDatabaseBeforeUpdateSchema() { }
        public virtual void UpdateDatabaseAfterUpdateSchema() { }
    }

    // The version of each module that last updated the store.
    public class ModuleInfo : XPCustomObject
    {
        public ModuleInfo(Session session) : base(session) { }
        [Key, Size(200)]
        public string Name { get { return GetPropertyValue<string>("Name"); } set { SetPropertyValue("Name", value); } }
        public string Version { get { return GetPropertyValue<string>("Version"); } set { SetPropertyValue("Version", value); } }
    }

    public class DatabaseUpdater
    {
        static readonly Version Zero = new Version(0, 0, 0, 0);
        readonly ObjectSpaceProvider provider;
        readonly List<ModuleBase> modules;
        public DatabaseUpdater(ObjectSpaceProvider provider, IEnumerable<ModuleBase> modules) { this.provider = provider; this.modules = modules.ToList(); }

        static Version StoredVersion(Session s, ModuleBase m)
        {
            var info = s.FindObject<ModuleInfo>(new BinaryOperator("Name", m.Name));
            return info == null || string.IsNullOrEmpty(info.Version) ? Zero : new Version(info.Version);
        }

        public bool IsUpdateNeeded()
        {
            using (var uow = provider.CreateUpdatingSession())
                return modules.Any(m => StoredVersion(uow, m) < m.Version);
        }

        // Runs the updaters of every module whose stored version is older than its own (all of them on a new store),
        // in module order, then records the versions; everything is committed at once.
        public void Update()
        {
            using (var uow = provider.CreateUpdatingSession())
            {
                var updaters = new List<ModuleUpdater>();
                foreach (var m in modules)
                {
                    Version stored = StoredVersion(uow, m);
                    if (stored < m.Version) updaters.AddRange(m.GetModuleUpdaters(uow, stored));
                }
                foreach (var u in updaters) u.UpdateDatabaseBeforeUpdateSchema();
                foreach (var u in updaters) u.UpdateDatabaseAfterUpdateSchema();
                foreach (var m in modules)
                {
                    var info = uow.FindObject<ModuleInfo>(new BinaryOperator("Name", m.Name)) ?? new ModuleInfo(uow) { Name = m.Name };
                    info.Version = m.Version.ToString();
                    info.Save();
                }
                uow.CommitChanges();
            }
        }
    }
}
