#pragma warning disable 1591

namespace Mitalia.Mitalia_XamlTypeInfo
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.UI.Xaml.Markup.Compiler"," 3.0.0.2505")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    internal partial class XamlTypeInfoProvider
    {

        private string[] _typeNameTable;
        private global::System.Type[] _typeTable;
        private global::System.Collections.Generic.List<global::Microsoft.UI.Xaml.Markup.IXamlMetadataProvider> _otherProviders;
        private global::System.Collections.Generic.Dictionary<string, global::Microsoft.UI.Xaml.Markup.IXamlType> _xamlTypeCacheByName;
        private global::System.Collections.Generic.Dictionary<global::System.Type, global::Microsoft.UI.Xaml.Markup.IXamlType> _xamlTypeCacheByType;
        private global::System.Collections.Generic.Dictionary<string, global::Microsoft.UI.Xaml.Markup.IXamlMember> _xamlMembers;

        public global::Microsoft.UI.Xaml.Markup.IXamlType GetXamlTypeByType(global::System.Type type) {
            global::Microsoft.UI.Xaml.Markup.IXamlType xamlType;
            lock (_xamlTypeCacheByType) {
                if (_xamlTypeCacheByType.TryGetValue(type, out xamlType)) {
                    return xamlType;
                }
                int typeIndex = LookupTypeIndexByType(type);
                if (typeIndex != -1) {
                    xamlType = CreateXamlType(typeIndex);
                }
                global::Microsoft.UI.Xaml.Markup.XamlUserType userType;
                if ((xamlType == null) || ((userType = xamlType as global::Microsoft.UI.Xaml.Markup.XamlUserType) != null && userType.IsReturnTypeStub && !userType.IsLocalType)) {
                    global::Microsoft.UI.Xaml.Markup.IXamlType typeFromOtherProvider = CheckOtherMetadataProvidersForType(type);
                    if (typeFromOtherProvider != null) {
                        if (typeFromOtherProvider.IsConstructible || xamlType == null) {
                            xamlType = typeFromOtherProvider;
                        }
                    }
                }
                if (xamlType != null) {
                    _xamlTypeCacheByName.Add(xamlType.FullName, xamlType);
                    _xamlTypeCacheByType.Add(xamlType.UnderlyingType, xamlType);
                }
            }
            return xamlType;
        }

        public global::Microsoft.UI.Xaml.Markup.IXamlType GetXamlTypeByName(string typeName) {
            if (string.IsNullOrEmpty(typeName))
                return null;
            global::Microsoft.UI.Xaml.Markup.IXamlType xamlType;
            lock (_xamlTypeCacheByType) {
                if (_xamlTypeCacheByName.TryGetValue(typeName, out xamlType)) {
                    return xamlType;
                }
                int typeIndex = LookupTypeIndexByName(typeName);
                if (typeIndex != -1) {
                    xamlType = CreateXamlType(typeIndex);
                }
                global::Microsoft.UI.Xaml.Markup.XamlUserType userType;
                if ((xamlType == null) || ((userType = xamlType as global::Microsoft.UI.Xaml.Markup.XamlUserType) != null && userType.IsReturnTypeStub && !userType.IsLocalType)) {
                    global::Microsoft.UI.Xaml.Markup.IXamlType typeFromOtherProvider = CheckOtherMetadataProvidersForName(typeName);
                    if (typeFromOtherProvider != null) {
                        if (typeFromOtherProvider.IsConstructible || xamlType == null) {
                            xamlType = typeFromOtherProvider;
                        }
                    }
                }
                if (xamlType != null) {
                    _xamlTypeCacheByName.Add(xamlType.FullName, xamlType);
                    _xamlTypeCacheByType.Add(xamlType.UnderlyingType, xamlType);
                }
            }
            return xamlType;
        }

        public global::Microsoft.UI.Xaml.Markup.IXamlMember GetMemberByLongName(string longMemberName) {
            if (string.IsNullOrEmpty(longMemberName))
                return null;
            global::Microsoft.UI.Xaml.Markup.IXamlMember xamlMember;
            lock (_xamlMembers) {
                if (_xamlMembers.TryGetValue(longMemberName, out xamlMember)) {
                    return xamlMember;
                }
                xamlMember = CreateXamlMember(longMemberName);
                if (xamlMember != null) {
                    _xamlMembers.Add(longMemberName, xamlMember);
                }
            }
            return xamlMember;
        }

        private void InitTypeTables()
        {
            _typeNameTable = new string[127] {
                "Microsoft.UI.Xaml.Controls.XamlControlsResources",
                "Microsoft.UI.Xaml.ResourceDictionary",
                "Object",
                "Boolean",
                "Mitalia.Services.Locator",
                "Mitalia.ViewModels.ToolbarViewModel",
                "Microsoft.UI.Xaml.Controls.TextBox",
                "Microsoft.UI.Xaml.Controls.Button",
                "Mitalia.Assets.Arrows.Resources.SketchyArrowPath",
                "Microsoft.UI.Xaml.Controls.UserControl",
                "Microsoft.UI.Xaml.Shapes.Path",
                "WinUIEx.WindowEx",
                "Microsoft.UI.Xaml.Window",
                "String",
                "Double",
                "Microsoft.UI.Windowing.AppWindow",
                "WinUIEx.Icon",
                "WinUIEx.WindowState",
                "System.Enum",
                "System.ValueType",
                "Microsoft.UI.Windowing.AppWindowPresenter",
                "Microsoft.UI.Windowing.AppWindowPresenterKind",
                "WinUIEx.SystemBackdrop",
                "WinUIEx.TransparentTintBackdrop",
                "WinUIEx.CompositionBrushBackdrop",
                "Microsoft.UI.Xaml.Media.SystemBackdrop",
                "Windows.UI.Color",
                "Mitalia.CaptureWindow",
                "Mitalia.Components.UI.StaticBar",
                "Microsoft.UI.Xaml.Controls.UIElementCollection",
                "Microsoft.UI.Xaml.Controls.Orientation",
                "Microsoft.UI.Xaml.Thickness",
                "Microsoft.UI.Xaml.CornerRadius",
                "Microsoft.UI.Xaml.Controls.StackPanel",
                "Mitalia.Components.UI.ToggleSourceButton.ToggleSourceButton",
                "System.Collections.ObjectModel.ObservableCollection`1<Mitalia.Components.UI.ToggleSourceButton.ToggleSourceButtonItem>",
                "System.Collections.ObjectModel.Collection`1<Mitalia.Components.UI.ToggleSourceButton.ToggleSourceButtonItem>",
                "Mitalia.Components.UI.ToggleSourceButton.ToggleSourceButtonItem",
                "Microsoft.UI.Xaml.DependencyObject",
                "Mitalia.Components.DrawCanvas.Actionbar",
                "Mitalia.Components.DrawCanvas.DrawCanvas",
                "System.Func`1<Boolean>",
                "System.MulticastDelegate",
                "System.Delegate",
                "Mitalia.Components.DrawCanvas.PixelMeasurement",
                "Mitalia.Components.ScreenRecorder.CursorGrid",
                "Microsoft.UI.Xaml.Controls.Grid",
                "Microsoft.UI.Xaml.Controls.Panel",
                "Mitalia.Components.UI.MultiToggleButton.MultiToggleButton",
                "System.Collections.ObjectModel.ObservableCollection`1<Mitalia.Components.UI.MultiToggleButton.MultiToggleButtonItem>",
                "System.Collections.ObjectModel.Collection`1<Mitalia.Components.UI.MultiToggleButton.MultiToggleButtonItem>",
                "Mitalia.Components.UI.MultiToggleButton.MultiToggleButtonItem",
                "Microsoft.UI.Xaml.FrameworkElement",
                "Mitalia.Components.UI.ColorButton",
                "Mitalia.Components.DrawCanvas.Toolbar",
                "Microsoft.UI.Xaml.XamlRoot",
                "System.Action",
                "Mitalia.Components.DrawCanvas.Tools.PathArrows.TemplateProperties",
                "Mitalia.Components.ScreenRecorder.RecorderToolWindow",
                "Mitalia.Components.ScreenRecorder.CameraPreviewWindow",
                "Mitalia.Components.ScreenRecorder.RecordingIndicatorWindow",
                "Mitalia.Components.ScreenRecorder.VideoBar",
                "Mitalia.Components.ScreenRecorder.VideoToolbar",
                "Mitalia.Components.SnipLayout.InstructionOverlay",
                "Microsoft.UI.Xaml.Controls.DropDownButton",
                "Microsoft.UI.Xaml.Controls.ContentControl",
                "Mitalia.Components.UI.ThemeDropdown",
                "Mitalia.Pages.SnipLayout",
                "Microsoft.UI.Xaml.Controls.Page",
                "Microsoft.UI.Xaml.Controls.RatingControl",
                "Microsoft.UI.Xaml.Controls.Control",
                "Int32",
                "Microsoft.UI.Xaml.Controls.RatingItemInfo",
                "Mitalia.RateWindow",
                "Microsoft.UI.Xaml.Controls.NavigationView",
                "Microsoft.UI.Xaml.Controls.NavigationViewPaneDisplayMode",
                "System.Collections.Generic.IList`1<Object>",
                "Microsoft.UI.Xaml.Controls.AutoSuggestBox",
                "Microsoft.UI.Xaml.UIElement",
                "Microsoft.UI.Xaml.Controls.NavigationViewDisplayMode",
                "Microsoft.UI.Xaml.DataTemplate",
                "Microsoft.UI.Xaml.Controls.NavigationViewBackButtonVisible",
                "Microsoft.UI.Xaml.Style",
                "Microsoft.UI.Xaml.Controls.StyleSelector",
                "Microsoft.UI.Xaml.Controls.DataTemplateSelector",
                "Microsoft.UI.Xaml.Controls.NavigationViewOverflowLabelMode",
                "Microsoft.UI.Xaml.Controls.NavigationViewSelectionFollowsFocus",
                "Microsoft.UI.Xaml.Controls.NavigationViewShoulderNavigationEnabled",
                "Microsoft.UI.Xaml.Controls.NavigationViewTemplateSettings",
                "Microsoft.UI.Xaml.Controls.NavigationViewItem",
                "Microsoft.UI.Xaml.Controls.NavigationViewItemBase",
                "Microsoft.UI.Xaml.Controls.IconElement",
                "Microsoft.UI.Xaml.Controls.InfoBadge",
                "CommunityToolkit.WinUI.Controls.SettingsCard",
                "Microsoft.UI.Xaml.Controls.Primitives.ButtonBase",
                "CommunityToolkit.WinUI.Controls.ContentAlignment",
                "Microsoft.UI.Xaml.Controls.ProgressRing",
                "Microsoft.UI.Xaml.Controls.ProgressRingTemplateSettings",
                "Mitalia.SettingsWindow",
                "Microsoft.UI.Xaml.Visibility",
                "Mitalia.SurveyWindow",
                "H.NotifyIcon.TaskbarIcon",
                "H.NotifyIcon.ContextMenuMode",
                "Microsoft.UI.Xaml.Media.ImageSource",
                "System.Windows.Input.ICommand",
                "H.NotifyIcon.Core.PopupActivationMode",
                "Microsoft.UI.Xaml.Controls.Primitives.Popup",
                "Microsoft.UI.Xaml.Controls.Primitives.PlacementMode",
                "Guid",
                "System.Drawing.Icon",
                "System.MarshalByRefObject",
                "Microsoft.UI.Xaml.Controls.ToolTip",
                "CommunityToolkit.WinUI.FontIconExtension",
                "CommunityToolkit.WinUI.TextIconExtension",
                "Microsoft.UI.Xaml.Markup.MarkupExtension",
                "Microsoft.UI.Xaml.Media.FontFamily",
                "Windows.UI.Text.FontWeight",
                "Windows.UI.Text.FontStyle",
                "Microsoft.UI.Xaml.Media.Brush",
                "Mitalia.WelcomeWindow",
                "Microsoft.UI.Xaml.Controls.ProgressBar",
                "Microsoft.UI.Xaml.Controls.Primitives.RangeBase",
                "Microsoft.UI.Xaml.Controls.ProgressBarTemplateSettings",
                "Mitalia.WindowViews.UploadWindow",
                "Mitalia.WindowViews.UploadWindowClasses.UploadModel",
                "Microsoft.UI.Xaml.Controls.TreeViewNode",
                "System.Collections.Generic.IList`1<Microsoft.UI.Xaml.Controls.TreeViewNode>"};

            _typeTable = new global::System.Type[127] {
                typeof(global::Microsoft.UI.Xaml.Controls.XamlControlsResources),
                typeof(global::Microsoft.UI.Xaml.ResourceDictionary),
                typeof(object),
                typeof(bool),
                typeof(global::Mitalia.Services.Locator),
                typeof(global::Mitalia.ViewModels.ToolbarViewModel),
                typeof(global::Microsoft.UI.Xaml.Controls.TextBox),
                typeof(global::Microsoft.UI.Xaml.Controls.Button),
                typeof(global::Mitalia.Assets.Arrows.Resources.SketchyArrowPath),
                typeof(global::Microsoft.UI.Xaml.Controls.UserControl),
                typeof(global::Microsoft.UI.Xaml.Shapes.Path),
                typeof(global::WinUIEx.WindowEx),
                typeof(global::Microsoft.UI.Xaml.Window),
                typeof(string),
                typeof(double),
                typeof(global::Microsoft.UI.Windowing.AppWindow),
                typeof(global::WinUIEx.Icon),
                typeof(global::WinUIEx.WindowState),
                typeof(global::System.Enum),
                typeof(global::System.ValueType),
                typeof(global::Microsoft.UI.Windowing.AppWindowPresenter),
                typeof(global::Microsoft.UI.Windowing.AppWindowPresenterKind),
                typeof(global::WinUIEx.SystemBackdrop),
                typeof(global::WinUIEx.TransparentTintBackdrop),
                typeof(global::WinUIEx.CompositionBrushBackdrop),
                typeof(global::Microsoft.UI.Xaml.Media.SystemBackdrop),
                typeof(global::Windows.UI.Color),
                typeof(global::Mitalia.CaptureWindow),
                typeof(global::Mitalia.Components.UI.StaticBar),
                typeof(global::Microsoft.UI.Xaml.Controls.UIElementCollection),
                typeof(global::Microsoft.UI.Xaml.Controls.Orientation),
                typeof(global::Microsoft.UI.Xaml.Thickness),
                typeof(global::Microsoft.UI.Xaml.CornerRadius),
                typeof(global::Microsoft.UI.Xaml.Controls.StackPanel),
                typeof(global::Mitalia.Components.UI.ToggleSourceButton.ToggleSourceButton),
                typeof(global::System.Collections.ObjectModel.ObservableCollection<global::Mitalia.Components.UI.ToggleSourceButton.ToggleSourceButtonItem>),
                typeof(global::System.Collections.ObjectModel.Collection<global::Mitalia.Components.UI.ToggleSourceButton.ToggleSourceButtonItem>),
                typeof(global::Mitalia.Components.UI.ToggleSourceButton.ToggleSourceButtonItem),
                typeof(global::Microsoft.UI.Xaml.DependencyObject),
                typeof(global::Mitalia.Components.DrawCanvas.Actionbar),
                typeof(global::Mitalia.Components.DrawCanvas.DrawCanvas),
                typeof(global::System.Func<bool>),
                typeof(global::System.MulticastDelegate),
                typeof(global::System.Delegate),
                typeof(global::Mitalia.Components.DrawCanvas.PixelMeasurement),
                typeof(global::Mitalia.Components.ScreenRecorder.CursorGrid),
                typeof(global::Microsoft.UI.Xaml.Controls.Grid),
                typeof(global::Microsoft.UI.Xaml.Controls.Panel),
                typeof(global::Mitalia.Components.UI.MultiToggleButton.MultiToggleButton),
                typeof(global::System.Collections.ObjectModel.ObservableCollection<global::Mitalia.Components.UI.MultiToggleButton.MultiToggleButtonItem>),
                typeof(global::System.Collections.ObjectModel.Collection<global::Mitalia.Components.UI.MultiToggleButton.MultiToggleButtonItem>),
                typeof(global::Mitalia.Components.UI.MultiToggleButton.MultiToggleButtonItem),
                typeof(global::Microsoft.UI.Xaml.FrameworkElement),
                typeof(global::Mitalia.Components.UI.ColorButton),
                typeof(global::Mitalia.Components.DrawCanvas.Toolbar),
                typeof(global::Microsoft.UI.Xaml.XamlRoot),
                typeof(global::System.Action),
                typeof(global::Mitalia.Components.DrawCanvas.Tools.PathArrows.TemplateProperties),
                typeof(global::Mitalia.Components.ScreenRecorder.RecorderToolWindow),
                typeof(global::Mitalia.Components.ScreenRecorder.CameraPreviewWindow),
                typeof(global::Mitalia.Components.ScreenRecorder.RecordingIndicatorWindow),
                typeof(global::Mitalia.Components.ScreenRecorder.VideoBar),
                typeof(global::Mitalia.Components.ScreenRecorder.VideoToolbar),
                typeof(global::Mitalia.Components.SnipLayout.InstructionOverlay),
                typeof(global::Microsoft.UI.Xaml.Controls.DropDownButton),
                typeof(global::Microsoft.UI.Xaml.Controls.ContentControl),
                typeof(global::Mitalia.Components.UI.ThemeDropdown),
                typeof(global::Mitalia.Pages.SnipLayout),
                typeof(global::Microsoft.UI.Xaml.Controls.Page),
                typeof(global::Microsoft.UI.Xaml.Controls.RatingControl),
                typeof(global::Microsoft.UI.Xaml.Controls.Control),
                typeof(int),
                typeof(global::Microsoft.UI.Xaml.Controls.RatingItemInfo),
                typeof(global::Mitalia.RateWindow),
                typeof(global::Microsoft.UI.Xaml.Controls.NavigationView),
                typeof(global::Microsoft.UI.Xaml.Controls.NavigationViewPaneDisplayMode),
                typeof(global::System.Collections.Generic.IList<object>),
                typeof(global::Microsoft.UI.Xaml.Controls.AutoSuggestBox),
                typeof(global::Microsoft.UI.Xaml.UIElement),
                typeof(global::Microsoft.UI.Xaml.Controls.NavigationViewDisplayMode),
                typeof(global::Microsoft.UI.Xaml.DataTemplate),
                typeof(global::Microsoft.UI.Xaml.Controls.NavigationViewBackButtonVisible),
                typeof(global::Microsoft.UI.Xaml.Style),
                typeof(global::Microsoft.UI.Xaml.Controls.StyleSelector),
                typeof(global::Microsoft.UI.Xaml.Controls.DataTemplateSelector),
                typeof(global::Microsoft.UI.Xaml.Controls.NavigationViewOverflowLabelMode),
                typeof(global::Microsoft.UI.Xaml.Controls.NavigationViewSelectionFollowsFocus),
                typeof(global::Microsoft.UI.Xaml.Controls.NavigationViewShoulderNavigationEnabled),
                typeof(global::Microsoft.UI.Xaml.Controls.NavigationViewTemplateSettings),
                typeof(global::Microsoft.UI.Xaml.Controls.NavigationViewItem),
                typeof(global::Microsoft.UI.Xaml.Controls.NavigationViewItemBase),
                typeof(global::Microsoft.UI.Xaml.Controls.IconElement),
                typeof(global::Microsoft.UI.Xaml.Controls.InfoBadge),
                typeof(global::CommunityToolkit.WinUI.Controls.SettingsCard),
                typeof(global::Microsoft.UI.Xaml.Controls.Primitives.ButtonBase),
                typeof(global::CommunityToolkit.WinUI.Controls.ContentAlignment),
                typeof(global::Microsoft.UI.Xaml.Controls.ProgressRing),
                typeof(global::Microsoft.UI.Xaml.Controls.ProgressRingTemplateSettings),
                typeof(global::Mitalia.SettingsWindow),
                typeof(global::Microsoft.UI.Xaml.Visibility),
                typeof(global::Mitalia.SurveyWindow),
                typeof(global::H.NotifyIcon.TaskbarIcon),
                typeof(global::H.NotifyIcon.ContextMenuMode),
                typeof(global::Microsoft.UI.Xaml.Media.ImageSource),
                typeof(global::System.Windows.Input.ICommand),
                typeof(global::H.NotifyIcon.Core.PopupActivationMode),
                typeof(global::Microsoft.UI.Xaml.Controls.Primitives.Popup),
                typeof(global::Microsoft.UI.Xaml.Controls.Primitives.PlacementMode),
                typeof(global::System.Guid),
                typeof(global::System.Drawing.Icon),
                typeof(global::System.MarshalByRefObject),
                typeof(global::Microsoft.UI.Xaml.Controls.ToolTip),
                typeof(global::CommunityToolkit.WinUI.FontIconExtension),
                typeof(global::CommunityToolkit.WinUI.TextIconExtension),
                typeof(global::Microsoft.UI.Xaml.Markup.MarkupExtension),
                typeof(global::Microsoft.UI.Xaml.Media.FontFamily),
                typeof(global::Windows.UI.Text.FontWeight),
                typeof(global::Windows.UI.Text.FontStyle),
                typeof(global::Microsoft.UI.Xaml.Media.Brush),
                typeof(global::Mitalia.WelcomeWindow),
                typeof(global::Microsoft.UI.Xaml.Controls.ProgressBar),
                typeof(global::Microsoft.UI.Xaml.Controls.Primitives.RangeBase),
                typeof(global::Microsoft.UI.Xaml.Controls.ProgressBarTemplateSettings),
                typeof(global::Mitalia.WindowViews.UploadWindow),
                typeof(global::Mitalia.WindowViews.UploadWindowClasses.UploadModel),
                typeof(global::Microsoft.UI.Xaml.Controls.TreeViewNode),
                typeof(global::System.Collections.Generic.IList<global::Microsoft.UI.Xaml.Controls.TreeViewNode>)};
        }

        private int LookupTypeIndexByName(string typeName)
        {
            if (_typeNameTable == null)
                InitTypeTables();
            for (int i = 0; i < _typeNameTable.Length; i++)
            {
                if (string.CompareOrdinal(_typeNameTable[i], typeName) == 0)
                {
                    return i;
                }
            }
            return -1;
        }

        private int LookupTypeIndexByType(global::System.Type type)
        {
            System.Diagnostics.Debug.Assert(type != null);
            if (_typeTable == null)
                InitTypeTables();
            for (int i = 0; i < _typeTable.Length; i++)
            {
                if (type == _typeTable[i])
                {
                    return i;
                }
            }
            return -1;
        }

        private object Activate_0_XamlControlsResources() => new global::Microsoft.UI.Xaml.Controls.XamlControlsResources();
        private object Activate_4_Locator() => new global::Mitalia.Services.Locator();
        private object Activate_8_SketchyArrowPath() => new global::Mitalia.Assets.Arrows.Resources.SketchyArrowPath();
        private object Activate_11_WindowEx() => new global::WinUIEx.WindowEx();
        private object Activate_23_TransparentTintBackdrop() => new global::WinUIEx.TransparentTintBackdrop();
        private object Activate_27_CaptureWindow() => new global::Mitalia.CaptureWindow();
        private object Activate_28_StaticBar() => new global::Mitalia.Components.UI.StaticBar();
        private object Activate_34_ToggleSourceButton() => new global::Mitalia.Components.UI.ToggleSourceButton.ToggleSourceButton();
        private object Activate_35_ObservableCollection() => new global::System.Collections.ObjectModel.ObservableCollection<global::Mitalia.Components.UI.ToggleSourceButton.ToggleSourceButtonItem>();
        private object Activate_36_Collection() => new global::System.Collections.ObjectModel.Collection<global::Mitalia.Components.UI.ToggleSourceButton.ToggleSourceButtonItem>();
        private object Activate_37_ToggleSourceButtonItem() => new global::Mitalia.Components.UI.ToggleSourceButton.ToggleSourceButtonItem();
        private object Activate_39_Actionbar() => new global::Mitalia.Components.DrawCanvas.Actionbar();
        private object Activate_40_DrawCanvas() => new global::Mitalia.Components.DrawCanvas.DrawCanvas();
        private object Activate_44_PixelMeasurement() => new global::Mitalia.Components.DrawCanvas.PixelMeasurement();
        private object Activate_45_CursorGrid() => new global::Mitalia.Components.ScreenRecorder.CursorGrid();
        private object Activate_48_MultiToggleButton() => new global::Mitalia.Components.UI.MultiToggleButton.MultiToggleButton();
        private object Activate_49_ObservableCollection() => new global::System.Collections.ObjectModel.ObservableCollection<global::Mitalia.Components.UI.MultiToggleButton.MultiToggleButtonItem>();
        private object Activate_50_Collection() => new global::System.Collections.ObjectModel.Collection<global::Mitalia.Components.UI.MultiToggleButton.MultiToggleButtonItem>();
        private object Activate_51_MultiToggleButtonItem() => new global::Mitalia.Components.UI.MultiToggleButton.MultiToggleButtonItem();
        private object Activate_53_ColorButton() => new global::Mitalia.Components.UI.ColorButton();
        private object Activate_54_Toolbar() => new global::Mitalia.Components.DrawCanvas.Toolbar();
        private object Activate_58_RecorderToolWindow() => new global::Mitalia.Components.ScreenRecorder.RecorderToolWindow();
        private object Activate_59_CameraPreviewWindow() => new global::Mitalia.Components.ScreenRecorder.CameraPreviewWindow();
        private object Activate_60_RecordingIndicatorWindow() => new global::Mitalia.Components.ScreenRecorder.RecordingIndicatorWindow();
        private object Activate_61_VideoBar() => new global::Mitalia.Components.ScreenRecorder.VideoBar();
        private object Activate_62_VideoToolbar() => new global::Mitalia.Components.ScreenRecorder.VideoToolbar();
        private object Activate_63_InstructionOverlay() => new global::Mitalia.Components.SnipLayout.InstructionOverlay();
        private object Activate_64_DropDownButton() => new global::Microsoft.UI.Xaml.Controls.DropDownButton();
        private object Activate_66_ThemeDropdown() => new global::Mitalia.Components.UI.ThemeDropdown();
        private object Activate_69_RatingControl() => new global::Microsoft.UI.Xaml.Controls.RatingControl();
        private object Activate_72_RatingItemInfo() => new global::Microsoft.UI.Xaml.Controls.RatingItemInfo();
        private object Activate_74_NavigationView() => new global::Microsoft.UI.Xaml.Controls.NavigationView();
        private object Activate_88_NavigationViewTemplateSettings() => new global::Microsoft.UI.Xaml.Controls.NavigationViewTemplateSettings();
        private object Activate_89_NavigationViewItem() => new global::Microsoft.UI.Xaml.Controls.NavigationViewItem();
        private object Activate_92_InfoBadge() => new global::Microsoft.UI.Xaml.Controls.InfoBadge();
        private object Activate_93_SettingsCard() => new global::CommunityToolkit.WinUI.Controls.SettingsCard();
        private object Activate_96_ProgressRing() => new global::Microsoft.UI.Xaml.Controls.ProgressRing();
        private object Activate_98_SettingsWindow() => new global::Mitalia.SettingsWindow();
        private object Activate_101_TaskbarIcon() => new global::H.NotifyIcon.TaskbarIcon();
        private object Activate_112_FontIconExtension() => new global::CommunityToolkit.WinUI.FontIconExtension();
        private object Activate_119_WelcomeWindow() => new global::Mitalia.WelcomeWindow();
    }
}
