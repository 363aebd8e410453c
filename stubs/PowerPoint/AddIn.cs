// Stand-in for the Office add-in runtime, which is not served here: the calls by which the host drives an add-in,
// and the add-in base class that ThisAddIn derives from.
namespace Microsoft.VisualStudio.Tools.Applications.Runtime
{
    using System;

    /// <summary>
    /// The calls by which the host initializes an add-in with its services, binds its data, finishes its
    /// initialization and shuts it down.
    /// </summary>
    public interface IEntryPoint
    {
        void Initialize(IServiceProvider hostContext);
        void InitializeDataBindings();
        void FinishInitialization();
        void OnShutdown();
    }

    /// <summary>
    /// Marks the add-in's entry class, the one the host creates.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class StartupObjectAttribute : Attribute
    {
        public StartupObjectAttribute(int index)
        {
        }
    }

    /// <summary>
    /// The data that a document caches for the add-in.
    /// </summary>
    public interface ICachedDataHost
    {
        bool IsCacheInitialized { get; }
        void FillCachedData(object hostItem);
        void StartCaching(object hostItem, string memberName);
        void StopCaching(object hostItem, string memberName);
        bool IsCached(object hostItem, string memberName);
        bool NeedsFill(object hostItem, string memberName);
    }
}

namespace Microsoft.VisualStudio.Tools.Office
{
    public interface IOfficeEntryPoint
    {
    }
}

namespace Microsoft.Office.Tools
{
    using System;
    using Microsoft.VisualStudio.Tools.Applications.Runtime;
    using Microsoft.VisualStudio.Tools.Office;

    public class AddIn : IEntryPoint, IOfficeEntryPoint
    {
        public AddIn(string primaryCookie, string identifier)
        {
        }

        public event EventHandler Startup;

        public event EventHandler Shutdown;

        protected IServiceProvider HostContext { get; private set; }

        /// <summary>
        /// The host hands out its items through the same services it gave the add-in.
        /// </summary>
        protected IServiceProvider ItemProvider
        {
            get { return HostContext; }
        }

        /// <summary>
        /// A PowerPoint deck carries no cached data.
        /// </summary>
        protected ICachedDataHost DataHost
        {
            get { return null; }
        }

        protected virtual void Initialize()
        {
        }

        protected virtual void InitializeDataBindings()
        {
        }

        protected virtual void FinishInitialization()
        {
        }

        protected virtual void OnStartup()
        {
            Startup?.Invoke(this, EventArgs.Empty);
        }

        protected virtual void OnShutdown()
        {
            Shutdown?.Invoke(this, EventArgs.Empty);
        }

        protected T GetHostItem<T>(Type type, string primaryCookie)
        {
            return (T)ItemProvider.GetService(type);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        void IEntryPoint.Initialize(IServiceProvider hostContext)
        {
            HostContext = hostContext;
            Initialize();
        }

        void IEntryPoint.InitializeDataBindings()
        {
            InitializeDataBindings();
        }

        void IEntryPoint.FinishInitialization()
        {
            FinishInitialization();
        }

        void IEntryPoint.OnShutdown()
        {
            OnShutdown();
        }
    }

    public class CustomTaskPaneCollection : IDisposable
    {
        public CustomTaskPaneCollection(IServiceProvider itemProvider, IServiceProvider hostContext, string primaryCookie, object container, string identifier)
        {
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        public void Dispose()
        {
        }
    }
}
