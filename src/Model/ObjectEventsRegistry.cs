/*
 * Add routes a Disposer to the event registered for its exact runtime type and does nothing when
 * none is registered. Registration runs once per assembly, either at construction or when the
 * assembly loads.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Model
{
    /// <summary>
    /// Creates one instance of every class marked [ObjectEvent] and registers it under its Type().
    /// It reads the Model assembly and every assembly that references it, including those loaded
    /// later (the hot-fix assembly).
    /// </summary>
    public sealed class ObjectEvents
    {
        private static ObjectEvents instance;

        public static ObjectEvents Instance
        {
            get
            {
                // The instance is built on first access, which is when the already loaded
                // assemblies get scanned.
                if (instance == null)
                {
                    instance = new ObjectEvents();
                }
                return instance;
            }
        }

        private readonly Dictionary<Type, IObjectEvent> disposerEvents = new Dictionary<Type, IObjectEvent>();

        private ObjectEvents()
        {
            // The handler is hooked before the scan, so later loads are caught; a type registered
            // twice just replaces its entry.
            AppDomain.CurrentDomain.AssemblyLoad += (sender, args) => this.Register(args.LoadedAssembly);
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                this.Register(assembly);
            }
        }

        private void Register(Assembly assembly)
        {
            Assembly model = typeof(ObjectEvents).Assembly;
            // Matching is by simple assembly name, so any version of the Model assembly counts as
            // a reference.
            if (assembly != model && Array.FindIndex(assembly.GetReferencedAssemblies(), n => n.Name == model.GetName().Name) < 0)
            {
                return;
            }
            foreach (Type type in assembly.GetTypes())
            {
                // CreateInstance needs a public parameterless constructor, and the cast throws for
                // a marked class that does not implement IObjectEvent.
                if (type.IsAbstract || type.GetCustomAttributes(typeof(ObjectEventAttribute), false).Length == 0)
                {
                    continue;
                }
                IObjectEvent objectEvent = (IObjectEvent)Activator.CreateInstance(type);
                this.disposerEvents[objectEvent.Type()] = objectEvent;
            }
        }

        public void Add(Disposer disposer)
        {
            IObjectEvent objectEvent;
            // A subclass of a registered type finds no entry, since the lookup uses the exact
            // runtime type.
            if (!this.disposerEvents.TryGetValue(disposer.GetType(), out objectEvent))
            {
                return;
            }
            objectEvent.Set(disposer);
        }
    }
}
