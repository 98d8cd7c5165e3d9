// Stand-in for the Visual Studio debugger API (Concord), core types: data containers, work lists,
// custom messages and the component registry that Visual Studio fills from a .vsdconfigxml.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Microsoft.VisualStudio.Debugger.ComponentInterfaces;
using Microsoft.VisualStudio.Debugger.DefaultPort;

namespace Microsoft.VisualStudio.Debugger
{
    public delegate void DkmCompletionRoutine<TResult>(TResult result);

    public enum DkmDataCreationDisposition { CreateNew, CreateAlways }

    public class DkmDataItem
    {
        /// <summary>Called when the item is removed from its container.</summary>
        protected virtual void OnClose() { }

        internal void Close() { OnClose(); }
    }

    /// <summary>An object that data items can be attached to, one per item type.</summary>
    public class DkmDataContainer
    {
        private readonly Dictionary<Type, DkmDataItem> _items = new Dictionary<Type, DkmDataItem>();

        public T GetDataItem<T>() where T : DkmDataItem
        {
            lock (_items)
            {
                return _items.TryGetValue(typeof(T), out var item) ? (T)item : null;
            }
        }

        public void SetDataItem<T>(DkmDataCreationDisposition creationDisposition, T item) where T : DkmDataItem
        {
            lock (_items)
            {
                if (creationDisposition == DkmDataCreationDisposition.CreateNew && _items.ContainsKey(typeof(T)))
                    throw new InvalidOperationException("Data item already exists: " + typeof(T).Name);
                _items[typeof(T)] = item;
            }
        }

        internal void SetDataItem(Type type, DkmDataItem item)
        {
            lock (_items) { _items[type] = item; }
        }

        public void RemoveDataItem<T>() where T : DkmDataItem
        {
            DkmDataItem item;
            lock (_items)
            {
                if (!_items.TryGetValue(typeof(T), out item)) return;
                _items.Remove(typeof(T));
            }
            item.Close();
        }
    }

    public class DkmCustomDataContainer : DkmDataContainer { }

    /// <summary>Work items queued by components; Execute runs them until none is left.</summary>
    public class DkmWorkList
    {
        private readonly Queue<Action> _items = new Queue<Action>();
        private readonly Action<DkmWorkListCompletedEventArgs> _completion;

        private DkmWorkList(Action<DkmWorkListCompletedEventArgs> completion) { _completion = completion; }

        public static DkmWorkList Create(Action<DkmWorkListCompletedEventArgs> completionRoutine)
        {
            return new DkmWorkList(completionRoutine);
        }

        internal void Add(Action item) { _items.Enqueue(item); }

        public void Execute()
        {
            while (_items.Count > 0)
            {
                _items.Dequeue()();
            }
            _completion?.Invoke(new DkmWorkListCompletedEventArgs());
        }
    }

    public class DkmWorkListCompletedEventArgs : EventArgs { }

    public class DkmProcess : DkmDataContainer
    {
        public DkmProcess(string path) { Path = path; EngineSettings = new DkmEngineSettings(); }
        public string Path { get; }
        public DkmEngineSettings EngineSettings { get; }
    }

    public class DkmRuntimeInstance : DkmDataContainer
    {
        public DkmRuntimeInstance(DkmProcess process) { Process = process; }
        public DkmProcess Process { get; }
    }

    public class DkmThread : DkmDataContainer
    {
        public DkmThread(DkmProcess process) { Process = process; }
        public DkmProcess Process { get; }
    }

    /// <summary>
    /// A message between components. SendHigher and SendLower hand it to the components registered
    /// for its SourceId, in the order they were registered, until one answers.
    /// </summary>
    public class DkmCustomMessage
    {
        public DkmTransportConnection Connection { get; private set; }
        public DkmProcess Process { get; private set; }
        public Guid SourceId { get; private set; }
        public int MessageCode { get; private set; }
        public object Parameter1 { get; private set; }
        public object Parameter2 { get; private set; }
        public object Parameter3 { get; private set; }

        public static DkmCustomMessage Create(DkmTransportConnection connection, DkmProcess process, Guid sourceId, int messageCode, object parameter1, object parameter2)
        {
            return Create(connection, process, sourceId, messageCode, parameter1, parameter2, null);
        }

        public static DkmCustomMessage Create(DkmTransportConnection connection, DkmProcess process, Guid sourceId, int messageCode, object parameter1, object parameter2, object parameter3)
        {
            return new DkmCustomMessage
            {
                Connection = connection, Process = process, SourceId = sourceId, MessageCode = messageCode,
                Parameter1 = parameter1, Parameter2 = parameter2, Parameter3 = parameter3
            };
        }

        public DkmCustomMessage SendHigher()
        {
            foreach (var receiver in DkmComponentManager.Components<IDkmCustomMessageForwardReceiver>(SourceId))
            {
                var reply = receiver.SendHigher(this);
                if (reply != null) return reply;
            }
            return null;
        }

        public DkmCustomMessage SendLower()
        {
            foreach (var receiver in DkmComponentManager.Components<IDkmCustomMessageCallbackReceiver>(SourceId))
            {
                var reply = receiver.SendLower(this);
                if (reply != null) return reply;
            }
            return null;
        }
    }

    /// <summary>
    /// The components loaded into the debugger. Visual Studio registers them from their
    /// configuration; a host registers them with Register, filtered on the source id of the
    /// messages they take (Guid.Empty: any source).
    /// </summary>
    public static class DkmComponentManager
    {
        private static readonly List<KeyValuePair<Guid, object>> s_components = new List<KeyValuePair<Guid, object>>();

        public static void Register(object component, Guid sourceIdFilter = default(Guid))
        {
            lock (s_components) { s_components.Add(new KeyValuePair<Guid, object>(sourceIdFilter, component)); }
        }

        public static IEnumerable<T> Components<T>(Guid sourceId = default(Guid)) where T : class
        {
            List<KeyValuePair<Guid, object>> all;
            lock (s_components) { all = new List<KeyValuePair<Guid, object>>(s_components); }
            foreach (var entry in all)
            {
                if (entry.Value is T component && (entry.Key == Guid.Empty || sourceId == Guid.Empty || entry.Key == sourceId))
                    yield return component;
            }
        }

        [ThreadStatic] private static HashSet<object> s_busy;

        /// <summary>
        /// Calls the first registered component of the kind that is not already answering the same
        /// call on this thread; with none left, the default answer.
        /// </summary>
        internal static T Dispatch<TComponent, T>(Func<TComponent, T> call, Func<T> defaultCall) where TComponent : class
        {
            if (s_busy == null) s_busy = new HashSet<object>();
            TComponent component = null;
            foreach (var c in Components<TComponent>())
            {
                if (!s_busy.Contains(c)) { component = c; break; }
            }
            if (component == null) return defaultCall();
            s_busy.Add(component);
            try { return call(component); }
            finally { s_busy.Remove(component); }
        }

        /// <summary>Reports a non-fatal exception; the caller then handles it (true).</summary>
        public static bool ReportCurrentNonFatalException(Exception exception)
        {
            Console.Error.WriteLine("Debugger component exception: " + exception);
            return true;
        }
    }
}
