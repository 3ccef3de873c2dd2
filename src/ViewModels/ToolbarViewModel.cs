/*
 * Exposes brush size, colour and arrow choice from a ToolbarModel to UI bindings, and loads their
 * stored values from the local settings service when constructed. The load writes straight into
 * the model rather than through the property setters, so loaded values raise no change events and
 * trigger no saves. After that, a BrushSize change, whether from a binding or from the mouse wheel
 * handler, raises PropertyChanged and requests a debounced save of the new value.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Input;
using Mitalia.Contracts.Services;
using Mitalia.Models;

namespace Mitalia.ViewModels;

public class ToolbarViewModel : INotifyPropertyChanged
{
    private readonly ToolbarModel _toolbarModel;
    private readonly ILocalSettingsService _localSettingsService;

    public event PropertyChangedEventHandler PropertyChanged;

    public ToolbarViewModel(ILocalSettingsService localSettingsService)
    {
        // Use the model to hold state
        _toolbarModel = new ToolbarModel();

        _localSettingsService = localSettingsService;

        // Runs as async void and is not awaited, so the constructor returns before the settings
        // are read, and bindings keep showing the model's initial values until something else
        // raises a change.
        InitializeSettingsAsync();
    }

    #region Properties

    public int BrushSize
    {
        get => _toolbarModel.BrushSize;
        set
        {
            // Skipping equal values stops repeated input from raising notifications and queueing
            // saves when the size has not changed.
            if (_toolbarModel.BrushSize != value)
            {
                _toolbarModel.BrushSize = value;
                OnPropertyChanged(nameof(BrushSize));

                // Not awaited, so the setter returns at once; the debounced save in the service is
                // called for every distinct value.
                SaveSettingAsync("BrushSize", value);
            }
        }
    }

    public string Color
    {
        get => _toolbarModel.Color;
        set
        {
            if (_toolbarModel.Color != value)
            {
                _toolbarModel.Color = value;
            }
        }
    }

    public string SelectedArrow
    {
        get => _toolbarModel.SelectedArrow;
        set
        {
            if (_toolbarModel.SelectedArrow != value)
            {
                _toolbarModel.SelectedArrow = value;
            }
        }
    }

    #endregion


    private async void InitializeSettingsAsync()
    {
        _toolbarModel.BrushSize = await _localSettingsService.ReadSettingAsync<int>("BrushSize");
        // A stored size below 1, such as 0, is treated as unusable and replaced by 5.
        if (_toolbarModel.BrushSize < 1)
        {
            _toolbarModel.BrushSize = 5;
        }

        // Only null falls back to the default; an empty stored string is kept as it is.
        _toolbarModel.Color = _localSettingsService.ReadString("Color") ?? "Red";

        _toolbarModel.SelectedArrow = _localSettingsService.ReadString("SelectedArrow") ?? "Default";
    }

    // Helper method to save the setting
    private async void SaveSettingAsync<T>(string key, T value)
    {
        await _localSettingsService.DebouncedSaveSettingAsync<T>(key, value);
    }

    protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    public void OnWheel(object sender, PointerRoutedEventArgs e)
    {
        // Adjusts the instance resolved from the app's service container rather than this object.
        var viewModel = App.GetService<ToolbarViewModel>();
        // Only the sign of the delta is used, so each wheel event moves the size by exactly 1,
        // clamped to 1..100: at 100 scrolling up stays at 100, at 1 scrolling down stays at 1, and
        // a delta of 0 changes nothing.
        int delta = e.GetCurrentPoint((UIElement)sender).Properties.MouseWheelDelta;
        if (delta > 0)
        {
            viewModel.BrushSize = Math.Min(100, viewModel.BrushSize + 1);
        }
        else if (delta < 0)
        {
            viewModel.BrushSize = Math.Max(1, viewModel.BrushSize - 1);
        }
    }
}
