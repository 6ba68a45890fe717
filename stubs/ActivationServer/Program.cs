// Stand-in for the licence service: hosts IActivatorService on net.tcp://127.0.0.1:5512/Activate and
// refuses every registration.
using System;
using System.ServiceModel;
using System.Threading;
using Brarelor.Activation;

namespace ActivationServer
{
    public class RefusingActivatorService : IActivatorService
    {
        public RegistrationResult RegisterProduct(string ProductCode, string ProductKey, string Identifier)
        {
            Console.WriteLine("Refused a registration of " + ProductCode + " for " + Identifier);
            return new RegistrationResult { Registered = false, Message = "The product key is not valid for " + ProductCode + " on " + Identifier + "." };
        }

        public RegistrationResult CheckRegistration(string ProductCode)
        {
            return new RegistrationResult { Registered = false, Message = ProductCode + " is not registered." };
        }
    }

    public static class Program
    {
        public static void Main()
        {
            ServiceHost host = new ServiceHost(typeof(RefusingActivatorService));
            host.AddServiceEndpoint(typeof(IActivatorService), new NetTcpBinding(SecurityMode.None), "net.tcp://127.0.0.1:5512/Activate");
            host.Open();
            Console.WriteLine("Licence stand-in on net.tcp://127.0.0.1:5512/Activate");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
