/*
 * Handles client-side product registration. GetIdentifier derives a machine identifier, and
 * SimpleRegistration sends it with the product code and key to a fixed net.tcp endpoint, returning
 * the server's RegistrationResult. ActivateProduct and CheckActivationStatus each return a new,
 * empty ActivationResult without calling the service.
 */
using System;
using System.DirectoryServices;
using System.ServiceModel;
using System.DirectoryServices.ActiveDirectory;

namespace Brarelor.Activation
{
	public class ProductActivator
	{
		public string GetIdentifier(IdentifierType Type)
		{
            if (Type == IdentifierType.LocalIdentifier)
            {
            }
            else if (Type == IdentifierType.DomainIdentifier)
            {
                // Throws if the computer is not joined to a domain, so DomainIdentifier needs a
                // domain member.
                Domain d = Domain.GetComputerDomain();
                DirectoryEntry e = d.GetDirectoryEntry();
                // objectSid is a binary SID; parsing it from offset 0 gives the string form
                // starting "S-1-".
                byte[] resultPropertyValue = (byte[])e.Properties["objectSid"].Value;
                System.Security.Principal.SecurityIdentifier sid = new System.Security.Principal.SecurityIdentifier(resultPropertyValue, 0);
                return sid.ToString();
            }
            // Reached by LocalIdentifier, CustomIdentifier and any other value.
            return "";
		}


		public RegistrationResult SimpleRegistration(string ProductKey, string ProductCode, IdentifierType IDType)
		{
			ChannelFactory<IActivatorService> c = new ChannelFactory<IActivatorService>(new NetTcpBinding(SecurityMode.None));
			IActivatorService cs = c.CreateChannel(new EndpointAddress("net.tcp://activate.vendor.example:5512/Activate"));

            // The contract takes code before key, the reverse of this method's parameters.
            RegistrationResult r = cs.RegisterProduct(ProductCode, ProductKey, GetIdentifier(IDType));
            // Mono's WCF client leaves an ambient transaction on the calling thread, which SqlClient
            // would later try to enlist in.
            System.Transactions.Transaction.Current = null;
			return r;
		}

		public ActivationResult ActivateProduct(string ProductKey, string ProductCode, string Identifier)
		{
			return new ActivationResult();
		}

		public ActivationResult CheckActivationStatus(string Identifier, string ProductCode)
		{
			return new ActivationResult();
		}

	}
}
