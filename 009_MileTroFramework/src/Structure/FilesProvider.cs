/*
 * Accepts uploaded multipart files, saves them by bare file name into a folder under the
 * application's base directory, and keeps each upload's outcome in an in-memory registry for the
 * process, keyed by a fresh GUID. FilesProvider normalizes its site-relative folder once in the
 * constructor. UploadFile builds an UploadResponse, saves each file and records its name, then
 * registers the response with UploadController.Instance so that GetUpload can return it later by
 * ID. GetFileUrl builds a URL from the same normalized folder. The saved files stay on disk, but
 * the registry lasts only as long as the process.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using ServiceStack;
using ServiceStack.Web;
using MileTro.Core.Enums;
using MileTro.Interfaces.Providers.Files;
using MileTro.Models;

namespace MileTro.Interfaces.Providers.Files
{
    /// <summary>
    /// The outcome of an upload, kept for GET /UploadFile/Results/{ID}
    /// </summary>
    public interface IUploadResponse
    {
        string ID { get; set; }
        FileEntityType EntityFileType { get; set; }
        string ProviderType { get; set; }
        List<string> FileNames { get; set; }
    }
}

namespace MileTro.Integration.Files
{
    /// <summary>
    /// The base of upload requests: the files travel as the request's multipart files
    /// </summary>
    public class Upload
    {
        [ApiMember(Name = "EntityFileType", Description = "FileEntityType", ParameterType = "body", DataType = "string", IsRequired = true)]
        public FileEntityType EntityFileType { get; set; }
    }

    public class UploadResponse : IUploadResponse
    {
        public UploadResponse() { }

        public UploadResponse(Upload request, string providerType)
        {
            // The "N" format gives 32 hex digits with no hyphens.
            ID = Guid.NewGuid().ToString("N");
            EntityFileType = request.EntityFileType;
            ProviderType = providerType;
            FileNames = new List<string>();
        }

        public string ID { get; set; }
        public FileEntityType EntityFileType { get; set; }
        public string ProviderType { get; set; }
        public List<string> FileNames { get; set; }
    }

    /// <summary>
    /// Keeps the uploads of this process by ID
    /// </summary>
    public class UploadController
    {
        public static UploadController Instance { get; } = new UploadController();

        /// <summary>
        /// The concurrent dictionary lets parallel requests add and read. Adding a response whose
        /// ID is already present replaces the earlier one.
        /// </summary>
        private readonly ConcurrentDictionary<string, IUploadResponse> uploads = new ConcurrentDictionary<string, IUploadResponse>();

        public void AddUpload(IUploadResponse upload) => uploads[upload.ID] = upload;

        public IUploadResponse GetUpload(string id)
        {
            IUploadResponse upload;
            // A null id returns null here, because TryGetValue throws on a null key.
            return id != null && uploads.TryGetValue(id, out upload) ? upload : null;
        }
    }

    /// <summary>
    /// Stores files in a folder of the site (a site-relative path such as ~/Files/Products/Images)
    /// </summary>
    public class FilesProvider
    {
        private readonly string folder;

        public FilesProvider(string folder)
        {
            // For example, "~/Files/Products/Images" becomes "Files/Products/Images", and a null
            // or blank folder becomes "Files". Trimming the slashes lets GetFileUrl add exactly
            // one leading slash.
            this.folder = (string.IsNullOrWhiteSpace(folder) ? "~/Files" : folder).TrimStart('~').Trim('/');
        }

        public string ProviderType => "FileSystem";

        /// <summary>
        /// Slashes become the platform separator, so Path.Combine produces a nested physical path
        /// under BaseDirectory.
        /// </summary>
        private string PhysicalFolder => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, folder.Replace('/', Path.DirectorySeparatorChar));

        public IUploadResponse UploadFile(Upload request, IHttpFile[] files)
        {
            var response = new UploadResponse(request, ProviderType);
            // CreateDirectory does nothing when the folder already exists, so calling it on every
            // upload is harmless.
            Directory.CreateDirectory(PhysicalFolder);
            foreach (var file in files ?? new IHttpFile[0])
            {
                // Path.GetFileName drops any directory part the client sent, so "a/b/c.png" is
                // saved as "c.png" inside the folder. A name that ends in a separator comes out
                // empty and is skipped.
                var fileName = Path.GetFileName(file.FileName);
                if (string.IsNullOrWhiteSpace(fileName)) continue;
                file.SaveTo(Path.Combine(PhysicalFolder, fileName));
                response.FileNames.Add(fileName);
            }
            // The response is registered even when no file was saved, so an empty FileNames list
            // can still be fetched by ID.
            UploadController.Instance.AddUpload(response);
            return response;
        }

        /// <summary>
        /// The name is reduced to its last part and percent-escaped. For example, "my file.png"
        /// under "Files" gives "/Files/my%20file.png".
        /// </summary>
        public string GetFileUrl(FileModel file) => $"/{folder}/{Uri.EscapeDataString(Path.GetFileName(file.FileName))}";
    }
}
