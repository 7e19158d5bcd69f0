/*
 * Declares a paged accounts receivable search returning a List, with total pages and count as
 * outputs.
 */
using MileTro.Interfaces.Models;
using System.Collections.Generic;

namespace MileTro.Interfaces.Workflow
{
	public interface IAccountsReceivableWorkflow
	{
		List<IAccountsReceivableSearchResultModel> Search(IAccountsReceivableSearchModel search, out int totalPages, out int totalCount);
	}
}
