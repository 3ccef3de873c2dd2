using System.ComponentModel;
using System.Reflection;
using System.Runtime.InteropServices.WindowsRuntime;
using Microsoft.UI.Input;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Imaging;
using Mitalia.Components.DrawCanvas.Tools;
using Mitalia.Components.DrawCanvas.Tools.Arrows;
using Mitalia.Components.ScreenRecorder;
using Mitalia.Contracts.Services;
using Mitalia.Helpers;
using Mitalia.Services;
using Mitalia.ViewModels;
using Mitalia.WindowViews;
using Windows.ApplicationModel.DataTransfer;
using Windows.Foundation;
using Windows.Graphics.Imaging;
using Windows.Media.Ocr;
using Windows.Storage;
using Windows.Storage.Pickers;
using Windows.Storage.Streams;
using Windows.System;
using Windows.UI;
using DrawingCanvas = Mitalia.Components.DrawCanvas.DrawCanvas;

namespace Mitalia.Pages;

/// <summary>
/// The content of one capture overlay: the frozen screen, dimmed outside the selection the user
/// drags. Over a finished selection it lays a drawing canvas with the arrow tool (the mouse wheel
/// over it goes to ToolbarViewModel) and an action bar (Copy, Save, Pin, Upload, Text, Record).
/// </summary>
public sealed partial class SnipLayout : UserControl
{
    private const double BarGap = 8;
    private const double ButtonSize = 40;
    private const double BarPadding = 4;
    private const double SaveDropDownWidth = 28;

    /// <summary>
    /// Physical pixels per DIP on this overlay's monitor; the screenshot's pixel size divided by
    /// it is its size in DIPs. Set before SetScreenshotImage.
    /// </summary>
    public double scaleFactor = 1.0;

    public event EventHandler? SelectionStarted;

    public event EventHandler<Rect>? SelectionChanged;

    public event EventHandler? FirstStrokeCommitted;

    public event EventHandler? ScreenRecordingStarted;

    private readonly CaptureWindow _window;
    private readonly ToolbarViewModel _toolbar;
    private readonly VideoRecordViewModel _videoRecord;
    private readonly Grid _root;
    /// <summary>
    /// The screenshot with the drawing canvas on it: the subtree that is rendered for export.
    /// </summary>
    private readonly Canvas _captureCanvas;
    private readonly Image _screenshot;
    private readonly DrawingCanvas _drawCanvas;
    private readonly IDrawingTool _tool;
    private readonly Microsoft.UI.Xaml.Shapes.Path _dim;
    private readonly Microsoft.UI.Xaml.Shapes.Rectangle _frame;
    private RecorderToolWindow? _actionBarWindow;
    private bool _barsVisible;

    private Rect _selection = Rect.Empty;
    private Point _dragStart;
    private bool _selecting;
    private bool _interactionEnabled = true;
    private bool _strokeCommitted;
    /// <summary>
    /// Set while an action runs, so a second click cannot start another one.
    /// </summary>
    private bool _busy;

