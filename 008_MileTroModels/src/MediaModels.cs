/*
 * Holds the data for media files and for the libraries that group them, along with the criteria
 * used to search libraries. FileModel carries a file's names, image sizes, access and format IDs,
 * optional raw bytes and SEO text. It links by ID and by model to a library, category, company and
 * product, and to other FileModel records for its full-size, thumbnail, video and clip versions.
 * LibraryModel holds media details, single audio, document, image and video files, and lists of
 * images and contacts. Both classes expose their concrete-typed properties to their interfaces
 * through explicit implementations that cast on set.
 */
#region using
using MileTro.Interfaces.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using ServiceStack;
#endregion

namespace MileTro.Models
{
	#region File
	
	#region Base Levels

	/// <summary>
	///   Base level File Model
	/// </summary>
	public class FileModel : NameableBaseModel, IFileModel
	{
		#region IHaveSeoBaseModel
		/// <summary>
		/// SEO Keywords to use in the Meta tags of the page for this object
		/// </summary>
		[ApiMember(Name = "SeoKeywords", IsRequired = false, DataType = "string", ParameterType = "body", Description = "SEO Keywords to use in the Meta tags of the page for this object")]
		public string SeoKeywords { get; set; }

		/// <summary>
		/// SEO URL to use to link to the page for this object
		/// </summary>
		[ApiMember(Name = "SeoUrl", IsRequired = false, DataType = "string", ParameterType = "body", Description = "SEO URL to use to link to the page for this object")]
		public string SeoUrl { get; set; }

		/// <summary>
		/// SEO Description to use in the Meta tags of the page for this object
		/// </summary>
		[ApiMember(Name = "SeoDescription", IsRequired = false, DataType = "string", ParameterType = "body", Description = "SEO Description to use in the Meta tags of the page for this object")]
		public string SeoDescription { get; set; }

		/// <summary>
		/// SEO General Meta Data to use in the Meta tags of the page for this object
		/// </summary>
		[ApiMember(Name = "SeoMetaData", IsRequired = false, DataType = "string", ParameterType = "body", Description = "SEO General Meta Data to use in the Meta tags of the page for this object")]
		public string SeoMetaData { get; set; }

		/// <summary>
		/// SEO Page Title to use in the Meta tags of the page for this object
		/// </summary>
		[ApiMember(Name = "SeoPageTitle", IsRequired = false, DataType = "string", ParameterType = "body", Description = "SEO Page Title to use in the Meta tags of the page for this object")]
		public string SeoPageTitle { get; set; }
		#endregion IHaveSeoBaseModel

		/// <summary>
		///   FileName to use
		/// </summary>
		public string FileName { get; set; }

		/// <summary>
		///   FileName 2 to use
		/// </summary>
		public string FileName2 { get; set; }

		/// <summary>
		///   IsPrimary?
		/// </summary>
		public bool IsPrimary { get; set; }

		/// <summary>
		///   Sort order to use for File
		/// </summary>
		public int? SortOrder { get; set; }

		/// <summary>
		///   Type for File
		/// </summary>
		public int? Type { get; set; }

		/// <summary>
		///   Access Type for File
		/// </summary>
		public int FileAccessTypeID { get; set; }

		/// <summary>
		///   Format Type for File
		/// </summary>
		public int FormatID { get; set; }

		/// <summary>
		///   For Image: Full Height of Image
		/// </summary>
		public int? FullHeight { get; set; }

		/// <summary>
		///   For Image: Full Width of Image
		/// </summary>
		public int? FullWidth { get; set; }

		/// <summary>
		///   For Image: Thumb Height of Image
		/// </summary>
		public int? ThumbHeight { get; set; }

		/// <summary>
		///   For Image: Thumb Width of Image
		/// </summary>
		public int? ThumbWidth { get; set; }

		/// <summary>
		///   Is this physically stored in the database (not recommended)?
		/// </summary>
		public bool IsStoredInDB { get; set; }

		/// <summary>
		///   Byte-Array for Object File
		/// </summary>
		public byte[] Bytes { get; set; }

