/*
 * Abstract base giving business entities a readable and writable integer ID.
 */
namespace QuaviNo.Core.Contracts
{
	public abstract class BusinessEntityBase : IBusinessEntity
	{		
		public BusinessEntityBase ()
		{
		}
		
		/// <summary>
		/// Starts at zero until the ID setter assigns a value.
		/// </summary>
		int id;
		public int ID
		{
			get {return id;}
			set {id = value;}
		}
	}
}
