/*
 * Contract for sharing text content as a named, typed file.
 */
namespace FENLAZO.ShareFile
{
    public interface IShareFile
    {
        void Share(string fileName, string contentType, string content);
    }
}
