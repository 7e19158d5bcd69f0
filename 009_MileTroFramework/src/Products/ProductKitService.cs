using MileTro.Interfaces.Models;
using MileTro.Models;
using ServiceStack;
using System;
using System.Collections.Generic;
using System.Diagnostics.Contracts;
using System.Linq;

namespace MileTro.Framework.Products
{
  [Route("/Product/Kits/ComponentBOM/{ID}", "GET")]
  public class KitComponentBOMByID : ImplementsID, IReturn<List<ProductModel>>
  {
  }

  [Route("/Product/Kits/ComponentBOM/{Key}/Key", "GET")]
  public class KitComponentBOMByKey : ImplementsKey, IReturn<List<ProductModel>>
  {
  }

  [Route("/Product/Kits/ComponentBOMUp/{ID}", "GET")]
  public class KitComponentBOMUpByID : ImplementsID, IReturn<List<ProductModel>>
  {
  }

  [Route("/Product/Kits/ComponentBOMUp/{Key}/Key", "GET")]
  public class KitComponentBOMUpByKey : ImplementsKey, IReturn<List<ProductModel>>
  {
  }

  [Route("/Product/Kits/ComponentBOMDown/{ID}", "GET")]
  public class KitComponentBOMDownByID : ImplementsID, IReturn<List<ProductModel>>
  {
  }

  [Route("/Product/Kits/ComponentBOMDown/{Key}/Key", "GET")]
  public class KitComponentBOMDownByKey : ImplementsKey, IReturn<List<ProductModel>>
  {
  }

  public class KitMaintenanceBaseWithID : ImplementsID
  {
    /// <summary>
    /// Gets or sets the Quantity.
    /// </summary>
    /// <value>
    /// The Quantity.
    /// </value>
    [ApiMember(Name = "Quantity", IsRequired = false, DataType = "int?", ParameterType = "body", Description = "Defaults to 1 if not set")]
    public int? Quantity { get; set; }

    /// <summary>
    /// Gets or sets the Location Section ID.
    /// </summary>
    /// <value>
    /// The Location Section ID.
    /// </value>
    [ApiMember(Name = "LocationSectionID", IsRequired = false, DataType = "int?", ParameterType = "body", Description = "Defaults to first for the product if not set")]
    public int? LocationSectionID { get; set; }
  }

  public class KitMaintenanceBaseWithKey : ImplementsKey
  {
    /// <summary>
    /// Gets or sets the Quantity.
    /// </summary>
    /// <value>
    /// The Quantity.
    /// </value>
    [ApiMember(Name = "Quantity", IsRequired = false, DataType = "int?", ParameterType = "body", Description = "Defaults to 1 if not set")]
    public int? Quantity { get; set; }

    /// <summary>
    /// Gets or sets the Location Section ID.
    /// </summary>
    /// <value>
    /// The Location Section ID.
    /// </value>
    [ApiMember(Name = "LocationSectionID", IsRequired = false, DataType = "int?", ParameterType = "body", Description = "Defaults to first for the product if not set")]
    public int? LocationSectionID { get; set; }
  }

  [Route("/Product/Kits/AssembleInventory/{ID}", "POST")]
  public class AssembleKitInventoryByID : KitMaintenanceBaseWithID, IReturn<bool>
  {
  }

  [Route("/Product/Kits/AssembleInventory/{Key}/Key", "POST")]
  public class AssembleKitInventoryByKey : KitMaintenanceBaseWithKey, IReturn<bool>
  {
  }

  [Route("/Product/Kits/BreakInventoryApart/{ID}", "POST")]
  public class BreakKitInventoryApartByID : KitMaintenanceBaseWithID, IReturn<bool>
  {
  }

  [Route("/Product/Kits/BreakInventoryApart/{Key}/Key", "POST")]
  public class BreakKitInventoryApartByKey : KitMaintenanceBaseWithKey, IReturn<bool>
  {
  }

  [Route("/Product/Kits/ReassembleBrokenInventory/{ID}", "POST")]
  public class ReassembleKitInventoryByID : KitMaintenanceBaseWithID, IReturn<bool>
  {
  }

  [Route("/Product/Kits/ReassembleBrokenInventory/{Key}/Key", "POST")]
  public class ReassembleKitInventoryByKey : KitMaintenanceBaseWithKey, IReturn<bool>
  {
  }

  public class ProductKitService : MileTroServiceBase
  {
    /// <summary>
    /// Retrieves the composed list of products into a bill of materials for a given kit.
    /// </summary>
    /// <param name="request">The request.</param>
    /// <returns></returns>
    public List<ProductModel> Any(KitComponentBOMByID request)
    {
      Contract.Requires<ArgumentNullException>(request != null);

      var result = Workflows.ProductKits.KitComponentBOMFull(request.ID).Cast<ProductModel>().ToList();
      return result;
    }

