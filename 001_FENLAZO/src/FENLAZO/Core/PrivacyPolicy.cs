/*
 * Walks the current user's pending consent terms one at a time, showing a popup for each and
 * waiting until that popup completes its task. Any failure logs the user out.
 */
using CommunityToolkit.Maui.Extensions;
using CommunityToolkit.Maui.Views;
using MobileShared;

namespace FENLAZO.Core;

public static class PrivacyPolicy
{
	static readonly ILogger logger = ILogger.Create(nameof(PrivacyPolicy));
	public static async Task ShowPrivacyPolicyIfNeeded()
	{
		string[] pendingTerms = UserManager.GetInstance().UserModel?.PendingConsent;

		if (pendingTerms is null || pendingTerms.Length == 0) return;

		logger.Info("Pending Terms: " + string.Join(',', pendingTerms));
		try
		{
			await Task.Delay(500);
			// Terms are handled in order. An exception or faulted task on one term skips the
			// remaining terms and leads to the logout below.
			foreach (var term in pendingTerms)
			{
				await ReConsent(term);
			}
		}
		catch (Exception ex)
		{
			logger.Warn("确认新协议失败: " + ex.Message);
			App.Logout();
		}
	}

	private static async Task ReConsent(string terms)
	{
		logger.Debug("Prepare " + terms);
		TaskCompletionSource tsc = new TaskCompletionSource();
		var popup = new PrivacyPopup(terms, tsc);
		await UIService.MainPage.ShowPopupAsync(popup);
		await tsc.Task;
	}
}
