/*
 * Reads, creates and updates file metadata records, with the file bytes optionally kept in a
 * separate FileData row that shares the file's ID. Both write paths save the metadata first. They
 * copy bytes only when the model says bytes are stored in the database and the data is non-empty.
 * Each then returns a fresh read through Get.
 */
using System;
using System.Linq;
using MileTro.DataModel;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using MileTro.Interfaces.Workflow;
using MileTro.Models;
using File = MileTro.DataModel.File;
using FileData = MileTro.DataModel.FileData;

namespace MileTro.Workflow
{
	public class MediaWorkflow : WorkflowBase
	{
		/// <summary>Retrieve specific media file.</summary>
		public IFileModel Get(string customKey)
		{
			// Only active files match; a missing or inactive record makes Map throw
			// ArgumentOutOfRangeException.
			if (string.IsNullOrWhiteSpace(customKey)) throw new ArgumentNullException("customKey", @"Must supply a valid key.");
			var rtn = Map(EntityContext.Files
				.FirstOrDefault(x => x.Active && x.CustomKey == customKey)
				);
			return rtn;
		}
		public IFileModel Get(int id)
		{
			if (id <= 0) throw new ArgumentNullException("id", @"Must supply a valid ID");
			var rtn = Map(EntityContext.Files
				.FirstOrDefault(x => x.Active && x.ID == id)
				);
			return rtn;
		}

		/// <summary>
		/// Copies metadata only; the bytes are never loaded here.
		/// </summary>
		private static IFileModel Map(IFile dataModel)
		{
			if (dataModel == null) throw new ArgumentOutOfRangeException("Record not found.");
			var rtn = new FileModel
			{
				Active = dataModel.Active,
				CreatedDate = dataModel.CreatedDate,
				UpdatedDate = dataModel.UpdatedDate,
				FileName = dataModel.FileName,
				CustomKey = dataModel.CustomKey,
				ID = dataModel.ID,
				IsStoredInDB = dataModel.IsStoredInDB
			};
			return rtn;
		}

		/// <summary>Create a media file.</summary>
		public IFileModel Create(IFileModel domain, byte[] data = null)
		{
			if (domain == null) throw new ArgumentNullException("domain", @"Must supply a valid domain model.");
			// Create only accepts models that have no ID yet.
			if (domain.ID.HasValue) throw new ArgumentException("Cannot create an existing model.");
			if (String.IsNullOrWhiteSpace(domain.FileName)) throw new ArgumentException("Filename is missing or null.");

			var dto = new File
			{
				Active = true,
				CreatedDate = DateExtensions.GenDateTime,
				CustomKey = domain.CustomKey,
				FileName = domain.FileName,
				IsStoredInDB = domain.IsStoredInDB
			};
			EntityContext.Files.Add(dto);
			// Saving here assigns dto.ID, which is written back to the domain model because
			// UpsertDbCopy looks up FileData by domain.ID.
			EntityContext.SaveChanges();
			domain.ID = dto.ID;
			if (domain.IsStoredInDB
				&& data != null
				&& data.Length > 0)
			{
				UpsertDbCopy(domain, data);
			}
			var rtn = Get(dto.ID);
			return rtn;
		}

		private void UpsertDbCopy(IBaseModel domain, byte[] data)
		{
			// FileData uses the same ID as its File, so an existing row is overwritten rather than
			// a second one added.
			var fileData = EntityContext.FileDatas.FirstOrDefault(x => x.ID == domain.ID.Value);
			if (fileData == null)
			{
				fileData = new FileData
				{
					ID = domain.ID.Value,
					Active = true,
					CreatedDate = DateExtensions.GenDateTime
				};
				EntityContext.FileDatas.Add(fileData);
			}
			else
			{
				fileData.UpdatedDate = DateExtensions.GenDateTime;
			}
			fileData.CustomKey = domain.CustomKey;
			fileData.Bytes = data;
			EntityContext.SaveChanges();
		}

		/// <summary>Update a media file.</summary>
		public IFileModel Update(IFileModel domain, byte[] data = null)
		{
			if (domain == null) throw new ArgumentNullException("domain", @"Must supply a valid domain model.");
			if (domain.ID == null) throw new ArgumentException("Cannot create an existing model.");
			if (String.IsNullOrWhiteSpace(domain.FileName)) throw new ArgumentException("Filename is missing or null.");

			var dto = EntityContext.Files.FirstOrDefault(x => x.ID == domain.ID.Value);
			if (dto == null) throw new ArgumentException(string.Format("ID:'{0}' or Key:'{1}' not found.", domain.ID, domain.CustomKey));

			// Only UpdatedDate and FileName change on the File row, and CustomKey and IsStoredInDB
			// on it stay as they were. CustomKey is still copied onto FileData when bytes are
			// written.
			dto.UpdatedDate = DateExtensions.GenDateTime;
			dto.FileName = domain.FileName;
			EntityContext.SaveChanges();

			if (domain.IsStoredInDB
				&& data != null
				&& data.Length > 0)
			{
				UpsertDbCopy(domain, data);
			}
			var rtn = Get(dto.ID);
			return rtn;
		}
	}
}