		#region Identifiers

		/// <summary>
		/// File Identifier
		/// </summary>
		public int FileID { get; set; }

		/// <summary>
		/// Library ID to relate to
		/// </summary>
		public int LibraryID { get; set; }

		/// <summary>
		/// Library Model to relate to
		/// </summary>
		public LibraryModel Library { get; set; }
		/// <summary>
		/// Lets code that works through IFileModel read and write Library, and the getter returns
		/// the stored LibraryModel itself rather than a copy. The setter casts, so it accepts null
		/// or a LibraryModel but throws InvalidCastException for any other ILibraryModel
		/// implementation. It leaves LibraryID untouched, so whoever assigns the model must keep
		/// the ID in step.
		/// </summary>
		ILibraryModel IFileModel.Library { get { return Library; } set { Library = (LibraryModel)value; } }

		/// <summary>
		/// Category ID to relate to
		/// </summary>
		public int CategoryID { get; set; }

		/// <summary>
		/// Category Model to relate to
		/// </summary>
		public CategoryModel Category { get; set; }
		/// <summary>
		/// Follows the same pattern for Category: null passes through the cast, an ICategoryModel
		/// that is not a CategoryModel throws, and CategoryID is not updated from the assigned
		/// model.
		/// </summary>
		ICategoryModel IFileModel.Category { get { return Category; } set { Category = (CategoryModel)value; } }

		/// <summary>
		/// Company ID to relate to
		/// </summary>
		public int CompanyID { get; set; }

		/// <summary>
		/// Company Model to relate to
		/// </summary>
		public CompanyModel Company { get; set; }
		/// <summary>
		/// Works like the Category mapping: the cast accepts only CompanyModel or null, and
		/// CompanyID stays whatever it was set to separately.
		/// </summary>
		ICompanyModel IFileModel.Company { get { return Company; } set { Company = (CompanyModel)value; } }

		/// <summary>
		/// Product ID to relate to
		/// </summary>
		public int ProductID { get; set; }

		/// <summary>
		/// Product Model to relate to
		/// </summary>
		public ProductModel Product { get; set; }
		/// <summary>
		/// Works like the Company mapping: the setter needs a ProductModel or null, and ProductID
		/// is kept apart from the model. For example, assigning a product with ID 7 leaves
		/// ProductID at its old value, 0 by default, until it is set too.
		/// </summary>
		IProductModel IFileModel.Product { get { return Product; } set { Product = (ProductModel)value; } }

		/// <summary>
		/// Full File ID to relate to
		/// </summary>
		public int FullFileID { get; set; }

		/// <summary>
		/// Full File Model to relate to
		/// </summary>
		public FileModel FullFile { get; set; }
		/// <summary>
		/// Links this file to another FileModel for its full-size version, so one record can point
		/// at a sibling record of the same class. FullFileID is a plain int, so an unlinked file
		/// reads as 0 rather than null. Any IFileModel assigned here must really be a FileModel or
		/// the cast throws.
		/// </summary>
		IFileModel IFileModel.FullFile { get { return FullFile; } set { FullFile = (FileModel)value; } }

		/// <summary>
		/// Thumbnail File ID to relate to
		/// </summary>
		public int ThumbFileID { get; set; }

		/// <summary>
		/// Thumbnail File Model to relate to
		/// </summary>
		public FileModel ThumbFile { get; set; }
		/// <summary>
		/// ThumbFileID likewise defaults to 0 when no thumbnail is linked. ThumbHeight and
		/// ThumbWidth on this object are separate nullable values and are not read from the linked
		/// thumbnail's own sizes.
		/// </summary>
		IFileModel IFileModel.ThumbFile { get { return ThumbFile; } set { ThumbFile = (FileModel)value; } }

		/// <summary>
		/// Video ID to relate to
		/// </summary>
		public int VideoFileID { get; set; }

