/*
 * Manages product categories stored through an Entity Framework context: lookup-or-create by name
 * and key, recursive deletion, two kinds of category tree for menus and product pickers, paged
 * searches, and copying model edits back onto entities. The inherited generic workflow supplies
 * the CRUD pipeline, and this class plugs in the Categories set, three mapping functions and extra
 * property assignment. Saving a model runs AssignAdditionalProperties, which copies scalar fields
 * and then hands off to the attribute-association workflow and to the image and document helpers.
 * GetOrAddCategoryID reads through the main context but inserts through the alternate context.
 */
namespace MileTro.Workflow
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.Entity;
    using System.Diagnostics.Contracts;
    using System.Linq;
    using DataModel;
    using Interfaces.DataModel;
    using Interfaces.Models;
    using Interfaces.Providers;
    using Interfaces.Workflow;
    using Mapper;
    using Models;
    using Searching;

    public class CategoryWorkflow : WorkflowForNameableBases<ICategoryModel, ICategorySearchModel, ICategory, Category>, ICategoryWorkflow
    {
        /// <summary>
        /// The parameterless constructor resolves the attribute-association workflow from the
        /// global container, while the other two take it, and the contexts, as arguments.
        /// </summary>
        public CategoryWorkflow()
        {
            AssociateCategoryAttributesWorkflow = RegistryLoader.ContainerInstance.GetInstance<IAssociateCategoryAttributeValues>();
        }

        public CategoryWorkflow(IMileTroEntities context, IAssociateCategoryAttributeValues associateCategoryAttributesWorkflow)
            : base(context)
        {
            AssociateCategoryAttributesWorkflow = associateCategoryAttributesWorkflow;
        }

        /// <summary>
        /// The second context becomes AlternateContext, which GetOrAddCategoryID uses to insert new
        /// categories apart from the main context.
        /// </summary>
        public CategoryWorkflow(IMileTroEntities context, IMileTroEntities altContext, IAssociateCategoryAttributeValues associateCategoryAttributesWorkflow)
            : base(context, altContext)
        {
            AssociateCategoryAttributesWorkflow = associateCategoryAttributesWorkflow;
        }

        /// <summary>
        /// Called at the end of AssignAdditionalProperties to sync the category's attribute values
        /// from the model.
        /// </summary>
        private IAssociateCategoryAttributeValues AssociateCategoryAttributesWorkflow { get; }

        public override Func<Category, ICategoryModel> MapFromConcreteFull => BaseModelMapper.MapCategoryModelFromEntityFull;

        public override Func<Category, ICategoryModel> MapFromConcreteLite => BaseModelMapper.MapCategoryModelFromEntityLite;

        public override Func<Category, ICategoryModel> MapFromConcreteList => BaseModelMapper.MapCategoryModelFromEntityList;

        protected override IDbSet<Category> GetDbSet()
        {
            return EntityContext.Categories;
        }

        /// <summary>
        /// Deletes depth-first, so every descendant is passed to Delete before its parent. For A
        /// with child B and grandchild C, the order is C, then B, then A.
        /// </summary>
        protected override bool Delete(Category entity)
        {
            // ToList takes a snapshot of the children, so the loop does not enumerate the live
            // collection while the nested deletes may change it. A null entity yields an empty
            // list, and only base.Delete(null) runs.
            foreach (var child in entity?.Children.ToList() ?? new List<Category>()) { Delete(child); }
            return base.Delete(entity);
        }

        /// <summary>
        /// Returns the ID of the category that matches both name and key, inserting one when none
        /// exists. Either name or key must be non-blank.
        /// </summary>
        public int GetOrAddCategoryID(
            string name,
            string key,
            DateTime timestamp,
            int? parentID)
        {
            Contract.Requires<ArgumentNullException>(!string.IsNullOrWhiteSpace(name) || !string.IsNullOrWhiteSpace(key), "Name or Key is required");
            Contract.Ensures(Contract.Result<int>() > 0, "Return Value will be greater than 0");
            // Each pass queries the main context first. Only when nothing matches does it add a
            // row through the alternate context, save it, and try the lookup again, for at most
            // three passes.
            var attempts = 0;
            while (attempts < 3)
            {
                // FilterByName and FilterByCustomKey are both called with true, so the match uses
                // name and key together.
                var category = EntityContext.Categories
                    .FilterByName(name, true)
                    .FilterByCustomKey(key, true)
                    .FirstOrDefault();

                if (category != null)
                    return category.ID;

                // New categories are created active, with the Normal type and the caller's
                // timestamp and parent. Fields the call doesn't supply keep their default values.
                this.AlternateContext.Categories.Add(new DataModel.Category
                {
                    Active = true,
                    CreatedDate = timestamp,
                    Name = name,
                    TypeID = (int)CategoryTypeEnum.Normal,
                    CustomKey = key,
                    ParentID = parentID
                });
                this.SaveAlternateUnitOfWork(true);
                attempts += 1;
            }
            return 1;
        }

        /// <summary>
        /// Builds a menu tree with up to three levels: the filtered top-level categories, plus
        /// their active, visible children and grandchildren. Each level is sorted by SortOrder,
        /// then Name.
        /// </summary>
        public List<ICategoryModel> GetCategoriesThreeLevels(ICategorySearchModel search)
        {
            // These filters apply only to the top level. Children and grandchildren are filtered
            // by the in-memory predicates further down.
            var baseQuery = EntityContext.Categories
                .FilterByActive()
                .FilterCategoriesByParentID(search.ParentID)
                .FilterCategoriesByIsVisible()
                .FilterByIncludeInMenu(search.IncludeInMenu)
                .FilterByID(search.ID)
                .FilterByHaveATypeSearchModel(search);

            // Picks how children are filtered. With no Name and no child attribute, children match
            // on IncludeInMenu when it is set. With both a child attribute ID and a value,
            // children must carry that attribute value. Any other mix, such as a Name with no
            // attribute, or an attribute ID without a value, adds no filter beyond active and
            // visible.
            var useIncludeInMenu = string.IsNullOrWhiteSpace(search.Name)
                && !search.ChildAttributeID.HasValue
                && string.IsNullOrWhiteSpace(search.ChildAttributeValue);
            var useChildAttribute = search.ChildAttributeID.HasValue
                && !string.IsNullOrWhiteSpace(search.ChildAttributeValue);

            // Include loads two levels of children, so the shaping below runs on loaded entities.
            // Children that fail the predicate are left out of the tree, and the HasChildren flags
            // count only the children that passed.
            var list = baseQuery.Include(c => c.Children.Select(cc => cc.Children)).ToList() /* shaped in memory: MySQL can't nest correlated subqueries two levels deep */
                .Select(c => new
                {
                    c.ID,
                    c.Name,
                    c.CustomKey,
                    c.IsVisible,
                    c.IncludeInMenu,
                    c.SeoUrl,
                    c.SortOrder,
                    c.Active,
                    c.CreatedDate,
                    c.ParentID,

                    Children = c.Children.Where(ca => ca.Active
                        && ca.IsVisible
                            && (useIncludeInMenu
                                ? !search.IncludeInMenu.HasValue || ca.IncludeInMenu == search.IncludeInMenu
                                : !useChildAttribute || ca.Attributes.Any(a => a.AttributeValue.Value == search.ChildAttributeValue && a.AttributeValue.AttributeID == search.ChildAttributeID)
                            )).Select(cc => new
                    {
                        cc.ID,
                        cc.Name,
                        cc.CustomKey,
                        cc.IsVisible,
                        cc.IncludeInMenu,
                        cc.SeoUrl,
                        cc.SortOrder,
                        cc.Active,
                        cc.CreatedDate,
                        cc.ParentID,

                        Children = cc.Children.Where(ca => ca.Active
                            && ca.IsVisible
                                && (useIncludeInMenu
                                    ? !search.IncludeInMenu.HasValue || ca.IncludeInMenu == search.IncludeInMenu
                                    : !useChildAttribute || ca.Attributes.Any(a => a.AttributeValue.Value == search.ChildAttributeValue && a.AttributeValue.AttributeID == search.ChildAttributeID)
                                )).Select(ccc => new
                        {
                            ccc.ID,
                            ccc.Name,
                            ccc.CustomKey,
                            ccc.ParentID,
                            ccc.IsVisible,
                            ccc.IncludeInMenu,
                            ccc.SeoUrl,
                            ccc.SortOrder,
                            ccc.Active,
                            ccc.CreatedDate
                        })
                        .OrderBy(ccc => ccc.SortOrder)
                        .ThenBy(ccc => ccc.Name)
                    })
                    .OrderBy(cc => cc.SortOrder)
                    .ThenBy(cc => cc.Name)
                })
                .OrderBy(c => c.SortOrder)
                .ThenBy(c => c.Name)
                .ToList() /* Force SQL Execution */
                    .Select(c => new CategoryModel
                    {
                        ID = c.ID,
                        Name = c.Name,
                        CustomKey = c.CustomKey,
                        IsVisible = c.IsVisible,
                        IncludeInMenu = c.IncludeInMenu,
                        SeoUrl = c.SeoUrl ?? c.Name,
                        SortOrder = c.SortOrder,
                        Active = c.Active,
                        CreatedDate = c.CreatedDate,
                        HasChildren = c.Children.Any(),
                        ParentID = c.ParentID,
                        Children = c.Children.Select(cc => new CategoryModel
                        {
                            ID = cc.ID,
                            Name = cc.Name,
                            CustomKey = cc.CustomKey,
                            ParentID = cc.ParentID,
                            IsVisible = cc.IsVisible,
                            IncludeInMenu = cc.IncludeInMenu,
                            SeoUrl = (c.SeoUrl ?? c.Name) + '/' + (cc.SeoUrl ?? cc.Name),
                            SortOrder = cc.SortOrder,
                            Active = cc.Active,
                            CreatedDate = cc.CreatedDate,
                            HasChildren = cc.Children.Any(),
                            Children = cc.Children.Select(ccc => new CategoryModel
                            {
                                ID = ccc.ID,
                                Name = ccc.Name,
                                CustomKey = ccc.CustomKey,
                                ParentID = ccc.ParentID,
                                IsVisible = ccc.IsVisible,
                                IncludeInMenu = ccc.IncludeInMenu,
                                SeoUrl = (c.SeoUrl ?? c.Name) + '/' + (cc.SeoUrl ?? cc.Name) + '/' + (ccc.SeoUrl ?? ccc.Name),
                                SortOrder = ccc.SortOrder,
                                Active = ccc.Active,
                                CreatedDate = ccc.CreatedDate,
                            })
                            .OrderBy(ccc => ccc.SortOrder)
                            .ThenBy(ccc => ccc.Name)
                            .ToList()
                        })
                        .OrderBy(cc => cc.SortOrder)
                        .ThenBy(cc => cc.Name)
                        .ToList()
                    })
                .OrderBy(c => c.SortOrder)
                .ThenBy(c => c.Name)
                .ToList()
                .Distinct()
                .ToList<ICategoryModel>();

            return list;
        }

        /// <summary>
        /// Returns categories for a product's category picker, ordered by SortOrder and then by
        /// DisplayName, or Name when there is none. The flag chooses between a full recursive
        /// subtree and a flat list with Children left null.
        /// </summary>
        public List<IProductCategorySelectorModel> GetCategoryTree(ICategoryTreeSearchModel search)
        {
            IQueryable<Category> masterCatQuery = EntityContext.Categories
                .FilterByActive()
                .FilterDisregardingParents(search.DisregardParents, search.ParentID)
                .FilterByTypeID(search.TypeID)
                .OrderBy(x => x.SortOrder)
                .ThenBy(x => x.DisplayName ?? x.Name);

            // The query runs first, and the selector functions then map the loaded entities in
            // memory, so their navigation properties are read on the materialised objects.
            return search.IncludeChildrenInResults ? masterCatQuery.ToList().Select(ProductCategorySelectorWithChildrenFunc(search.ProductID)).ToList() : masterCatQuery.ToList().Select(ProductCategorySelectorFunc(search.ProductID)).ToList();
        }

        /// <summary>
        /// Recursive: each active child is mapped with the same function, so the subtree goes to
        /// any depth. Child lists are not re-sorted. HasChildren checks all children, including
        /// inactive ones, while Children holds only the active ones.
        /// </summary>
        private static Func<Category, IProductCategorySelectorModel> ProductCategorySelectorWithChildrenFunc(int productID)
        {
            return x => new ProductCategorySelectorModel
            {
                ID = x.ID,
                Active = x.Active,
                CustomKey = x.CustomKey,
                CreatedDate = x.CreatedDate,
                Name = x.DisplayName ?? x.Name,
                SortOrder = x.SortOrder,
                IsSelfSelected = x.ProductCategories.Any(y => y.Active && y.ProductID == productID),
                IsChildSelected = false,
                HasChildren = x.Children.Any(),
                Children = x.Children.Where(y => y.Active).Select(ProductCategorySelectorWithChildrenFunc(productID)).Cast<ProductCategorySelectorModel>().ToList()
            };
        }

        /// <summary>
        /// The flat version of the selector above. It sets the same flags but never fills Children.
        /// </summary>
        private static Func<Category, IProductCategorySelectorModel> ProductCategorySelectorFunc(int productID)
        {
            return x => new ProductCategorySelectorModel
            {
                ID = x.ID,
                Active = x.Active,
                CustomKey = x.CustomKey,
                CreatedDate = x.CreatedDate,
                Name = x.DisplayName ?? x.Name,
                SortOrder = x.SortOrder,
                IsSelfSelected = x.ProductCategories.Any(y => y.Active && y.ProductID == productID),
                IsChildSelected = false,
                HasChildren = x.Children.Any(),
                Children = null
            };
        }

        /// <summary>
        /// Chains the optional filters, orders the rows, and only then pages them, so page
        /// boundaries follow the default order. FilterByPaging reports the totals through the out
        /// parameters, and the final projection depends on asListing.
        /// </summary>
        public override List<ICategoryModel> Search(ICategorySearchModel search, bool asListing, out int totalPages, out int totalCount)
        {
        Contract.Requires<ArgumentNullException>(search != null);
            return GetDbSet()
                .FilterByActive()
                .FilterCategoriesByProductID(search.ProductID)
                .FilterDisregardingParents(search.DisregardParents, search.ParentID)
                .FilterCategoriesByParentSEOURL(search.ParentSEOURL)
                .FilterCategoriesBySEOURL(search.SEOURL)
                .FilterByIncludeInMenu(search.IncludeInMenu)
                .FilterByName(search.Name)
                .FilterByCustomKey(search.CustomKey)
                .FilterByAttributeID(search.AttributeID, search.AttributeValue)
                .FilterByChildAttributeID(search.ChildAttributeID, search.ChildAttributeValue)
                .FilterByHaveATypeSearchModel(search)
                .OrderCategoriesByDefault()
                .FilterByPaging(search.Paging, out totalPages, out totalCount)
                .CategorySelectDefault(asListing)
                .ToList();
        }

        /// <summary>
        /// Uses the same filter, order and paging chain as Search but ends with the connect
        /// projection. It has no null check on search, so a null argument fails on first use.
        /// </summary>
        public List<ICategoryModel> SearchForConnect(ICategorySearchModel search, out int totalPages, out int totalCount)
        {
            return GetDbSet()
                .FilterByActive()
                .FilterCategoriesByProductID(search.ProductID)
                .FilterDisregardingParents(search.DisregardParents, search.ParentID)
                .FilterCategoriesByParentSEOURL(search.ParentSEOURL)
                .FilterCategoriesBySEOURL(search.SEOURL)
                .FilterByIncludeInMenu(search.IncludeInMenu)
                .FilterByName(search.Name)
                .FilterByCustomKey(search.CustomKey)
                .FilterByAttributeID(search.AttributeID, search.AttributeValue)
                .FilterByChildAttributeID(search.ChildAttributeID, search.ChildAttributeValue)
                .FilterByHaveATypeSearchModel(search)
                .OrderCategoriesByDefault()
                .FilterByPaging(search.Paging, out totalPages, out totalCount)
                .CategorySelectForConnect()
                .ToList();
        }

        /// <summary>
        /// The base assignment runs first, and then the category-specific fields, including
        /// ParentID and TypeID, are overwritten from the model. Attributes, images and documents
        /// are synced last, against the already updated entity.
        /// </summary>
        protected override void AssignAdditionalProperties(ICategory entity, ICategoryModel model, DateTime timestamp)
        {
            base.AssignAdditionalProperties(entity, model, timestamp);

            entity.SeoUrl = model.SeoUrl;
            entity.SeoPageTitle = model.SeoPageTitle;
            entity.SeoKeywords = model.SeoKeywords;
            entity.SeoDescription = model.SeoDescription;
            entity.SeoMetaData = model.SeoMetaData;

            entity.DisplayName = model.DisplayName;
            entity.SortOrder = model.SortOrder;
            entity.IsVisible = model.IsVisible;
            entity.IncludeInMenu = model.IncludeInMenu;
            entity.HandlingCharge = model.HandlingCharge;
            entity.HeaderContent = model.HeaderContent;
            entity.SidebarContent = model.SidebarContent;
            entity.FooterContent = model.FooterContent;
            entity.ParentID = model.ParentID;
            entity.TypeID = model.TypeID;

            // Passes the same timestamp on, so every change made in one save shares one date.
            AssociateCategoryAttributesWorkflow.AssociateObjects(entity, model, timestamp);

            AssociateCategoryImages(entity, model, timestamp);

            AssociateCategoryDocuments(entity, model, timestamp);
        }

        /// <summary>
        /// Syncs image rows with the model by soft-deleting rather than removing them. An empty or
        /// null model list deactivates every active image. Otherwise, images with IDs are updated,
        /// active images missing from the model are deactivated, and images without IDs are added.
        /// For example, model IDs {5, none} against active images 5 and 7 update 5, deactivate 7,
        /// and add one new image.
        /// </summary>
        private static void AssociateCategoryImages(ICategory category, ICategoryModel model, DateTime timestamp)
        {
            /* We need to update now,  otherwise we can end up with two primary images */
            if (model.Images == null || !model.Images.Any())
            {
                foreach (var image in category.Images.Where(y => y.Active))
                {
                    image.UpdatedDate = timestamp;
                    image.Active = false;
                }
            }
            else
            {
                /* Inactivate removed Images */
                var idsToUpdate = model.Images.Where(i => i.ID.HasValue).Select(i => i.ID).ToList();
                foreach (var image in category.Images.Where(i => i.Active && idsToUpdate.Contains(i.ID)))
                {
                    // The library name falls back to an empty string when the model entry has no
                    // name.
                    image.Library.Name = model.Images.Where(i => i.ID == image.ID).Select(i => i.Name).FirstOrDefault() ?? string.Empty;
                    // IsPrimary is copied before the new images are added, so that existing images
                    // give up primary status in the same pass.
                    image.IsPrimary = model.Images.Where(i => i.ID == image.ID).Select(i => i.IsPrimary).FirstOrDefault();
                    image.UpdatedDate = timestamp;
                }

                foreach (var image in category.Images.Where(i => i.Active && !idsToUpdate.Contains(i.ID)))
                {
                    image.UpdatedDate = timestamp;
                    image.Active = false;
                }

                /* Add new Images */
                if (model.Images.Any(i => !i.ID.HasValue) && category.Images == null)
                    category.Images = new System.Data.Entity.Core.Objects.DataClasses.EntityCollection<CategoryImage>();
                // ToList snapshots the new entries. Each gets a Library, an Image, and full and
                // thumb File rows that share the file name, all active and stored outside the
                // database.
                foreach (var image in model.Images.Where(i => !i.ID.HasValue).ToList())
                {
                    category.Images.Add(new CategoryImage
                    {
                        Library = new DataModel.Library
                        {
                            TypeID = (int)LibraryTypeEnum.CategoryImage,
                            Name = image.Name ?? string.Empty,
                            Image = new DataModel.Image
                            {
                                FormatID = (int)ImageFormatEnum.Jpg,
                                FullFile = new DataModel.File
                                {
                                    FileName = image.FileName,
                                    IsStoredInDB = false,
                                    CreatedDate = timestamp,
                                    Active = true
                                },
                                ThumbFile = new DataModel.File
                                {
                                    FileName = image.FileName,
                                    IsStoredInDB = false,
                                    CreatedDate = timestamp,
                                    Active = true
                                },
                                CreatedDate = timestamp,
                                Active = true
                            },
                            CreatedDate = timestamp,
                            Active = true
                        },
                        CreatedDate = timestamp,
                        Active = true,
                        IsPrimary = image.IsPrimary
                    });
                }
            }
        }

        /// <summary>
        /// Follows the image routine: an empty or null list deactivates all active documents,
        /// listed IDs get renamed, unlisted active ones are deactivated, and entries without an ID
        /// are added.
        /// </summary>
        private static void AssociateCategoryDocuments(ICategory category, ICategoryModel model, DateTime timestamp)
        {
            if (model.Documents == null || !model.Documents.Any())
            {
                foreach (var document in category.Documents.Where(y => y.Active))
                {
                    document.UpdatedDate = timestamp;
                    document.Active = false;
                }
            }
            else
            {
                /* Inactivate removed Documents */
                var idsToUpdate = model.Documents.Where(d => d.ID.HasValue).Select(d => d.ID).ToList();
                foreach (var document in category.Documents.Where(f => f.Active && idsToUpdate.Contains(f.ID)))
                {
                    // Only the name and the update date change on kept documents. A missing name
                    // becomes an empty string.
                    document.Name = model.Documents.Where(i => i.ID == document.ID).Select(i => i.Name).FirstOrDefault() ?? string.Empty;
                    document.UpdatedDate = timestamp;
                }

                foreach (var document in category.Documents.Where(d => d.Active && !idsToUpdate.Contains(d.ID)))
                {
                    document.UpdatedDate = timestamp;
                    document.Active = false;
                }

                // The collection is created only when some document has a FileID of zero or less
                // and the category has no collection yet.
                if(model.Documents.Any(i => i.FileID <= 0) && category.Documents == null)
                    category.Documents = new System.Data.Entity.Core.Objects.DataClasses.EntityCollection<CategoryFile>();

                /* Add new Documents */
                foreach (var document in model.Documents.Where(d => !d.ID.HasValue).ToList())
                {
                    // New documents get their own active File row, not stored in the database, and
                    // are marked with private file access.
                    category.Documents.Add(new CategoryFile
                    {
                        File = new DataModel.File
                        {
                            FileName = document.FileName,
                            IsStoredInDB = false,
                            CreatedDate = timestamp,
                            Active = true
                        },
                        FileAccessTypeID = (int)FileAccessTypeEnum.Private,
                        Name = document.Name ?? string.Empty,
                        CreatedDate = timestamp,
                        Active = true
                    });
                }
            }
        }
    }
}
