/*
 * Sets up Enterprise Library policy injection, logging and exception handling from one
 * configuration source, then calls a method through an intercepting proxy. The exception that
 * method throws then goes to the exception policy named "Policy".
 */
using Microsoft.Practices.EnterpriseLibrary.Common.Configuration;
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling.PolicyInjection;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using Microsoft.Practices.EnterpriseLibrary.PolicyInjection;
using System;

namespace ConsoleApplication7
{
    class Program
    {

        static void Main(string[] args)
        {
            IConfigurationSource source = ConfigurationSourceFactory.Create();
            // The injector has to be registered before PolicyInjection.Create below builds the
            // proxy; true makes a second registration throw.
            PolicyInjection.SetPolicyInjector(new PolicyInjector(source), true);


            LogWriterFactory logWriterFactory = new LogWriterFactory(source);
            Logger.SetLogWriter(logWriterFactory.Create(), true);


            ExceptionPolicyFactory policyFactory = new ExceptionPolicyFactory(source);
            ExceptionPolicy.SetExceptionManager(policyFactory.CreateManager(), true);



            // The proxy's calls pass through the ExceptionCallHandler; deriving from
            // MarshalByRefObject lets test be intercepted this way.
            test proxy = PolicyInjection.Create<test>();

            Console.WriteLine("Call test.methodA()");
            proxy.methodA();
            Console.WriteLine("Call test.methodA() done.");


            Console.ReadKey();

        }
 
    }
    [ExceptionCallHandler("Policy")]
    public class test : MarshalByRefObject
    {

        public void methodA()
        {

            int a = 10;
            int b = 0;
            // Integer division by zero throws DivideByZeroException, which the handler receives.
            a = a / b;

        }

    }
}