    public SnipLayout(CaptureWindow window)
    {
        _window = window;
        _toolbar = App.GetService<ToolbarViewModel>();
        _videoRecord = App.GetService<VideoRecordViewModel>();

        _screenshot = new Image { Stretch = Stretch.Fill };
        _tool = new ColoredHandArrow();
        _drawCanvas = new DrawingCanvas { Tool = _tool, Visibility = Visibility.Collapsed };
        _drawCanvas.StrokeCommitted += DrawCanvas_StrokeCommitted;
        _drawCanvas.PointerWheelChanged += _toolbar.OnWheel;

        _captureCanvas = new Canvas { HorizontalAlignment = HorizontalAlignment.Left, VerticalAlignment = VerticalAlignment.Top };
        _captureCanvas.Children.Add(_screenshot);
        _captureCanvas.Children.Add(_drawCanvas);

        _dim = new Microsoft.UI.Xaml.Shapes.Path
        {
            Fill = new SolidColorBrush(Color.FromArgb(110, 0, 0, 0)),
            IsHitTestVisible = false,
        };
        // Drawn just outside the selection, so it never shows in the export or a recording.
        _frame = new Microsoft.UI.Xaml.Shapes.Rectangle
        {
            Stroke = new SolidColorBrush(Color.FromArgb(255, 0, 120, 215)),
            StrokeThickness = 2,
            IsHitTestVisible = false,
            HorizontalAlignment = HorizontalAlignment.Left,
            VerticalAlignment = VerticalAlignment.Top,
            Visibility = Visibility.Collapsed,
        };

        // A transparent background makes the whole overlay hit-testable for the selection drag.
        _root = new Grid { Background = new SolidColorBrush(Microsoft.UI.Colors.Transparent) };
        _root.Children.Add(_captureCanvas);
        _root.Children.Add(_dim);
        _root.Children.Add(_frame);
        _root.SizeChanged += (_, _) => UpdateSelectionVisuals();
        _root.PointerPressed += Root_PointerPressed;
        _root.PointerMoved += Root_PointerMoved;
        _root.PointerReleased += Root_PointerReleased;
        _root.PointerCaptureLost += Root_PointerReleased;
        Content = _root;

        // Focusable so Esc reaches KeyDown; no focus rectangle around the whole screen.
        IsTabStop = true;
        UseSystemFocusVisuals = false;
        KeyDown += SnipLayout_KeyDown;
        ProtectedCursor = InputSystemCursor.Create(InputSystemCursorShape.Cross);

        _toolbar.PropertyChanged += Toolbar_PropertyChanged;
        _videoRecord.PropertyChanged += VideoRecord_PropertyChanged;
        // The view models are singletons; the action bar goes with the session.
        _window.Closed += (_, _) =>
        {
            _toolbar.PropertyChanged -= Toolbar_PropertyChanged;
            _videoRecord.PropertyChanged -= VideoRecord_PropertyChanged;
            CloseBars();
        };
    }

    /// <summary>
    /// Shows the frozen screen at its size in DIPs, so one image pixel is one screen pixel.
    /// </summary>
    public void SetScreenshotImage(BitmapSource bitmapImage)
    {
        _screenshot.Source = bitmapImage;
        _screenshot.Width = _captureCanvas.Width = bitmapImage.PixelWidth / scaleFactor;
        _screenshot.Height = _captureCanvas.Height = bitmapImage.PixelHeight / scaleFactor;
    }

    /// <summary>
    /// Lifts the floating action bar above the overlay again, e.g. after the overlay was activated.
    /// </summary>
    public void ReassertFloatingBarsTopmost()
    {
        if (!_barsVisible) return;
        _actionBarWindow?.BringToFront();
    }

    /// <summary>
    /// With false, the overlay takes no more selections or strokes.
    /// </summary>
    public void SetInteractionEnabled(bool enabled)
    {
        _interactionEnabled = enabled;
        _drawCanvas.IsHitTestVisible = enabled;
        if (!enabled && _selecting)
        {
            _selecting = false;
            _root.ReleasePointerCaptures();
            ClearSelection();
        }
    }

    /// <summary>
    /// Drops the selection with its drawing and hides the action bar; the whole screen is dimmed again.
    /// </summary>
    public void ClearSelection()
    {
        _selecting = false;
        _selection = Rect.Empty;
        _strokeCommitted = false;
        _drawCanvas.Clear();
        _drawCanvas.Visibility = Visibility.Collapsed;
        CloseBars();
        UpdateSelectionVisuals();
    }

    #region Selection

    private void Root_PointerPressed(object sender, PointerRoutedEventArgs e)
    {
        var point = e.GetCurrentPoint(_root);
        Focus(FocusState.Pointer);
        // Once something is drawn the selection stays; while recording or acting, nothing starts.
        if (!_interactionEnabled || _busy || _strokeCommitted || !point.Properties.IsLeftButtonPressed)
            return;

        // The session manager may disable this overlay in answer (another monitor holds a
        // drawing), so the check is made again after raising the event.
        SelectionStarted?.Invoke(this, EventArgs.Empty);
        if (!_interactionEnabled)
            return;

        _selecting = true;
        _dragStart = Clamp(point.Position);
        _selection = new Rect(_dragStart, _dragStart);
        _drawCanvas.Clear();
        _drawCanvas.Visibility = Visibility.Collapsed;
        CloseBars();
        _root.CapturePointer(e.Pointer);
        UpdateSelectionVisuals();
        e.Handled = true;
    }

    private void Root_PointerMoved(object sender, PointerRoutedEventArgs e)
    {
        if (!_selecting) return;
        _selection = new Rect(_dragStart, Clamp(e.GetCurrentPoint(_root).Position));
        UpdateSelectionVisuals();
        SelectionChanged?.Invoke(this, _selection);
        e.Handled = true;
    }

