// Stand-in for Enterprise Library 6, which no package source serves.
using System;
using System.Runtime.Remoting.Messaging;
namespace Microsoft.Practices.EnterpriseLibrary.Common.Configuration
{
    public interface IConfigurationSource { }
    public class ConfigurationSourceFactory : IConfigurationSource { public static IConfigurationSource Create() => new ConfigurationSourceFactory(); }
}
namespace Microsoft.Practices.EnterpriseLibrary.Logging
{
    public class LogWriterFactory { public LogWriterFactory(object source) { } public object Create() => null; }
    public static class Logger { public static void SetLogWriter(object writer, bool throwIfSet) { } }
}
namespace Microsoft.Practices.EnterpriseLibrary.ExceptionHandling
{
    public class ExceptionPolicyFactory { public ExceptionPolicyFactory(object source) { } public object CreateManager() => null; }
    public static class ExceptionPolicy { public static void SetExceptionManager(object manager, bool throwIfSet) { } }
}
namespace Microsoft.Practices.EnterpriseLibrary.ExceptionHandling.PolicyInjection
{
    public class ExceptionCallHandlerAttribute : Attribute { public ExceptionCallHandlerAttribute(string policy) { } }
}
namespace Microsoft.Practices.EnterpriseLibrary.PolicyInjection
{
    public class PolicyInjector { public PolicyInjector(object source) { } }
    public static class PolicyInjection
    {
        public static void SetPolicyInjector(PolicyInjector injector, bool throwIfSet) { }
        /// <summary>
        /// Unlike Enterprise Library, which runs configured call handlers around each call, this
        /// stub just invokes the method on a new T, prints any failure's inner exception and
        /// returns null instead of throwing.
        /// </summary>
        public static T Create<T>() where T : new() => (T)new Proxy<T>().GetTransparentProxy();
    }
    class Proxy<T> : System.Runtime.Remoting.Proxies.RealProxy where T : new()
    {
        T target = new T();
        public Proxy() : base(typeof(T)) { }
        public override IMessage Invoke(IMessage message)
        {
            var call = (IMethodCallMessage)message;
            object result = null;
            try
            {
                result = call.MethodBase.Invoke(target, call.Args);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.InnerException);
            }
            return new ReturnMessage(result, null, 0, null, call);
        }
    }
}
