/*
 * Hooks the module into the framework's database update step; after a schema update it runs only
 * the base class's work and adds no data of its own.
 */
using System;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Updating;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using HR.Module.Xinchou;
using HR.Module.Info;
using HR.Module.Renshi;

namespace HR.Module.Win {
    public class Updater : ModuleUpdater {
        public Updater(Session session, Version currentDBVersion)
            : base(session, currentDBVersion)
        {
        }

        public override void UpdateDatabaseAfterUpdateSchema() {
            base.UpdateDatabaseAfterUpdateSchema();
        }
    }
}
