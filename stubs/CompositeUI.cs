// Stand-in for the Composite UI Application Block (CAB) and ObjectBuilder, which no registry serves:
// the root WorkItem with its services, workspaces and items, the event broker that routes topics to
// [EventSubscription] methods, and the start of a form shell application.
namespace Microsoft.Practices.ObjectBuilder
{
    using System;

    /// <summary>
    /// Marks the constructor that the shell is created through.
    /// </summary>
    [AttributeUsage(AttributeTargets.Constructor)]
    public sealed class InjectionConstructorAttribute : Attribute
    {
    }
}

namespace Microsoft.Practices.CompositeUI.Services
{
    /// <summary>
    /// The catalog of work item types.
    /// </summary>
    public interface IWorkItemTypeCatalogService
    {
    }

    /// <summary>
    /// The catalog of work item types that the root WorkItem gets.
    /// </summary>
    public class WorkItemTypeCatalogService : IWorkItemTypeCatalogService
    {
    }
}

namespace Microsoft.Practices.CompositeUI.EventBroker
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Reflection;
    using System.Threading;

    public enum ThreadOption
    {
        Background,
        UserInterface
    }

    /// <summary>
    /// Subscribes a method (object sender, EventArgs e) to an event topic.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public sealed class EventSubscriptionAttribute : Attribute
    {
        public EventSubscriptionAttribute(string topic, ThreadOption threadOption) {
            this.Topic = topic;
            this.Thread = threadOption;
        }

        public string Topic { get; }

        public ThreadOption Thread { get; }
    }

    /// <summary>
    /// A named topic: Fire calls each subscriber on the thread that its subscription asks for.
    /// </summary>
    public class EventTopic
    {
        private readonly List<Action<object, EventArgs>> subscribers = new List<Action<object, EventArgs>>();

        public void Fire(object sender, EventArgs e) {
            foreach (var subscriber in this.subscribers.ToArray()) {
                subscriber(sender, e);
            }
        }

        internal void Subscribe(object target, MethodInfo method, ThreadOption threadOption) {
            var ui = target as ISynchronizeInvoke;
            this.subscribers.Add((sender, e) => {
                Action call = () => method.Invoke(target, new[] { sender, e });
                if (threadOption == ThreadOption.Background) {
                    ThreadPool.QueueUserWorkItem(state => call());
                }
                else if (ui != null && ui.InvokeRequired) {
                    ui.Invoke(call, null);
                }
                else {
                    call();
                }
            });
        }
    }

    /// <summary>
    /// The topics of a WorkItem by name.
    /// </summary>
    public class EventTopicCollection
    {
        private readonly Dictionary<string, EventTopic> topics = new Dictionary<string, EventTopic>();

        public EventTopic this[string name] {
            get {
                lock (this.topics) {
                    EventTopic topic;
                    if (!this.topics.TryGetValue(name, out topic)) {
                        this.topics[name] = topic = new EventTopic();
                    }
                    return topic;
                }
            }
        }

        /// <summary>
        /// Subscribes each [EventSubscription] method of the object to its topic.
        /// </summary>
        internal void Subscribe(object item) {
            var flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            foreach (var method in item.GetType().GetMethods(flags)) {
                foreach (EventSubscriptionAttribute subscription in method.GetCustomAttributes(typeof(EventSubscriptionAttribute), true)) {
                    this[subscription.Topic].Subscribe(item, method, subscription.Thread);
                }
            }
        }
    }
}

namespace Microsoft.Practices.CompositeUI
{
    using System;
    using System.Collections.Generic;
    using Microsoft.Practices.CompositeUI.EventBroker;

    /// <summary>
    /// Services by type.
    /// </summary>
    public class ServiceCollection
    {
        private readonly Dictionary<Type, object> services = new Dictionary<Type, object>();

        public void Add<TService>(TService service) {
            lock (this.services) {
                this.services[typeof(TService)] = service;
            }
        }

        /// <summary>
        /// The service of that type, or null when there is none.
        /// </summary>
        public object Get(Type type) {
            lock (this.services) {
                object service;
                this.services.TryGetValue(type, out service);
                return service;
            }
        }

        public TService Get<TService>() {
            return (TService)this.Get(typeof(TService));
        }
    }

    /// <summary>
    /// Objects by name; each one added is subscribed to the event topics of its WorkItem.
    /// </summary>
    public class ManagedObjectCollection
    {
        private readonly Dictionary<string, object> objects = new Dictionary<string, object>();
        private readonly EventTopicCollection eventTopics;

        internal ManagedObjectCollection(EventTopicCollection eventTopics) {
            this.eventTopics = eventTopics;
        }

        public object this[string id] {
            get {
                object value;
                this.objects.TryGetValue(id, out value);
                return value;
            }
        }

        public void Add(object value, string id) {
            this.objects.Add(id, value);
            this.eventTopics.Subscribe(value);
        }
    }

    /// <summary>
    /// A unit of work: its services, workspaces, items and event topics.
    /// </summary>
    public class WorkItem
    {
        public WorkItem() {
            this.Workspaces = new ManagedObjectCollection(this.EventTopics);
            this.Items = new ManagedObjectCollection(this.EventTopics);
        }

        public ServiceCollection Services { get; } = new ServiceCollection();

        public EventTopicCollection EventTopics { get; } = new EventTopicCollection();

        public ManagedObjectCollection Workspaces { get; }

        public ManagedObjectCollection Items { get; }
    }
}

namespace Microsoft.Practices.CompositeUI.WinForms
{
    using System.Linq;
    using System.Windows.Forms;
    using Microsoft.Practices.CompositeUI.Services;
    using Microsoft.Practices.ObjectBuilder;

    /// <summary>
    /// Starts a form shell: the root WorkItem with its services, the shell created through its
    /// [InjectionConstructor] and added to the root WorkItem's items, then the message loop.
    /// </summary>
    public abstract class FormShellApplication<TWorkItem, TShell>
        where TWorkItem : WorkItem, new()
        where TShell : Form
    {
        public TWorkItem RootWorkItem { get; } = new TWorkItem();

        public TShell Shell { get; private set; }

        public void Run() {
            this.RootWorkItem.Services.Add<IWorkItemTypeCatalogService>(new WorkItemTypeCatalogService());
            this.BeforeShellCreated();
            var constructor = typeof(TShell).GetConstructors().First(c => c.IsDefined(typeof(InjectionConstructorAttribute), false));
            var arguments = constructor.GetParameters().Select(p => p.ParameterType.IsInstanceOfType(this.RootWorkItem) ? this.RootWorkItem : this.RootWorkItem.Services.Get(p.ParameterType));
            this.Shell = (TShell)constructor.Invoke(arguments.ToArray());
            this.RootWorkItem.Items.Add(this.Shell, "Shell");
            this.AfterShellCreated();
            this.Start();
        }

        protected virtual void BeforeShellCreated() {
        }

        protected virtual void AfterShellCreated() {
        }

        /// <summary>
        /// Runs the message loop of the shell.
        /// </summary>
        protected virtual void Start() {
            Application.Run(this.Shell);
        }
    }
}
