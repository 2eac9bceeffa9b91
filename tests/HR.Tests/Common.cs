using System;
using System.Reflection;
using DevExpress.ExpressApp;
using DevExpress.Persistent.Validation;
using HR.Module.Info;
using HR.Module.Renshi;
using Xunit;

namespace HR.Tests
{
    // Each test gets its own memory-only store, opened through ObjectSpaceProvider as the program opens its store.
    public abstract class StoreTest
    {
        static StoreTest() { ClientConfiguration.Restore(); }
        protected readonly ObjectSpaceProvider Provider = new ObjectSpaceProvider("XpoProvider=InMemoryDataStore;Store=" + Guid.NewGuid().ToString("N"));
        protected readonly ObjectSpace Os;

        protected StoreTest() { Os = Provider.CreateObjectSpace(); }

        // A second object space sees only what the first one committed.
        protected ObjectSpace Other() { return Provider.CreateObjectSpace(); }
        protected T Reloaded<T>(T obj) { return Other().GetObject(obj); }

        protected T New<T>(Action<T> init = null)
        {
            T o = Os.CreateObject<T>();
            if (init != null) init(o);
            return o;
        }

        protected Bumen Dept(string name) { return New<Bumen>(b => b.Name = name); }
        protected Zhiwei Post(string name, Bumen dept) { return New<Zhiwei>(z => { z.Name = name; z.Bumen = dept; }); }
        protected Yuangong Employee(string name, Action<Yuangong> init = null)
        {
            return New<Yuangong>(y => { y.Name = name; if (init != null) init(y); });
        }

        // Commits and returns the validation message when a rule refuses the commit.
        protected string Refused(ObjectSpace os = null)
        {
            return Assert.Throws<ValidationException>(() => (os ?? Os).CommitChanges()).Message;
        }
    }

    // Mono's System.Web.Services switches ConfigurationManager to the web configuration system when the first SOAP proxy is made;
    // from then on ConfigurationManager no longer reads the test's App.config, and the connection string the module updater reads
    // is gone. Restore makes that switch happen now (once) and puts the client configuration back.
    public static class ClientConfiguration
    {
        static bool restored;
        public static void Restore()
        {
            if (restored) return;
            Type.GetType("System.Web.Configuration.WebConfigurationManager, System.Web, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", true)
                .GetMethod("GetSection", new[] { typeof(string) }).Invoke(null, new object[] { "system.web/webServices" });
            Type manager = typeof(System.Configuration.ConfigurationManager);
            object client = Activator.CreateInstance(manager.Assembly.GetType("System.Configuration.ClientConfigurationSystem"), true);
            manager.GetMethod("ChangeConfigurationSystem", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new[] { client });
            restored = true;
        }
    }
}
