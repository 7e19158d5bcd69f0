/*
 * Bridges ServiceStack's container lookups to StructureMap: both methods ask the container held by
 * RegistryLoader.ContainerInstance through TryGetInstance, so they behave the same for registered
 * and unregistered types.
 */
namespace MileTro
{
    using MileTro.Framework;
    using ServiceStack;
    using ServiceStack.Api.Swagger;
    using ServiceStack.Auth;
    using ServiceStack.Caching;
    using ServiceStack.Configuration;
    using ServiceStack.Data;
    using ServiceStack.Text;
    using ServiceStack.Web;
    using System.Web;

    public class StructureMapContainerAdapter : IContainerAdapter
    {
        public T TryResolve<T>()
        {
            return RegistryLoader.ContainerInstance.TryGetInstance<T>();
        }

        public T Resolve<T>()
        {
            return RegistryLoader.ContainerInstance.TryGetInstance<T>();
        }
    }
}
