/*
 * Data contracts the activation service returns; RegistrationResult carries a success flag and a
 * message.
 */
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Brarelor.Activation
{
	[DataContract]
	public class ActivationResult
	{


	}

	[DataContract]
	public class RegistrationResult
	{
		[DataMember]
		public bool Registered;

		[DataMember]
		public string Message;
	}

}
