/*
 * Declares a paged accounts payable search that reports total pages and total count through out
 * parameters.
 */
using MileTro.Interfaces.Models;
using System.Collections.Generic;

namespace MileTro.Interfaces.Workflow
{
	public interface IAccountsPayableWorkflow
	{
		IEnumerable<IAccountsPayableSearchResultModel> Search(IAccountsPayableSearchModel search, out int totalPages, out int totalCount);
	}
}
