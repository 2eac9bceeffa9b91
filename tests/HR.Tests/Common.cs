using System;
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
}
