/*
 * WCF contract the client calls through a channel; both operations return a RegistrationResult.
 */
using System.ServiceModel;

namespace Brarelor.Activation
{
	[ServiceContract]
	public interface IActivatorService
	{
		[OperationContract]
		RegistrationResult RegisterProduct(string ProductCode, string ProductKey, string Identifier);

		[OperationContract]
		RegistrationResult CheckRegistration(string ProductCode);
	}
}
