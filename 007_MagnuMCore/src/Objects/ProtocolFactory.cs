/*
 * Create returns a new Protocol_1 whatever protocol version is requested.
 */
using MagnuM.Core.Enums;
using MagnuM.Core.Services;

namespace MagnuM.Core.Objects
{
	public class ProtocolFactory
	{
		public ProtocolFactory()
		{
		}

		public static IProtocol Create(EProtocol version)
		{
			return new Protocol_1 ();
		}
	}
}
