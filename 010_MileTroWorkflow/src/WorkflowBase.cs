/*
 * Gives derived workflows a main and an alternate data context and one shared save routine. The
 * constructor picks how the contexts are reached: the parameterless one resolves each from the
 * container on first use, the one-argument one serves a single context for both, and the
 * two-argument one keeps them apart. Both save methods call SaveEitherUnitOfWork, which runs
 * SaveChanges on the chosen context and turns the row count into a bool. Any exception is written
 * to the debug output and then thrown again. Deactivate marks a record inactive and saves it
 * through the primary path.
 */
namespace MileTro.Workflow
{
	using System;
	using System.Diagnostics;
	using System.Linq;

	using MileTro.Interfaces.DataModel;
	using MileTro.Interfaces.Models;

	public abstract class WorkflowBase
	{
		#region Fields

		private readonly Func<IMileTroEntities> getEntityContext;

		private readonly Func<IMileTroEntities> getAlternateContext;

		/// <summary>
		/// Each Lazy calls GetInstance separately, only when its Value is first read, and then
		/// returns that same object for the life of this instance.
		/// </summary>
		private readonly Lazy<IMileTroEntities> staticEntityContext = new Lazy<IMileTroEntities>(() => RegistryLoader.ContainerInstance.GetInstance<IMileTroEntities>());

		private readonly Lazy<IMileTroEntities> staticAlternateContext = new Lazy<IMileTroEntities>(() => RegistryLoader.ContainerInstance.GetInstance<IMileTroEntities>());
		#endregion

		#region Constructors and Destructors

		/// <summary>
		/// Initializes a new instance of the <see cref="WorkflowBase"/> class. 
		/// </summary>
		protected WorkflowBase()
		{
			// The lambdas put off resolution until EntityContext or AlternateContext is first
			// read, so building a workflow does not touch the container.
			this.getEntityContext = () => this.staticEntityContext.Value;
			this.getAlternateContext = () => this.staticAlternateContext.Value;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="WorkflowBase"/> class.
		/// </summary>
		/// <param name="entityContext">The entity context.</param>
		protected WorkflowBase(IMileTroEntities entityContext)
		{
			// Both getters return the one context, so a primary save and an alternate save commit
			// the same pending changes.
			this.getEntityContext = () => entityContext;
			this.getAlternateContext = () => entityContext;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="WorkflowBase"/> class.
		/// </summary>
		/// <param name="entityContext">The entity context.</param>
		/// <param name="alternateContext">The alternate context.</param>
		protected WorkflowBase(IMileTroEntities entityContext, IMileTroEntities alternateContext)
		{
			this.getEntityContext = () => entityContext;
			this.getAlternateContext = () => alternateContext;
		}
		#endregion

		#region Properties

		/// <summary>
		/// Gets the entity context.
		/// </summary>
		protected IMileTroEntities EntityContext
		{
			get
			{
				return this.getEntityContext();
			}
		}

		/// <summary>
		/// Gets the alternate context.
		/// </summary>
		protected IMileTroEntities AlternateContext
		{
			get
			{
				return this.getAlternateContext();
			}
		}
		#endregion

		#region Methods

		/// <summary>
		/// Saves the primary unit of work.
		/// </summary>
		/// <param name="changeRequired">if set to <c>true</c> [change required].</param>
		/// <returns>
		/// Whether the save was successful
		/// </returns>
		protected bool SavePrimaryUnitOfWork(bool changeRequired = false)
		{
			return this.SaveEitherUnitOfWork(false, changeRequired);
		}

		/// <summary>
		/// Saves the alternate unit of work.
		/// </summary>
		/// <param name="changeRequired">if set to <c>true</c> [change required].</param>
		/// <returns>
		/// Whether the save was successful
		/// </returns>
		protected bool SaveAlternateUnitOfWork(bool changeRequired = false)
		{
			return this.SaveEitherUnitOfWork(true, changeRequired);
		}

		/// <summary>
		/// Save either unit of work.
		/// </summary>
		/// <param name="doAlternate">if set to <c>true</c> [do alternate].</param>
		/// <param name="changeRequired">if set to <c>true</c> [change required].</param>
		/// <returns>
		/// Whether the save was successful
		/// </returns>
		private bool SaveEitherUnitOfWork(bool doAlternate, bool changeRequired)
		{
			var rowsAffected = 0;
			try
			{
				// Only the chosen context is saved; changes tracked in the other context stay
				// pending.
				rowsAffected = doAlternate ? this.AlternateContext.SaveChanges() : this.EntityContext.SaveChanges();
				// With changeRequired true, a save of 0 rows gives false and 3 rows gives true;
				// with changeRequired false, 0 rows still gives true.
				var result = changeRequired ? rowsAffected > 0 : rowsAffected >= 0;
				return result;
			}
			catch (System.InvalidOperationException ex)
			{
				Debug.WriteLine(ex.Message);
				// The bare throw passes the original exception and its stack trace on to the
				// caller after logging.
				throw;
			}
			catch (System.Data.Entity.Validation.DbEntityValidationException ex)
			{
				// Retrieve the error messages as a list of strings.
				var errorMessages = ex.EntityValidationErrors.SelectMany(e => 
					e.ValidationErrors).Select(nn => 
						string.Format("{0}: {1}", nn.PropertyName, nn.ErrorMessage)).Distinct();

				// Join the list to a single string.
				var fullErrorMessage = errorMessages.Aggregate((c, n) => c + "\r\n" + n);

				Debug.WriteLine(fullErrorMessage);
				// The new exception carries the joined text as its Message and keeps the original
				// as the inner exception.
				throw new System.Data.Entity.Validation.DbEntityValidationException(fullErrorMessage, ex);
			}
			catch (System.Data.Entity.Infrastructure.DbUpdateException ex)
			{
				Debug.WriteLine("==================================================");
				Debug.WriteLine("DbUpdateException START");
				Debug.WriteLine(ex);
				Debug.WriteLine("Validation Errors");
				// Each failed entry is validated again so its result can be printed between the
				// START and END markers.
				var results = ex.Entries.Select(e => e.GetValidationResult());
			    foreach (var result in results)
			    {
                    Debug.WriteLine(result);
			    }

				Debug.WriteLine("DbUpdateException END");
				Debug.WriteLine("==================================================");
				throw;
			}
			catch (Exception ex)
			{
				Debug.WriteLine(ex);
				throw;
			}
		}

		/// <summary>
		/// Marks the entity as deactivated and saves the changes to the primary unit of work.
		/// </summary>
		/// <param name="entity">
		/// The entity being updated.
		/// </param>
		/// <returns>
		/// Whether or not the save was successful.
		/// </returns>
		[Obsolete("Please update the workflow using this function to inherit WorkflowForBases instead of WorkflowBase")]
		protected bool Deactivate(IBase entity)
		{
			if (entity == null)
			{
				// A null entity returns false and nothing is saved.
				return false;
			}

			if (entity.Active == false)
			{
				// An entity that is already inactive returns true at once, so no save runs and its
				// UpdatedDate is unchanged.
				return true;
			}

			// The timestamp is set before the flag, so one save writes both changes.
			entity.UpdatedDate = DateExtensions.GenDateTime;
			entity.Active = false;

			// The default changeRequired of false means a save that affects no rows still returns
			// true.
			return this.SavePrimaryUnitOfWork();
		}
		#endregion
	}
}