		/// <summary>
		/// Video Model to relate to
		/// </summary>
		public FileModel VideoFile { get; set; }
		/// <summary>
		/// Maps VideoFile the same way as FullFile and ThumbFile. VideoFileID is a non-nullable int
		/// whose default of 0 stands for no link.
		/// </summary>
		IFileModel IFileModel.VideoFile { get { return VideoFile; } set { VideoFile = (FileModel)value; } }

		/// <summary>
		/// Full Video File ID to relate to
		/// </summary>
		public int? ClipFileID { get; set; }

		/// <summary>
		/// Full Video File Model to relate to
		/// </summary>
		public FileModel ClipFile { get; set; }
		/// <summary>
		/// Unlike the other linked-file IDs, ClipFileID is nullable, so a missing clip can be told
		/// apart from an ID of 0. The setter casts exactly as the others do.
		/// </summary>
		IFileModel IFileModel.ClipFile { get { return ClipFile; } set { ClipFile = (FileModel)value; } }
		#endregion Identifers
	}
	#endregion Base Levels
	#endregion File

	#region Library

	#region Base Levels

	/// <summary>
	///   Base Level Library Model
	/// </summary>
	public class LibraryModel : NameableBaseModel, ILibraryModel
	{
		/// <summary>
		///   Library Type ID
		/// </summary>
		[ApiMember(Name = "TypeID", IsRequired = true, DataType = "int?", ParameterType = "body", Description = "Identifier for the Type of this object, optional")]
		public int? TypeID { get; set; }

		/// <summary>
		///   Library Type Model
		/// </summary>
		[ApiMember(Name = "Type", IsRequired = true, DataType = "TypeModel", ParameterType = "body", Description = "Model for Type of this object, optional")]
		public TypeModel Type { get; set; }
		/// <summary>
		/// Implements IHaveANullableTypeBaseModel&lt;ITypeModel&gt;.Type explicitly, with a cast
		/// that requires a TypeModel or null. TypeID, TypeKey and TypeName are independent
		/// properties that this setter does not fill from the assigned model, so they must be set
		/// alongside Type to stay consistent.
		/// </summary>
		ITypeModel IHaveANullableTypeBaseModel<ITypeModel>.Type { get { return Type; } set { Type = (TypeModel)value; } }

		/// <summary>
		///   Library Type Key
		/// </summary>
		[ApiMember(Name = "TypeKey", IsRequired = true, DataType = "string", ParameterType = "body", Description = "Key for the Type of this object, read-only")]
		public string TypeKey { get; set; }

		/// <summary>
		///   Library Type Name
		/// </summary>
		[ApiMember(Name = "TypeName", IsRequired = true, DataType = "string", ParameterType = "body", Description = "Name for the Type of this object, read-only")]
		public string TypeName { get; set; }


		/// <summary>
		/// The SEO name to use, typically when this is a media object
		/// </summary>
		public string SeoName { get; set; }

		/// <summary>
		/// Caption to display on the page
		/// </summary>
		public string Caption { get; set; }

		/// <summary>
		/// Sort Order to sort by
		/// </summary>
		public int? SortOrder { get; set; }

		/// <summary>
		/// The author (if this is a media object)
		/// </summary>
		public string Author { get; set; }

		/// <summary>
		/// The media date (if this is a media object)
		/// </summary>
		public DateTime? MediaDate { get; set; }

		/// <summary>
		/// The Copyright (if this is a media object)
		/// </summary>
		public string Copyright { get; set; }

		/// <summary>
		/// The Location where the photo was shot
		/// </summary>
		public string Location { get; set; }

		/// <summary>
		/// The Audio File to use, if it is soundbyte/podcast, etc.
		/// </summary>
		public FileModel Audio { get; set; }
		/// <summary>
		/// Exposes Audio as IFileModel while storing a FileModel. A null value is kept as null, and
		/// any other IFileModel implementation makes the cast throw.
		/// </summary>
		IFileModel ILibraryModel.Audio { get { return Audio; } set { Audio = (FileModel)value; } }

