/*
 * Declares the contract for business entities that expose a readable and writable integer ID.
 */
namespace QuaviNo.Core.Contracts
{
    public interface IBusinessEntity
    {
		int ID { get; set; }
    }
}
