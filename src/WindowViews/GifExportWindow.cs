using Microsoft.UI;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Media;
using Microsoft.Windows.ApplicationModel.Resources;
using Mitalia.Services;
using System;
using System.Threading;
using System.Threading.Tasks;
using Windows.Storage;
using Windows.UI;
using WinUIEx;

namespace Mitalia.WindowViews;

// Modal-style progress window that owns the GIF export from start to finish.
// Launching the window kicks off the conversion immediately; pressing the
// in-window Cancel button or closing the window cancels it. The caller simply awaits RunAsync.
public sealed class GifExportWindow : WindowEx
{
	private readonly ProgressBar _bar;
	private readonly TextBlock _status;
	private readonly Button _cancelButton;
	private readonly CancellationTokenSource _cts = new();

	private GifExportWindow(string title, string fileName, string cancelText)
	{
		Title = "Mitalia";
		IsAlwaysOnTop = true;
		IsMaximizable = false;
		IsMinimizable = false;
		IsResizable = false;
		IsShownInSwitchers = true;
		ExtendsContentIntoTitleBar = true;
		Width = 380;
		Height = 150;

		var heading = new TextBlock
		{
			Text = title,
			FontSize = 15,
			FontWeight = FontWeights.SemiBold
		};

		_status = new TextBlock
		{
			Text = fileName,
			Opacity = 0.7,
			TextTrimming = TextTrimming.CharacterEllipsis,
			Margin = new Thickness(0, 2, 0, 10)
		};

		// Range 0–1: a reported 0.25 fills a quarter of the bar.
		_bar = new ProgressBar
		{
			Minimum = 0,
			Maximum = 1,
			Value = 0
		};

		_cancelButton = new Button
		{
			Content = cancelText,
			HorizontalAlignment = HorizontalAlignment.Right,
			Margin = new Thickness(0, 12, 0, 0),
			MinWidth = 90
		};
		// Disabled first so repeated clicks do nothing more; the window stays open until the
		// conversion stops.
		_cancelButton.Click += (_, _) =>
		{
			_cancelButton.IsEnabled = false;
			_cts.Cancel();
		};

		var panel = new StackPanel
		{
			Padding = new Thickness(20, 16, 20, 16)
		};
		panel.Children.Add(heading);
		panel.Children.Add(_status);
		panel.Children.Add(_bar);
		panel.Children.Add(_cancelButton);

		var root = new Grid
		{
			Background = new SolidColorBrush(Color.FromArgb(255, 32, 32, 32)),
			RequestedTheme = ElementTheme.Dark
		};
		root.Children.Add(panel);
		Content = root;

		// Closing the window mid-export cancels the conversion, which then leaves completed false
		// and deletes the partial file.
		Closed += (_, _) => _cts.Cancel();
	}

	// Shows the window, runs the GIF conversion (source -> destination), and closes
	// the window when done. Cancellation and conversion errors are swallowed; in that
	// case the partial destination file is deleted.
	public static async Task RunAsync(StorageFile source, StorageFile destination)
	{
		var title = "Exporting GIF…";
		var cancel = "Cancel";
		var loader = new ResourceLoader();
		try
		{
			var loadedTitle = loader.GetString("ExportingGifTitle");
			if (!string.IsNullOrEmpty(loadedTitle))
				title = loadedTitle;

			var loadedCancel = loader.GetString("GifExportCancel");
			if (!string.IsNullOrEmpty(loadedCancel))
				cancel = loadedCancel;
		}
		catch
		{
			// Resource lookup failure: fall back to the English defaults above.
		}

		var window = new GifExportWindow(title, destination.Name, cancel);
		window.CenterOnScreen();
		window.Activate();

		// Set only when ConvertAsync returns without throwing; any exception leaves it false so
		// the destination is deleted.
		var completed = false;
		try
		{
			// Created on the UI thread, so each report is posted back to it; values are fractions
			// matching the bar's 0–1 range.
			var progress = new Progress<double>(p => window._bar.Value = p);
			await GifExportService.ConvertAsync(source, destination, progress, window._cts.Token);
			completed = true;
		}
		catch (OperationCanceledException)
		{
			// Cancelled — clean up the partial file below.
		}
		catch
		{
			// Encoding failure — clean up the partial file below.
		}

		// Remove the partial GIF if we didn't finish writing it.
		if (!completed)
		{
			// Failures are ignored so a missing or locked destination cannot stop the window from
			// closing.
			try { await destination.DeleteAsync(); } catch { }
		}

		// Close the window; it may already have been closed by the user.
		try { window.Close(); } catch { }
	}
}
