/*
 * Declares kit component listings (full, up and down) and kit inventory operations to assemble,
 * break apart and reassemble. Every member comes as a pair of overloads, one taking a numeric ID
 * and one a string key.
 */
using MileTro.Interfaces.Models;
using System.Collections.Generic;

namespace MileTro.Interfaces.Workflow
{
	public interface IProductKitWorkflow
	{
		IEnumerable<IProductModel> KitComponentBOMFull(int id);
		IEnumerable<IProductModel> KitComponentBOMFull(string key);
		IEnumerable<IProductModel> KitComponentBOMUp(int id);
		IEnumerable<IProductModel> KitComponentBOMUp(string key);
		IEnumerable<IProductModel> KitComponentBOMDown(int id);
		IEnumerable<IProductModel> KitComponentBOMDown(string key);
		/// <summary>
		/// In the assemble, break apart and reassemble calls, quantity and location section ID are
		/// both nullable, and each call returns a bool.
		/// </summary>
		bool AssembleKitInventory(int id, decimal? quantity, int? locationSectionID);
		bool AssembleKitInventory(string key, decimal? quantity, int? locationSectionID);
		bool BreakKitInventoryApart(int id, decimal? quantity, int? locationSectionID);
		bool BreakKitInventoryApart(string key, decimal? quantity, int? locationSectionID);
		bool ReassembleBrokenKitInventory(int id, decimal? quantity, int? locationSectionID);
		bool ReassembleBrokenKitInventory(string key, decimal? quantity, int? locationSectionID);
	}
}
