/*
 * Handles file uploads, reading upload results and building file URLs. Both POST handlers get a
 * FilesProvider from GetFilesProvider, which maps the request's FileEntityType to a folder read
 * from appSettings. An upload hands the request and the HTTP request's files to that provider. A
 * URL is built from a FileModel carrying the file key and the entity type. Upload results are read
 * back by ID from the shared UploadController instance. Both POST handlers write any exception to
 * debug output and then rethrow it.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using ServiceStack;
using MileTro.Core.Enums;
using MileTro.Integration.Files;
using MileTro.Interfaces.Providers.Files;
using MileTro.Models;

namespace MileTro.Framework.Structure
{
    #region UploadFile

    [Authenticate]
    [Route("/UploadFile/", HttpMethods.Post, Summary = "UploadFile")]
    public class UploadFile : Upload, IReturn<UploadResponse>
    {
    }

    #endregion

    #region Results

    [Route("/UploadFile/Results/{ID}", HttpMethods.Get, Summary = "Get UploadFile Results")]
    public class GetUploadFileResults : IReturn<UploadResponse>
    {
        [ApiMember(Name = "ID", Description = "ID", ParameterType = "path", DataType = "string", IsRequired = true)]
        public string ID { get; set; }
    }

    #endregion

    #region FileUrl

    [Route("/File/Url", HttpMethods.Post, Summary = "FileUrl")]
    public class GetFileUrl : IReturn<string>
    {
        [ApiMember(Name = "FileEntityType", Description = "FileEntityType", ParameterType = "body", DataType = "string", IsRequired = true)]
        public FileEntityType EntityType { get; set; }

        [ApiMember(Name = "FileKey", Description = "FileKey", ParameterType = "body", DataType = "string", IsRequired = true)]
        public string FileKey { get; set; }
    }

    #endregion

    public class UploadFileService : MileTroServiceBase
    {
        #region UploadFile

        public IUploadResponse Post(UploadFile request)
        {
            IUploadResponse response = null;

            try
            {
                var provider = GetFilesProvider(request.EntityFileType);
                response = new UploadResponse(request, provider.ProviderType);

                // Request.Files holds the files posted in the current HTTP request; the provider
                // receives them together with the request's own fields.
                response = provider.UploadFile(request, Request.Files);
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
                // A bare throw rethrows with the original stack trace, so the caller still gets
                // the error after it is logged.
                throw;
            }

            // Logs the upload ID, or a fixed marker when the provider returned null.
            Debug.WriteLine(response?.ID ?? "Null UploadResponse");

            return response;
        }
        #endregion

        #region Results

        public IUploadResponse Get(GetUploadFileResults request)
        {
            // Results come from the shared UploadController.Instance, not from a FilesProvider, so
            // no entity type or folder is needed here.
            var controller = UploadController.Instance;
            var results = controller.GetUpload(request.ID);

            return results;
        }

        #endregion

        #region File Url

        public string Post(GetFileUrl request)
        {
            var url = string.Empty;
            try
            {
                // A null request skips the lookup and returns the empty string set above.
                if (request != null)
                {
                    var provider = GetFilesProvider(request.EntityType);

                    // FileKey is passed as FileName, and the enum's integer value becomes Type.
                    url = provider.GetFileUrl(new FileModel { Type = (int)request.EntityType, FileName = request.FileKey });
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
                throw;
            }

            return url;
        }

        /// <summary>
        /// Reads the folder from appSettings on every call; a missing key gives a null folder,
        /// which is passed to FilesProvider as is.
        /// </summary>
        private static FilesProvider GetFilesProvider(FileEntityType fileEntityType)
        {
            string filesFolder;

            switch (fileEntityType)
            {
                case FileEntityType.ProductImage:
                    filesFolder = ConfigurationManager.AppSettings["SystemValues.Files.Product.Images"];
                    break;
                case FileEntityType.ProductDocument:
                    filesFolder = ConfigurationManager.AppSettings["SystemValues.Files.Product.Documents"];
                    break;
                case FileEntityType.CategoryImage:
                    filesFolder = ConfigurationManager.AppSettings["SystemValues.Files.Category.Images"];
                    break;
                case FileEntityType.CategoryDocument:
                    filesFolder = ConfigurationManager.AppSettings["SystemValues.Files.Category.Documents"];
                    break;
                case FileEntityType.Document:
                    filesFolder = ConfigurationManager.AppSettings["SystemValues.Files"];
                    break;
                // Any unlisted type uses the same general SystemValues.Files folder as Document.
                default:
                    filesFolder = ConfigurationManager.AppSettings["SystemValues.Files"];
                    break;
            }

            return new FilesProvider(filesFolder);
        }
        #endregion
    }
}
