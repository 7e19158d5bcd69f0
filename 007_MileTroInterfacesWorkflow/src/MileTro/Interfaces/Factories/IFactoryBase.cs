namespace MileTro.Interfaces.Factories
{
	/// <summary>
	/// The common base of the factories the container builds, such as IPriceFactory.
	/// </summary>
	public interface IFactoryBase
	{
	}
}