    private void Root_PointerReleased(object sender, PointerRoutedEventArgs e)
    {
        if (!_selecting) return;
        _selecting = false;
        _root.ReleasePointerCapture(e.Pointer);
        // A click without a drag selects nothing.
        if (_selection.Width < 1 || _selection.Height < 1)
        {
            ClearSelection();
            return;
        }

        Canvas.SetLeft(_drawCanvas, _selection.X);
        Canvas.SetTop(_drawCanvas, _selection.Y);
        _drawCanvas.Width = _selection.Width;
        _drawCanvas.Height = _selection.Height;
        _drawCanvas.Visibility = Visibility.Visible;
        _tool.Color = ParseColor(_toolbar.Color);
        _tool.OnBrushSizeChanged(_toolbar.BrushSize);
        ShowBars();
        e.Handled = true;
    }

    private Point Clamp(Point point)
    {
        return new Point(Math.Clamp(point.X, 0, _root.ActualWidth), Math.Clamp(point.Y, 0, _root.ActualHeight));
    }

    /// <summary>
    /// Dims everything but the selection (an even-odd hole) and frames the selection.
    /// </summary>
    private void UpdateSelectionVisuals()
    {
        var group = new GeometryGroup { FillRule = FillRule.EvenOdd };
        group.Children.Add(new RectangleGeometry { Rect = new Rect(0, 0, _root.ActualWidth, _root.ActualHeight) });
        if (_selection.IsEmpty || _selection.Width <= 0 || _selection.Height <= 0)
        {
            _frame.Visibility = Visibility.Collapsed;
        }
        else
        {
            group.Children.Add(new RectangleGeometry { Rect = _selection });
            double outset = _frame.StrokeThickness;
            _frame.Margin = new Thickness(_selection.X - outset, _selection.Y - outset, 0, 0);
            _frame.Width = _selection.Width + outset * 2;
            _frame.Height = _selection.Height + outset * 2;
            _frame.Visibility = Visibility.Visible;
        }
        _dim.Data = group;
    }

    private void DrawCanvas_StrokeCommitted(object? sender, EventArgs e)
    {
        if (_strokeCommitted) return;
        _strokeCommitted = true;
        FirstStrokeCommitted?.Invoke(this, EventArgs.Empty);
    }

    private void SnipLayout_KeyDown(object sender, KeyRoutedEventArgs e)
    {
        if (e.Key == VirtualKey.Escape && !_videoRecord.IsRecording)
        {
            _window.RequestCloseAll();
            e.Handled = true;
        }
    }

    #endregion

    #region Toolbar