    /// <summary>
    /// Retrieves the composed list of products into a bill of materials for a given kit.
    /// </summary>
    /// <param name="request">The request.</param>
    /// <returns></returns>
    public List<ProductModel> Any(KitComponentBOMByKey request)
    {
      Contract.Requires<ArgumentNullException>(request != null);

      var result = Workflows.ProductKits.KitComponentBOMFull(request.Key).Cast<ProductModel>().ToList();
      return result;
    }

    /// <summary>
    /// Retrieves the products of the components involved in a kit.
    /// </summary>
    /// <param name="request">The request.</param>
    /// <returns></returns>
    public List<ProductModel> Any(KitComponentBOMUpByID request)
    {
      Contract.Requires<ArgumentNullException>(request != null);

      var result = Workflows.ProductKits.KitComponentBOMUp(request.ID).Cast<ProductModel>().ToList();
      return result;
    }

    /// <summary>
    /// Retrieves the products of the components involved in a kit.
    /// </summary>
    /// <param name="request">The request.</param>
    /// <returns></returns>
    public List<ProductModel> Any(KitComponentBOMUpByKey request)
    {
      Contract.Requires<ArgumentNullException>(request != null);

      var result = Workflows.ProductKits.KitComponentBOMUp(request.Key).Cast<ProductModel>().ToList();
      return result;
    }

    /// <summary>
    /// Retrieves the Kits a product belongs to.
    /// </summary>
    /// <param name="request">The request.</param>
    /// <returns></returns>
    public List<ProductModel> Any(KitComponentBOMDownByID request)
    {
      Contract.Requires<ArgumentNullException>(request != null);

      var result = Workflows.ProductKits.KitComponentBOMDown(request.ID).Cast<ProductModel>().ToList();
      return result;
    }

    /// <summary>
    /// Retrieves the Kits a product belongs to.
    /// </summary>
    /// <param name="request">The request.</param>
    /// <returns></returns>
    public List<ProductModel> Any(KitComponentBOMDownByKey request)
    {
      Contract.Requires<ArgumentNullException>(request != null);

      var result = Workflows.ProductKits.KitComponentBOMDown(request.Key).Cast<ProductModel>().ToList();
      return result;
    }

    /// <summary>
    /// Assembles the kit where the components in a kit are used to create a new inventoried kit.
    /// </summary>
    /// <param name="request">The request.</param>
    /// <returns></returns>
    public bool Any(AssembleKitInventoryByID request)
    {
      Contract.Requires<ArgumentNullException>(request != null);
      return Workflows.ProductKits.AssembleKitInventory(request.ID, request.Quantity, request.LocationSectionID);
    }

    /// <summary>
    /// Assembles the kit where the components in a kit are used to create a new inventoried kit.
    /// </summary>
    /// <param name="request">The request.</param>
    /// <returns></returns>
    public bool Any(AssembleKitInventoryByKey request)
    {
      Contract.Requires<ArgumentNullException>(request != null);
      return Workflows.ProductKits.AssembleKitInventory(request.Key, request.Quantity, request.LocationSectionID);
    }

    /// <summary>
    /// Used to pull an inventoried kit apart into its constituent components.
    /// </summary>
    /// <param name="request">The request.</param>
    /// <returns></returns>
    public bool Any(BreakKitInventoryApartByID request)
    {
      Contract.Requires<ArgumentNullException>(request != null);
      return Workflows.ProductKits.BreakKitInventoryApart(request.ID, request.Quantity, request.LocationSectionID);
    }

    /// <summary>
    /// Used to pull an inventoried kit apart into its constituent components.
    /// </summary>
    /// <param name="request">The request.</param>
    /// <returns></returns>
    public bool Any(BreakKitInventoryApartByKey request)
    {
      Contract.Requires<ArgumentNullException>(request != null);
      return Workflows.ProductKits.BreakKitInventoryApart(request.Key, request.Quantity, request.LocationSectionID);
    }

    /// <summary>
    /// Used when a kit is missing which component parts and those component parts just arrived.
    /// compares against an existing broken kit and its constiuent parts and the pieces that are
    /// there to finish out any broken kits.
    /// </summary>
    /// <param name="request">The request.</param>
    /// <returns></returns>
    public bool Any(ReassembleKitInventoryByID request)
    {
      Contract.Requires<ArgumentNullException>(request != null);
      return Workflows.ProductKits.ReassembleBrokenKitInventory(request.ID, request.Quantity, request.LocationSectionID);
    }

    /// <summary>
    /// Used when a kit is missing which component parts and those component parts just arrived.
    /// compares against an existing broken kit and its constiuent parts and the pieces that are
    /// there to finish out any broken kits.
    /// </summary>
    /// <param name="request">The request.</param>
    /// <returns></returns>
    public bool Any(ReassembleKitInventoryByKey request)
    {
      Contract.Requires<ArgumentNullException>(request != null);
      return Workflows.ProductKits.ReassembleBrokenKitInventory(request.Key, request.Quantity, request.LocationSectionID);
    }
  }
}
