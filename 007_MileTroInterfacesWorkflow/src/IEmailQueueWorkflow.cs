/*
 * Declares a disposable email queue contract that adds emails and dequeues them by numeric ID or
 * string key, and controls a batch timer set up with milliseconds and a batch size.
 */
using MileTro.DataModel;
using MileTro.Interfaces.DataModel;
using MileTro.Interfaces.Models;
using System;

namespace MileTro.Interfaces.Workflow
{
	public interface IEmailQueueWorkflow : IDisposable, IWorkflowForBases<IEmailQueueModel, IEmailQueueSearchModel, IEmailQueue, EmailQueue>
	{
		IEmailQueueModel AddEmailToQueue(IEmailQueueModel model);
		bool DequeueEmail(int id);
		bool DequeueEmail(string key);
		bool StopEmailBatchTimer();
		bool SetupEmailBatchTimer(int milliseconds, int batchSize);
		bool StartEmailBatchTimer();
	}
}
