/*
 * Contract for objects that reload their data on request.
 */
namespace FENLAZO
{
    public interface IRefreshData
    {
        void RefreshData();
    }
}