		/// <summary>
		/// The Document File, if it is a PDF, Word Doc, etc.
		/// </summary>
		public FileModel Document { get; set; }
		/// <summary>
		/// Uses the same cast rule as Audio: Document accepts only a FileModel or null through the
		/// interface.
		/// </summary>
		IFileModel ILibraryModel.Document { get { return Document; } set { Document = (FileModel)value; } }

		/// <summary>
		/// The Image File to use - the main image, could be used instead of using the Images List below
		/// </summary>
		public FileModel Image { get; set; }
		/// <summary>
		/// Image is a single file that is separate from CategoryImages, ProductImages and
		/// CompanyImages. Setting it through the interface does not add it to any of those lists.
		/// </summary>
		IFileModel ILibraryModel.Image { get { return Image; } set { Image = (FileModel)value; } }

		/// <summary>
		/// The Video File to use, if it is a video, etc.
		/// </summary>
		public FileModel Video { get; set; }
		/// <summary>
		/// Uses the same cast rule as the other single files: Video accepts only a FileModel or
		/// null through the interface.
		/// </summary>
		IFileModel ILibraryModel.Video { get { return Video; } set { Video = (FileModel)value; } }

		/// <summary>
		/// The list of Category Images - if applicable
		/// </summary>
		public List<FileModel> CategoryImages { get; set; }
		/// <summary>
		/// Converts between List&lt;FileModel&gt; and List&lt;IFileModel&gt; by building a new list
		/// each time, and a null list stays null. Because the getter returns a copy, changes to it
		/// never reach the model: if CategoryImages holds 3 files, adding one to the returned list
		/// still leaves 3. The setter also copies, so later changes to the caller's list are not
		/// seen. Cast runs lazily during ToList, so one non-FileModel element throws there and
		/// leaves CategoryImages unchanged.
		/// </summary>
		List<IFileModel> ILibraryModel.CategoryImages { get { return CategoryImages?.ToList<IFileModel>(); } set { CategoryImages = value?.Cast<FileModel>().ToList(); } }

		/// <summary>
		/// The list of Product Images - if applicable
		/// </summary>
		public List<FileModel> ProductImages { get; set; }
		/// <summary>
		/// Copies ProductImages in both directions like CategoryImages, so callers must assign the
		/// list back after editing it. Modifying the list returned by the getter does not change
		/// the model.
		/// </summary>
		List<IFileModel> ILibraryModel.ProductImages { get { return ProductImages?.ToList<IFileModel>(); } set { ProductImages = value?.Cast<FileModel>().ToList(); } }

		/// <summary>
		/// The list of Company Images - if applicable
		/// </summary>
		public List<FileModel> CompanyImages { get; set; }
		/// <summary>
		/// Copies CompanyImages in both directions like the other image lists. A null list on
		/// either side maps to null, not to an empty list.
		/// </summary>
		List<IFileModel> ILibraryModel.CompanyImages { get { return CompanyImages?.ToList<IFileModel>(); } set { CompanyImages = value?.Cast<FileModel>().ToList(); } }

		/// <summary>
		/// The list of Employees - if applicable
		/// </summary>
		public List<ContactModel> Employees { get; set; }
		/// <summary>
		/// Converts Employees between List&lt;ContactModel&gt; and List&lt;IContactModel&gt; with
		/// the same copy-and-cast rules as the image lists. Every element assigned through the
		/// interface must be a ContactModel.
		/// </summary>
		List<IContactModel> ILibraryModel.Employees { get { return Employees?.ToList<IContactModel>(); } set { Employees = value?.Cast<ContactModel>().ToList(); } }
	}
	#endregion Base Levels

	#region Search Models
	/// <summary>
	///  The Library Search Model - used as an API-enabled model when searching for a library object
	/// </summary>
	public class LibrarySearchModel : NameableBaseSearchModel, ILibrarySearchModel
	{
		#region IHaveATypeBaseSearchModel
		/// <summary>
		/// The Type ID for objects
		/// </summary>
		[ApiMember(Name = "TypeID", DataType = "int?", ParameterType = "body", IsRequired = false, Description = "The Type ID for objects")]
		public int? TypeID { get; set; }