    private void Toolbar_PropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(ToolbarViewModel.BrushSize))
            _tool.OnBrushSizeChanged(_toolbar.BrushSize);
    }

    /// <summary>
    /// A colour name of Microsoft.UI.Colors (as ToolbarViewModel stores it); unknown names are red.
    /// </summary>
    private static Color ParseColor(string? name)
    {
        var property = typeof(Microsoft.UI.Colors).GetProperty(name ?? string.Empty,
            BindingFlags.Public | BindingFlags.Static | BindingFlags.IgnoreCase);
        return property?.GetValue(null) is Color color ? color : Microsoft.UI.Colors.Red;
    }

    private static Border BarBorder(UIElement child)
    {
        return new Border
        {
            Background = new SolidColorBrush(Color.FromArgb(255, 32, 32, 32)),
            BorderBrush = new SolidColorBrush(Color.FromArgb(255, 90, 90, 90)),
            BorderThickness = new Thickness(1),
            Child = child,
        };
    }

    #endregion

    #region Floating bars

    private Button ActionButton(string glyph, string toolTip, Func<Task> action)
    {
        var button = new Button
        {
            Content = new FontIcon { FontFamily = new FontFamily("Segoe MDL2 Assets"), Glyph = glyph, FontSize = 16 },
            Width = ButtonSize,
            Height = ButtonSize,
            Padding = new Thickness(0),
            Background = new SolidColorBrush(Microsoft.UI.Colors.Transparent),
            BorderBrush = new SolidColorBrush(Microsoft.UI.Colors.Transparent),
            Foreground = new SolidColorBrush(Microsoft.UI.Colors.White),
        };
        ToolTipService.SetToolTip(button, toolTip);
        button.Click += async (_, _) => await RunActionAsync(toolTip, action);
        return button;
    }

    /// <summary>
    /// The Save button; the folders saved to lately, when save history is on, drop down beside it
    /// and save straight there.
    /// </summary>
    private Control SaveButton(IReadOnlyList<string> recentFolders)
    {
        if (recentFolders.Count == 0)
        {
            return ActionButton("\uE74E", "Save", SaveAsync);
        }

        var menu = new MenuFlyout();
        foreach (var folder in recentFolders)
        {
            var item = new MenuFlyoutItem { Text = folder };
            item.Click += async (_, _) => await RunActionAsync("Save", () => SaveToFolderAsync(folder));
            menu.Items.Add(item);
        }

        var split = new SplitButton
        {
            Content = new FontIcon { FontFamily = new FontFamily("Segoe MDL2 Assets"), Glyph = "\uE74E", FontSize = 16 },
            Flyout = menu,
            Width = ButtonSize + SaveDropDownWidth,
            Height = ButtonSize,
            Padding = new Thickness(0),
            Background = new SolidColorBrush(Microsoft.UI.Colors.Transparent),
            BorderBrush = new SolidColorBrush(Microsoft.UI.Colors.Transparent),
            Foreground = new SolidColorBrush(Microsoft.UI.Colors.White),
        };
        ToolTipService.SetToolTip(split, "Save");
        split.Click += async (_, _) => await RunActionAsync("Save", SaveAsync);
        return split;
    }

    private (UIElement content, double width) BuildActionBar()
    {
        var history = App.GetService<ISaveHistoryService>();
        var recentFolders = history.IsEnabled ? history.GetPaths() : Array.Empty<string>();
        var panel = new StackPanel { Orientation = Orientation.Horizontal, Padding = new Thickness(BarPadding) };
        panel.Children.Add(ActionButton("\uE8C8", "Copy", CopyAsync));
        panel.Children.Add(SaveButton(recentFolders));
        panel.Children.Add(ActionButton("\uE718", "Pin", PinAsync));
        panel.Children.Add(ActionButton("\uE898", "Upload", UploadAsync));
        panel.Children.Add(ActionButton("\uE8D2", "Copy text", RecognizeTextAsync));
        panel.Children.Add(ActionButton("\uE7C8", "Record", RecordAsync));
        double width = 6 * ButtonSize + (recentFolders.Count > 0 ? SaveDropDownWidth : 0) + BarPadding * 2 + 2;
        return (BarBorder(panel), width);
    }

    /// <summary>
    /// Places the action bar under the selection's right edge (above it, or inside it, when the
    /// screen ends).
    /// </summary>
    private void ShowBars()
    {
        if (XamlRoot == null) return;
        var host = WinRT.Interop.WindowNative.GetWindowHandle(_window);
        double screenWidth = _root.ActualWidth;
        double screenHeight = _root.ActualHeight;

        CloseBars();

        var (actionContent, actionWidth) = BuildActionBar();
        double actionHeight = ButtonSize + BarPadding * 2 + 2;
        double actionLeft = Math.Clamp(_selection.Right - actionWidth, 0, Math.Max(0, screenWidth - actionWidth));
        double actionTop = _selection.Bottom + BarGap;
        if (actionTop + actionHeight > screenHeight)
            actionTop = _selection.Top - BarGap - actionHeight;
        if (actionTop < 0)
            actionTop = _selection.Bottom - BarGap - actionHeight;
        actionTop = Math.Clamp(actionTop, 0, Math.Max(0, screenHeight - actionHeight));

        // It takes clicks without taking activation, so Esc keeps reaching the overlay.
        _actionBarWindow = new RecorderToolWindow { Content = actionContent };
        _actionBarWindow.ShowFloating(host, actionLeft, actionTop, XamlRoot, actionWidth, actionHeight, makeHitTestOnly: true);
        _barsVisible = true;
    }

    private void CloseBars()
    {
        _barsVisible = false;
        try
        {
            _actionBarWindow?.Close();
        }
        catch
        {
            // Already gone with its owner.
        }
        _actionBarWindow = null;
    }

    #endregion

    #region Actions

    /// <summary>
    /// Runs one action at a time; a failure is logged and leaves the session open.
    /// </summary>
    private async Task RunActionAsync(string name, Func<Task> action)
    {
        if (_busy) return;
        _busy = true;
        try
        {
            await action();
        }
        catch (Exception ex)
        {
            CrashGuard.Log("SnipLayout." + name, ex);
        }
        finally
        {
            _busy = false;
        }
    }

    /// <summary>
    /// The selection of the screenshot with the drawing on it, as PNG at the monitor's pixels.
    /// Empty when rendering failed.
    /// </summary>
    private Task<MemoryStream> RenderSelectionAsync()
    {
        return RenderCanvas.RenderCanvasToStreamCrop(_captureCanvas, scaleFactor, _selection, BitmapEncoder.PngEncoderId);
    }

    private bool HasWatermark => !App.GetService<ILicenseService>().IsPaidActive;

    private async Task CopyAsync()
    {
        var png = await RenderSelectionAsync();
        if (png.Length == 0) return;

        var stream = new InMemoryRandomAccessStream();
        await stream.WriteAsync(png.ToArray().AsBuffer());
        stream.Seek(0);
        var package = new DataPackage();
        package.SetBitmap(RandomAccessStreamReference.CreateFromStream(stream));
        if (!await SafeClipboard.SetContentAsync(package, "SnipLayout.Copy")) return;

        GoogleAnalyticsService.Instance.sendScreenShotEvent(GoogleAnalyticsService.ScreenShotEvent.Copy, _drawCanvas.ElementCount, HasWatermark);
        _window.RequestCloseAll();
    }

    /// <summary>
    /// Into the auto-save folder when auto-save is on, else wherever the file picker says, as
    /// PNG or JPEG. A cancelled picker leaves the session open.
    /// </summary>
    private async Task SaveAsync()
    {
        var autoSave = App.GetService<IAutoSaveService>();
        if (autoSave.IsEnabled && !string.IsNullOrEmpty(autoSave.SaveDirectory))
        {
            await SaveToFolderAsync(autoSave.SaveDirectory);
            return;
        }

        var png = await RenderSelectionAsync();
        if (png.Length == 0) return;

        var picker = new FileSavePicker
        {
            SuggestedStartLocation = PickerLocationId.PicturesLibrary,
            SuggestedFileName = FileNameStem(),
        };
        picker.FileTypeChoices.Add("PNG", new List<string> { ".png" });
        picker.FileTypeChoices.Add("JPEG", new List<string> { ".jpg", ".jpeg" });
        WinRT.Interop.InitializeWithWindow.Initialize(picker, WinRT.Interop.WindowNative.GetWindowHandle(_window));
        var file = await picker.PickSaveFileAsync();
        if (file == null) return;

        var extension = System.IO.Path.GetExtension(file.Name).ToLowerInvariant();
        var encoderId = extension is ".jpg" or ".jpeg" ? BitmapEncoder.JpegEncoderId : BitmapEncoder.PngEncoderId;
        using (var converted = await StreamConverter.ConvertStreamFormatAsync(png, encoderId))
        {
            await FileIO.WriteBytesAsync(file, converted.ToArray());
        }
        Saved(System.IO.Path.GetDirectoryName(file.Path) ?? string.Empty);
    }

    /// <summary>
    /// Writes a PNG straight into the folder, without asking.
    /// </summary>
    private async Task SaveToFolderAsync(string folder)
    {
        var png = await RenderSelectionAsync();
        if (png.Length == 0) return;

        Directory.CreateDirectory(folder);
        await File.WriteAllBytesAsync(System.IO.Path.Combine(folder, FileNameStem() + ".png"), png.ToArray());
        Saved(folder);
    }

    private static string FileNameStem()
    {
        return $"Mitalia {DateTime.Now:yyyy-MM-dd HH-mm-ss}";
    }

    private void Saved(string folder)
    {
        App.GetService<ISaveHistoryService>().AddPath(folder);
        SaveNotificationService.ShowSaveNotification(folder);
        GoogleAnalyticsService.Instance.sendScreenShotEvent(GoogleAnalyticsService.ScreenShotEvent.Save, _drawCanvas.ElementCount, HasWatermark);
        _window.RequestCloseAll();
    }

    /// <summary>
    /// Ends the session and pins the image where the selection was on screen.
    /// </summary>
    private async Task PinAsync()
    {
        var png = await RenderSelectionAsync();
        if (png.Length == 0) return;

        var origin = _window.GetMonitorOrigin();
        int screenX = (int)Math.Round(origin.X + _selection.X * scaleFactor);
        int screenY = (int)Math.Round(origin.Y + _selection.Y * scaleFactor);
        int pixelWidth = Math.Max(1, (int)Math.Round(_selection.Width * scaleFactor));
        int pixelHeight = Math.Max(1, (int)Math.Round(_selection.Height * scaleFactor));

        _window.RequestCloseAll();
        new PinnedWindow(png, pixelWidth, pixelHeight, scaleFactor, screenX, screenY).Activate();
    }

    /// <summary>
    /// Ends the session and uploads the image in an UploadWindow, which shows the link or the
    /// error.
    /// </summary>
    private async Task UploadAsync()
    {
        var png = await RenderSelectionAsync();
        if (png.Length == 0) return;

        GoogleAnalyticsService.Instance.sendScreenShotEvent(GoogleAnalyticsService.ScreenShotEvent.Upload, _drawCanvas.ElementCount, HasWatermark);
        _window.RequestCloseAll();
        var uploadWindow = new UploadWindow();
        uploadWindow.Activate();
        await uploadWindow.Upload(png);
    }

    /// <summary>
    /// Ends the session and reads the text in the image while OcrProgressWindow shows; the text
    /// goes to the clipboard. Closing the progress window drops the result.
    /// </summary>
    private async Task RecognizeTextAsync()
    {
        var png = await RenderSelectionAsync();
        if (png.Length == 0) return;

        _window.RequestCloseAll();
        var progress = new OcrProgressWindow();
        progress.Activate();
        string? text;
        try
        {
            text = await progress.WaitForOcrAsync(Task.Run(() => RunOcrAsync(png)));
        }
        catch (Exception ex)
        {
            CrashGuard.Log("SnipLayout.Text", ex);
            text = string.Empty;
        }

        // Null: the user closed the window, which cancelled the wait.
        if (text == null) return;
        progress.Close();

        var package = new DataPackage();
        package.SetText(text);
        if (text.Trim().Length > 0 && await SafeClipboard.SetContentAsync(package, "SnipLayout.Text"))
            SaveNotificationService.ShowOcrNotification();
        else
            SaveNotificationService.ShowOcrErrorNotification();
    }

    /// <summary>
    /// OCR in the user's profile languages on the preprocessed (black-and-white, upscaled) image;
    /// one line of text per recognised line.
    /// </summary>
    private static async Task<string> RunOcrAsync(MemoryStream png)
    {
        var engine = OcrEngine.TryCreateFromUserProfileLanguages()
            ?? throw new InvalidOperationException("No OCR language is installed.");

        png.Position = 0;
        using var prepared = OcrImagePreprocessor.Preprocess(png);
        using var encoded = new MemoryStream();
        prepared.Save(encoded, System.Drawing.Imaging.ImageFormat.Png);
        encoded.Position = 0;

        var decoder = await BitmapDecoder.CreateAsync(encoded.AsRandomAccessStream());
        using var bitmap = await decoder.GetSoftwareBitmapAsync(BitmapPixelFormat.Bgra8, BitmapAlphaMode.Premultiplied);
        var result = await engine.RecognizeAsync(bitmap);
        return string.Join(Environment.NewLine, result.Lines.Select(line => line.Text));
    }

    /// <summary>
    /// Hands the selection to the recording: the other overlays close (ScreenRecordingStarted),
    /// and VideoRecordViewModel records this monitor's selection.
    /// </summary>
    private async Task RecordAsync()
    {
        var selection = _selection;
        CloseBars();
        _interactionEnabled = false;
        _drawCanvas.IsHitTestVisible = false;
        ScreenRecordingStarted?.Invoke(this, EventArgs.Empty);
        await _videoRecord.StartAsync(_window, selection, scaleFactor);

        // Nothing records (a missing prerequisite or a failure): the selection gets its action bar back.
        if (!_videoRecord.IsRecording)
        {
            _interactionEnabled = true;
            _drawCanvas.IsHitTestVisible = true;
            ShowBars();
        }
    }

    /// <summary>
    /// While recording, the overlay shows the live screen: only the selection's frame stays.
    /// </summary>
    private void VideoRecord_PropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName != nameof(VideoRecordViewModel.IsRecording) || !_videoRecord.IsRecording)
            return;

        DispatcherQueue.TryEnqueue(() =>
        {
            CloseBars();
            _captureCanvas.Visibility = Visibility.Collapsed;
            _dim.Visibility = Visibility.Collapsed;
            _window.SystemBackdrop = new TransparentBackdrop();
        });
    }

    #endregion
}
