/*
 * Shows OCR progress and lets the user stop waiting for the result. The Cancel button and the
 * window's close button both end in Close, whose Closed handler cancels the token. WaitForOcrAsync
 * races the OCR task against that token and returns null if the token wins, though the OCR task
 * keeps running unless it was given CancellationToken.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using H.NotifyIcon;
using Microsoft.UI;
using Microsoft.UI.Composition.SystemBackdrops;
using Microsoft.UI.Xaml;
using Mitalia.Components.UI;
using Mitalia.Helpers;
using WinRT.Interop;
using WinUIEx;
using Microsoft.Windows.ApplicationModel.Resources;
using Microsoft.UI.Xaml.Media;


namespace Mitalia.WindowViews;

public partial class OcrProgressWindow : WindowEx
{
	public CancellationToken CancellationToken => _cts.Token;
	private readonly CancellationTokenSource _cts = new();

	public OcrProgressWindow()
	{
		InitializeComponent();
		ExtendsContentIntoTitleBar = true;
		SetTitleBar(AppTitleBar);

		TrySetMicaBackdrop();
		WindowIcon.InitIcon(this);
		SetWindowPosition.PositionWindowBottomRight(WindowNative.GetWindowHandle(this));

		// Set localized text
		var loader = new ResourceLoader();
		StatusText.Text = loader.GetString("OcrProgressMessage");
		CancelButton.Content = loader.GetString("OcrCancelButton");

		// When the window is closed, signal cooperative cancel
		this.Closed += (s, e) => _cts.Cancel();
	}

	private void TrySetMicaBackdrop()
	{
		if (MicaController.IsSupported())
			SystemBackdrop = new MicaBackdrop { Kind = MicaKind.Base };
	}

	private void CancelButton_Click(object sender, RoutedEventArgs e)
	{
		this.Close();
	}

	// Awaits OCR task, but cancels the wait if user closes window
	public async Task<string?> WaitForOcrAsync(Task<string> ocrTask)
	{
		try
		{
			// This delay never finishes by itself and only completes as cancelled, so it acts
			// purely as the cancel signal in the race.
			var cancelTask = Task.Delay(Timeout.Infinite, _cts.Token);
			var completed = await Task.WhenAny(ocrTask, cancelTask);
			// If the OCR task itself throws OperationCanceledException, the catch below turns that
			// into null as well.
			return completed == ocrTask ? await ocrTask : null;
		}
		catch (OperationCanceledException)
		{
			return null;
		}
	}
}