		/// <summary>
		/// The Type ID for objects to specifically exclude
		/// </summary>
		[ApiMember(Name = "ExcludedTypeID", DataType = "int?", ParameterType = "body", IsRequired = false, Description = "The Type ID for objects to specifically exclude")]
		public int? ExcludedTypeID { get; set; }

		/// <summary>
		/// The Type IDs for objects to specifically exclude
		/// </summary>
		[ApiMember(Name = "ExcludedTypeIDs", DataType = "int?[]", ParameterType = "body", IsRequired = false, Description = "The Type IDs for objects to specifically exclude")]
		public int?[] ExcludedTypeIDs { get; set; }

		/// <summary>
		/// The Type Key for objects
		/// </summary>
		[ApiMember(Name = "TypeKey", DataType = "string", ParameterType = "body", IsRequired = false, Description = "The Type Key for objects")]
		public string TypeKey { get; set; }

		/// <summary>
		/// The Type Key for objects to specifically exclude
		/// </summary>
		[ApiMember(Name = "ExcludedTypeKey", DataType = "string", ParameterType = "body", IsRequired = false, Description = "The Type Key for objects to specifically exclude")]
		public string ExcludedTypeKey { get; set; }

		/// <summary>
		/// The Type Keys for objects to specifically exclude
		/// </summary>
		[ApiMember(Name = "ExcludedTypeKeys", DataType = "string[]", ParameterType = "body", IsRequired = false, Description = "The Type Keys for objects to specifically exclude")]
		public string[] ExcludedTypeKeys { get; set; }

		/// <summary>
		/// The Type Name for objects
		/// </summary>
		[ApiMember(Name = "TypeName", DataType = "string", ParameterType = "body", IsRequired = false, Description = "The Type Name for objects")]
		public string TypeName { get; set; }

		/// <summary>
		/// The Type Name for objects to specifically exclude
		/// </summary>
		[ApiMember(Name = "ExcludedTypeName", DataType = "string", ParameterType = "body", IsRequired = false, Description = "The Type Name for objects to specifically exclude")]
		public string ExcludedTypeName { get; set; }

		/// <summary>
		/// The Type Names for objects to specifically exclude
		/// </summary>
		[ApiMember(Name = "ExcludedTypeNames", DataType = "string[]", ParameterType = "body", IsRequired = false, Description = "The Type Names for objects to specifically exclude")]
		public string[] ExcludedTypeNames { get; set; }

		/// <summary>
		/// The Type Display Name for objects
		/// </summary>
		[ApiMember(Name = "TypeDisplayName", DataType = "string", ParameterType = "body", IsRequired = false, Description = "The Type Display Name for objects")]
		public string TypeDisplayName { get; set; }

		/// <summary>
		/// The Type Display Name for objects to specifically exclude
		/// </summary>
		[ApiMember(Name = "ExcludedTypeDisplayName", DataType = "string", ParameterType = "body", IsRequired = false, Description = "The Type Display Name for objects to specifically exclude")]
		public string ExcludedTypeDisplayName { get; set; }

		/// <summary>
		/// The Type Display Names for objects to specifically exclude
		/// </summary>
		[ApiMember(Name = "ExcludedTypeDisplayNames", DataType = "string[]", ParameterType = "body", IsRequired = false, Description = "The Type Display Names for objects to specifically exclude")]
		public string[] ExcludedTypeDisplayNames { get; set; }
		#endregion IHaveATypeBaseSearchModel

		/// <summary>
		/// The SEO name to use, typically when this is a media object
		/// </summary>
		[ApiMember]
		public string SeoName { get; set; }

		/// <summary>
		/// Caption to display on the page
		/// </summary>
		[ApiMember]
		public string Caption { get; set; }

		/// <summary>
		/// The author (if this is a media object)
		/// </summary>
		[ApiMember]
		public string Author { get; set; }

		/// <summary>
		/// The Location where the photo was shot
		/// </summary>
		[ApiMember]
		public string Location { get; set; }
	}
	#endregion Search Models
	#endregion Library
}
