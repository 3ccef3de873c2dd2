#pragma warning disable 1591

namespace Mitalia
{
    namespace Mitalia_XamlTypeInfo
    {
        internal partial class XamlTypeInfoProvider
        {

        /// <summary>
        /// An array of given IXamlMetadataProvider instances belonging to other libraries that this one references.
        /// </summary>
        private global::System.Collections.Generic.List<global::Microsoft.UI.Xaml.Markup.IXamlMetadataProvider> OtherProviders
        {
            get
            {
                if (_otherProviders == null)
                {
                    global::System.Collections.Generic.List<global::Microsoft.UI.Xaml.Markup.IXamlMetadataProvider> xmlps = new global::System.Collections.Generic.List<global::Microsoft.UI.Xaml.Markup.IXamlMetadataProvider >();
                    global::Microsoft.UI.Xaml.Markup.IXamlMetadataProvider p;
                    p = new global::Microsoft.UI.Xaml.XamlTypeInfo.XamlControlsXamlMetaDataProvider();
                    xmlps.Add( p );
                    p = new global::CommunityToolkit.WinUI.Controls.SettingsControlsRns.CommunityToolkit_WinUI_Controls_SettingsControls_XamlTypeInfo.XamlMetaDataProvider();
                    xmlps.Add( p );
                    p = new global::WinUIEx.WinUIEx_XamlTypeInfo.XamlMetaDataProvider();
                    xmlps.Add( p );
                    _otherProviders = xmlps;
                }
                return _otherProviders;
            }
        }

        /// <summary>
        /// Given a XAML type name string, search all IXamlMetadataProviders other than this one that
        /// this assembly uses for a type match.
        /// </summary>
        /// <returns>
        /// type. 
        /// </returns>
        private global::Microsoft.UI.Xaml.Markup.IXamlType CheckOtherMetadataProvidersForName(string typeName)
        {
           global::Microsoft.UI.Xaml.Markup.IXamlType xamlType = null;
           global::Microsoft.UI.Xaml.Markup.IXamlType returnValue = null;
            foreach (global::Microsoft.UI.Xaml.Markup.IXamlMetadataProvider xmp in OtherProviders)
            {
                xamlType = xmp.GetXamlType(typeName);
                if (xamlType != null)
                {
                    if (xamlType.IsConstructible)
                    {
                        return xamlType;
                    }
                    returnValue = xamlType;
                }
            }
            return returnValue;        
        }
        
        /// <summary>
        /// Given a Type object, search all IXamlMetadataProviders other than this one that
        /// this assembly uses for a type match.
        /// </summary>
        /// <returns>
        /// type. 
        /// </returns>
        private global::Microsoft.UI.Xaml.Markup.IXamlType CheckOtherMetadataProvidersForType(global::System.Type type)
        {
           global::Microsoft.UI.Xaml.Markup.IXamlType xamlType = null;
           global::Microsoft.UI.Xaml.Markup.IXamlType returnValue = null;
            foreach (global::Microsoft.UI.Xaml.Markup.IXamlMetadataProvider xmp in OtherProviders)
            {
                xamlType = xmp.GetXamlType(type);
                if (xamlType != null)
                {
                    if (xamlType.IsConstructible)
                    {
                        return xamlType;
                    }
                    returnValue = xamlType;
                }
            }
            return returnValue;        
        }

        object get_0_XamlControlsResources_UseCompactResources(object instance)
        {
            global::Microsoft.UI.Xaml.Controls.XamlControlsResources that = (global::Microsoft.UI.Xaml.Controls.XamlControlsResources)instance;
            return that.UseCompactResources;
        }
        void set_0_XamlControlsResources_UseCompactResources(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Controls.XamlControlsResources that = (global::Microsoft.UI.Xaml.Controls.XamlControlsResources)instance;            
            that.UseCompactResources = (global::System.Boolean)Value;
        }
        object get_1_Locator_ToolbarViewModel(object instance)
        {
            global::Mitalia.Services.Locator that = (global::Mitalia.Services.Locator)instance;
            return that.ToolbarViewModel;
        }
        object get_2_SketchyArrowPath_Path(object instance)
        {
            global::Mitalia.Assets.Arrows.Resources.SketchyArrowPath that = (global::Mitalia.Assets.Arrows.Resources.SketchyArrowPath)instance;
            return that.Path;
        }
        object get_3_WindowEx_WindowContent(object instance)
        {
            global::WinUIEx.WindowEx that = (global::WinUIEx.WindowEx)instance;
            return that.WindowContent;
        }
        void set_3_WindowEx_WindowContent(object instance, object Value)
        {
            global::WinUIEx.WindowEx that = (global::WinUIEx.WindowEx)instance;            
            that.WindowContent = Value;
        }
        object get_4_WindowEx_Title(object instance)
        {
            global::WinUIEx.WindowEx that = (global::WinUIEx.WindowEx)instance;
            return that.Title;
        }
        void set_4_WindowEx_Title(object instance, object Value)
        {
            global::WinUIEx.WindowEx that = (global::WinUIEx.WindowEx)instance;            
            that.Title = (global::System.String)Value;
        }
        object get_5_WindowEx_Width(object instance)
        {
            global::WinUIEx.WindowEx that = (global::WinUIEx.WindowEx)instance;
            return that.Width;
        }
        void set_5_WindowEx_Width(object instance, object Value)
        {
            global::WinUIEx.WindowEx that = (global::WinUIEx.WindowEx)instance;            
            that.Width = (global::System.Double)Value;
        }
        object get_6_WindowEx_Height(object instance)
        {
            global::WinUIEx.WindowEx that = (global::WinUIEx.WindowEx)instance;
            return that.Height;
        }
        void set_6_WindowEx_Height(object instance, object Value)
        {
            global::WinUIEx.WindowEx that = (global::WinUIEx.WindowEx)instance;            
            that.Height = (global::System.Double)Value;
        }
        object get_7_WindowEx_AppWindow(object instance)
        {
            global::WinUIEx.WindowEx that = (global::WinUIEx.WindowEx)instance;
            return that.AppWindow;
        }
        object get_8_WindowEx_TaskBarIcon(object instance)
        {
            global::WinUIEx.WindowEx that = (global::WinUIEx.WindowEx)instance;
            return that.TaskBarIcon;
        }
        void set_8_WindowEx_TaskBarIcon(object instance, object Value)
        {
            global::WinUIEx.WindowEx that = (global::WinUIEx.WindowEx)instance;            
            that.TaskBarIcon = (global::WinUIEx.Icon)Value;
        }
        object get_9_WindowEx_PersistenceId(object instance)
        {
            global::WinUIEx.WindowEx that = (global::WinUIEx.WindowEx)instance;
            return that.PersistenceId;
        }
        void set_9_WindowEx_PersistenceId(object instance, object Value)
        {
            global::WinUIEx.WindowEx that = (global::WinUIEx.WindowEx)instance;            
            that.PersistenceId = (global::System.String)Value;
        }
        object get_10_WindowEx_IsTitleBarVisible(object instance)
        {
            global::WinUIEx.WindowEx that = (global::WinUIEx.WindowEx)instance;
            return that.IsTitleBarVisible;
        }
        void set_10_WindowEx_IsTitleBarVisible(object instance, object Value)
        {
            global::WinUIEx.WindowEx that = (global::WinUIEx.WindowEx)instance;            
            that.IsTitleBarVisible = (global::System.Boolean)Value;
        }
        object get_11_WindowEx_IsMinimizable(object instance)
        {
            global::WinUIEx.WindowEx that = (global::WinUIEx.WindowEx)instance;
            return that.IsMinimizable;
        }
        void set_11_WindowEx_IsMinimizable(object instance, object Value)
        {
            global::WinUIEx.WindowEx that = (global::WinUIEx.WindowEx)instance;            
            that.IsMinimizable = (global::System.Boolean)Value;
        }
        object get_12_WindowEx_IsMaximizable(object instance)
        {
            global::WinUIEx.WindowEx that = (global::WinUIEx.WindowEx)instance;
            return that.IsMaximizable;
        }
        void set_12_WindowEx_IsMaximizable(object instance, object Value)
        {
            global::WinUIEx.WindowEx that = (global::WinUIEx.WindowEx)instance;            
            that.IsMaximizable = (global::System.Boolean)Value;
        }
        object get_13_WindowEx_IsResizable(object instance)
        {
            global::WinUIEx.WindowEx that = (global::WinUIEx.WindowEx)instance;
            return that.IsResizable;
        }
        void set_13_WindowEx_IsResizable(object instance, object Value)
        {
            global::WinUIEx.WindowEx that = (global::WinUIEx.WindowEx)instance;            
            that.IsResizable = (global::System.Boolean)Value;
        }
        object get_14_WindowEx_WindowState(object instance)
        {
            global::WinUIEx.WindowEx that = (global::WinUIEx.WindowEx)instance;
            return that.WindowState;
        }
        void set_14_WindowEx_WindowState(object instance, object Value)
        {
            global::WinUIEx.WindowEx that = (global::WinUIEx.WindowEx)instance;            
            that.WindowState = (global::WinUIEx.WindowState)Value;
        }
        object get_15_WindowEx_IsShownInSwitchers(object instance)
        {
            global::WinUIEx.WindowEx that = (global::WinUIEx.WindowEx)instance;
            return that.IsShownInSwitchers;
        }
        void set_15_WindowEx_IsShownInSwitchers(object instance, object Value)
        {
            global::WinUIEx.WindowEx that = (global::WinUIEx.WindowEx)instance;            
            that.IsShownInSwitchers = (global::System.Boolean)Value;
        }
        object get_16_WindowEx_IsAlwaysOnTop(object instance)
        {
            global::WinUIEx.WindowEx that = (global::WinUIEx.WindowEx)instance;
            return that.IsAlwaysOnTop;
        }
        void set_16_WindowEx_IsAlwaysOnTop(object instance, object Value)
        {
            global::WinUIEx.WindowEx that = (global::WinUIEx.WindowEx)instance;            
            that.IsAlwaysOnTop = (global::System.Boolean)Value;
        }
        object get_17_WindowEx_Presenter(object instance)
        {
            global::WinUIEx.WindowEx that = (global::WinUIEx.WindowEx)instance;
            return that.Presenter;
        }
        object get_18_WindowEx_PresenterKind(object instance)
        {
            global::WinUIEx.WindowEx that = (global::WinUIEx.WindowEx)instance;
            return that.PresenterKind;
        }
        void set_18_WindowEx_PresenterKind(object instance, object Value)
        {
            global::WinUIEx.WindowEx that = (global::WinUIEx.WindowEx)instance;            
            that.PresenterKind = (global::Microsoft.UI.Windowing.AppWindowPresenterKind)Value;
        }
        object get_19_WindowEx_MinWidth(object instance)
        {
            global::WinUIEx.WindowEx that = (global::WinUIEx.WindowEx)instance;
            return that.MinWidth;
        }
        void set_19_WindowEx_MinWidth(object instance, object Value)
        {
            global::WinUIEx.WindowEx that = (global::WinUIEx.WindowEx)instance;            
            that.MinWidth = (global::System.Double)Value;
        }
        object get_20_WindowEx_MinHeight(object instance)
        {
            global::WinUIEx.WindowEx that = (global::WinUIEx.WindowEx)instance;
            return that.MinHeight;
        }
        void set_20_WindowEx_MinHeight(object instance, object Value)
        {
            global::WinUIEx.WindowEx that = (global::WinUIEx.WindowEx)instance;            
            that.MinHeight = (global::System.Double)Value;
        }
        object get_21_WindowEx_MaxWidth(object instance)
        {
            global::WinUIEx.WindowEx that = (global::WinUIEx.WindowEx)instance;
            return that.MaxWidth;
        }
        void set_21_WindowEx_MaxWidth(object instance, object Value)
        {
            global::WinUIEx.WindowEx that = (global::WinUIEx.WindowEx)instance;            
            that.MaxWidth = (global::System.Double)Value;
        }
        object get_22_WindowEx_MaxHeight(object instance)
        {
            global::WinUIEx.WindowEx that = (global::WinUIEx.WindowEx)instance;
            return that.MaxHeight;
        }
        void set_22_WindowEx_MaxHeight(object instance, object Value)
        {
            global::WinUIEx.WindowEx that = (global::WinUIEx.WindowEx)instance;            
            that.MaxHeight = (global::System.Double)Value;
        }
        object get_23_WindowEx_Backdrop(object instance)
        {
            global::WinUIEx.WindowEx that = (global::WinUIEx.WindowEx)instance;
            return that.Backdrop;
        }
        void set_23_WindowEx_Backdrop(object instance, object Value)
        {
            global::WinUIEx.WindowEx that = (global::WinUIEx.WindowEx)instance;            
            that.Backdrop = (global::WinUIEx.SystemBackdrop)Value;
        }
        object get_24_TransparentTintBackdrop_TintColor(object instance)
        {
            global::WinUIEx.TransparentTintBackdrop that = (global::WinUIEx.TransparentTintBackdrop)instance;
            return that.TintColor;
        }
        void set_24_TransparentTintBackdrop_TintColor(object instance, object Value)
        {
            global::WinUIEx.TransparentTintBackdrop that = (global::WinUIEx.TransparentTintBackdrop)instance;            
            that.TintColor = (global::Windows.UI.Color)Value;
        }
        object get_25_StaticBar_Children(object instance)
        {
            global::Mitalia.Components.UI.StaticBar that = (global::Mitalia.Components.UI.StaticBar)instance;
            return that.Children;
        }
        object get_26_StaticBar_Orientation(object instance)
        {
            global::Mitalia.Components.UI.StaticBar that = (global::Mitalia.Components.UI.StaticBar)instance;
            return that.Orientation;
        }
        void set_26_StaticBar_Orientation(object instance, object Value)
        {
            global::Mitalia.Components.UI.StaticBar that = (global::Mitalia.Components.UI.StaticBar)instance;            
            that.Orientation = (global::Microsoft.UI.Xaml.Controls.Orientation)Value;
        }
        object get_27_StaticBar_Padding(object instance)
        {
            global::Mitalia.Components.UI.StaticBar that = (global::Mitalia.Components.UI.StaticBar)instance;
            return that.Padding;
        }
        void set_27_StaticBar_Padding(object instance, object Value)
        {
            global::Mitalia.Components.UI.StaticBar that = (global::Mitalia.Components.UI.StaticBar)instance;            
            that.Padding = (global::Microsoft.UI.Xaml.Thickness)Value;
        }
        object get_28_StaticBar_CornerRadius(object instance)
        {
            global::Mitalia.Components.UI.StaticBar that = (global::Mitalia.Components.UI.StaticBar)instance;
            return that.CornerRadius;
        }
        void set_28_StaticBar_CornerRadius(object instance, object Value)
        {
            global::Mitalia.Components.UI.StaticBar that = (global::Mitalia.Components.UI.StaticBar)instance;            
            that.CornerRadius = (global::Microsoft.UI.Xaml.CornerRadius)Value;
        }
        object get_29_StaticBar_ChildContainer(object instance)
        {
            global::Mitalia.Components.UI.StaticBar that = (global::Mitalia.Components.UI.StaticBar)instance;
            return that.ChildContainer;
        }
        object get_30_ToggleSourceButton_EnabledIcon(object instance)
        {
            global::Mitalia.Components.UI.ToggleSourceButton.ToggleSourceButton that = (global::Mitalia.Components.UI.ToggleSourceButton.ToggleSourceButton)instance;
            return that.EnabledIcon;
        }
        void set_30_ToggleSourceButton_EnabledIcon(object instance, object Value)
        {
            global::Mitalia.Components.UI.ToggleSourceButton.ToggleSourceButton that = (global::Mitalia.Components.UI.ToggleSourceButton.ToggleSourceButton)instance;            
            that.EnabledIcon = (global::System.String)Value;
        }
        object get_31_ToggleSourceButton_DisabledIcon(object instance)
        {
            global::Mitalia.Components.UI.ToggleSourceButton.ToggleSourceButton that = (global::Mitalia.Components.UI.ToggleSourceButton.ToggleSourceButton)instance;
            return that.DisabledIcon;
        }
        void set_31_ToggleSourceButton_DisabledIcon(object instance, object Value)
        {
            global::Mitalia.Components.UI.ToggleSourceButton.ToggleSourceButton that = (global::Mitalia.Components.UI.ToggleSourceButton.ToggleSourceButton)instance;            
            that.DisabledIcon = (global::System.String)Value;
        }
        object get_32_ToggleSourceButton_Items(object instance)
        {
            global::Mitalia.Components.UI.ToggleSourceButton.ToggleSourceButton that = (global::Mitalia.Components.UI.ToggleSourceButton.ToggleSourceButton)instance;
            return that.Items;
        }
        object get_33_ToggleSourceButtonItem_Icon(object instance)
        {
            global::Mitalia.Components.UI.ToggleSourceButton.ToggleSourceButtonItem that = (global::Mitalia.Components.UI.ToggleSourceButton.ToggleSourceButtonItem)instance;
            return that.Icon;
        }
        void set_33_ToggleSourceButtonItem_Icon(object instance, object Value)
        {
            global::Mitalia.Components.UI.ToggleSourceButton.ToggleSourceButtonItem that = (global::Mitalia.Components.UI.ToggleSourceButton.ToggleSourceButtonItem)instance;            
            that.Icon = (global::System.String)Value;
        }
        object get_34_ToggleSourceButtonItem_Text(object instance)
        {
            global::Mitalia.Components.UI.ToggleSourceButton.ToggleSourceButtonItem that = (global::Mitalia.Components.UI.ToggleSourceButton.ToggleSourceButtonItem)instance;
            return that.Text;
        }
        void set_34_ToggleSourceButtonItem_Text(object instance, object Value)
        {
            global::Mitalia.Components.UI.ToggleSourceButton.ToggleSourceButtonItem that = (global::Mitalia.Components.UI.ToggleSourceButton.ToggleSourceButtonItem)instance;            
            that.Text = (global::System.String)Value;
        }
        object get_35_ToggleSourceButtonItem_Value(object instance)
        {
            global::Mitalia.Components.UI.ToggleSourceButton.ToggleSourceButtonItem that = (global::Mitalia.Components.UI.ToggleSourceButton.ToggleSourceButtonItem)instance;
            return that.Value;
        }
        void set_35_ToggleSourceButtonItem_Value(object instance, object Value)
        {
            global::Mitalia.Components.UI.ToggleSourceButton.ToggleSourceButtonItem that = (global::Mitalia.Components.UI.ToggleSourceButton.ToggleSourceButtonItem)instance;            
            that.Value = (global::System.String)Value;
        }
        object get_36_ToggleSourceButtonItem_IsNoDevice(object instance)
        {
            global::Mitalia.Components.UI.ToggleSourceButton.ToggleSourceButtonItem that = (global::Mitalia.Components.UI.ToggleSourceButton.ToggleSourceButtonItem)instance;
            return that.IsNoDevice;
        }
        void set_36_ToggleSourceButtonItem_IsNoDevice(object instance, object Value)
        {
            global::Mitalia.Components.UI.ToggleSourceButton.ToggleSourceButtonItem that = (global::Mitalia.Components.UI.ToggleSourceButton.ToggleSourceButtonItem)instance;            
            that.IsNoDevice = (global::System.Boolean)Value;
        }
        object get_37_ToggleSourceButton_ActiveItem(object instance)
        {
            global::Mitalia.Components.UI.ToggleSourceButton.ToggleSourceButton that = (global::Mitalia.Components.UI.ToggleSourceButton.ToggleSourceButton)instance;
            return that.ActiveItem;
        }
        object get_38_ToggleSourceButton_IsChecked(object instance)
        {
            global::Mitalia.Components.UI.ToggleSourceButton.ToggleSourceButton that = (global::Mitalia.Components.UI.ToggleSourceButton.ToggleSourceButton)instance;
            return that.IsChecked;
        }
        void set_38_ToggleSourceButton_IsChecked(object instance, object Value)
        {
            global::Mitalia.Components.UI.ToggleSourceButton.ToggleSourceButton that = (global::Mitalia.Components.UI.ToggleSourceButton.ToggleSourceButton)instance;            
            that.IsChecked = (global::System.Boolean)Value;
        }
        object get_39_ToggleSourceButton_Scale(object instance)
        {
            global::Mitalia.Components.UI.ToggleSourceButton.ToggleSourceButton that = (global::Mitalia.Components.UI.ToggleSourceButton.ToggleSourceButton)instance;
            return that.Scale;
        }
        void set_39_ToggleSourceButton_Scale(object instance, object Value)
        {
            global::Mitalia.Components.UI.ToggleSourceButton.ToggleSourceButton that = (global::Mitalia.Components.UI.ToggleSourceButton.ToggleSourceButton)instance;            
            that.Scale = (global::System.Double)Value;
        }
        object get_40_Actionbar_IsUploadButtonVisible(object instance)
        {
            global::Mitalia.Components.DrawCanvas.Actionbar that = (global::Mitalia.Components.DrawCanvas.Actionbar)instance;
            return that.IsUploadButtonVisible;
        }
        object get_41_Actionbar_IsInRecorderMode(object instance)
        {
            global::Mitalia.Components.DrawCanvas.Actionbar that = (global::Mitalia.Components.DrawCanvas.Actionbar)instance;
            return that.IsInRecorderMode;
        }
        object get_42_Actionbar_CalculatedWidth(object instance)
        {
            global::Mitalia.Components.DrawCanvas.Actionbar that = (global::Mitalia.Components.DrawCanvas.Actionbar)instance;
            return that.CalculatedWidth;
        }
        object get_43_Actionbar_CalculatedHeight(object instance)
        {
            global::Mitalia.Components.DrawCanvas.Actionbar that = (global::Mitalia.Components.DrawCanvas.Actionbar)instance;
            return that.CalculatedHeight;
        }
        object get_44_DrawCanvas_ShouldIgnoreClick(object instance)
        {
            global::Mitalia.Components.DrawCanvas.DrawCanvas that = (global::Mitalia.Components.DrawCanvas.DrawCanvas)instance;
            return that.ShouldIgnoreClick;
        }
        void set_44_DrawCanvas_ShouldIgnoreClick(object instance, object Value)
        {
            global::Mitalia.Components.DrawCanvas.DrawCanvas that = (global::Mitalia.Components.DrawCanvas.DrawCanvas)instance;            
            that.ShouldIgnoreClick = (global::System.Func<global::System.Boolean>)Value;
        }
        object get_45_DrawCanvas_Width(object instance)
        {
            global::Mitalia.Components.DrawCanvas.DrawCanvas that = (global::Mitalia.Components.DrawCanvas.DrawCanvas)instance;
            return that.Width;
        }
        void set_45_DrawCanvas_Width(object instance, object Value)
        {
            global::Mitalia.Components.DrawCanvas.DrawCanvas that = (global::Mitalia.Components.DrawCanvas.DrawCanvas)instance;            
            that.Width = (global::System.Double)Value;
        }
        object get_46_DrawCanvas_Height(object instance)
        {
            global::Mitalia.Components.DrawCanvas.DrawCanvas that = (global::Mitalia.Components.DrawCanvas.DrawCanvas)instance;
            return that.Height;
        }
        void set_46_DrawCanvas_Height(object instance, object Value)
        {
            global::Mitalia.Components.DrawCanvas.DrawCanvas that = (global::Mitalia.Components.DrawCanvas.DrawCanvas)instance;            
            that.Height = (global::System.Double)Value;
        }
        object get_47_DrawCanvas_Color(object instance)
        {
            global::Mitalia.Components.DrawCanvas.DrawCanvas that = (global::Mitalia.Components.DrawCanvas.DrawCanvas)instance;
            return that.Color;
        }
        void set_47_DrawCanvas_Color(object instance, object Value)
        {
            global::Mitalia.Components.DrawCanvas.DrawCanvas that = (global::Mitalia.Components.DrawCanvas.DrawCanvas)instance;            
            that.Color = (global::Windows.UI.Color)Value;
        }
        object get_48_PixelMeasurement_HasInputFocused(object instance)
        {
            global::Mitalia.Components.DrawCanvas.PixelMeasurement that = (global::Mitalia.Components.DrawCanvas.PixelMeasurement)instance;
            return that.HasInputFocused;
        }
        object get_49_MultiToggleButton_Items(object instance)
        {
            global::Mitalia.Components.UI.MultiToggleButton.MultiToggleButton that = (global::Mitalia.Components.UI.MultiToggleButton.MultiToggleButton)instance;
            return that.Items;
        }
        object get_50_MultiToggleButtonItem_Icon(object instance)
        {
            global::Mitalia.Components.UI.MultiToggleButton.MultiToggleButtonItem that = (global::Mitalia.Components.UI.MultiToggleButton.MultiToggleButtonItem)instance;
            return that.Icon;
        }
        void set_50_MultiToggleButtonItem_Icon(object instance, object Value)
        {
            global::Mitalia.Components.UI.MultiToggleButton.MultiToggleButtonItem that = (global::Mitalia.Components.UI.MultiToggleButton.MultiToggleButtonItem)instance;            
            that.Icon = (global::System.String)Value;
        }
        object get_51_MultiToggleButtonItem_KeyboardAccelerator(object instance)
        {
            global::Mitalia.Components.UI.MultiToggleButton.MultiToggleButtonItem that = (global::Mitalia.Components.UI.MultiToggleButton.MultiToggleButtonItem)instance;
            return that.KeyboardAccelerator;
        }
        void set_51_MultiToggleButtonItem_KeyboardAccelerator(object instance, object Value)
        {
            global::Mitalia.Components.UI.MultiToggleButton.MultiToggleButtonItem that = (global::Mitalia.Components.UI.MultiToggleButton.MultiToggleButtonItem)instance;            
            that.KeyboardAccelerator = (global::System.String)Value;
        }
        object get_52_MultiToggleButtonItem_Text(object instance)
        {
            global::Mitalia.Components.UI.MultiToggleButton.MultiToggleButtonItem that = (global::Mitalia.Components.UI.MultiToggleButton.MultiToggleButtonItem)instance;
            return that.Text;
        }
        void set_52_MultiToggleButtonItem_Text(object instance, object Value)
        {
            global::Mitalia.Components.UI.MultiToggleButton.MultiToggleButtonItem that = (global::Mitalia.Components.UI.MultiToggleButton.MultiToggleButtonItem)instance;            
            that.Text = (global::System.String)Value;
        }
        object get_53_MultiToggleButtonItem_Value(object instance)
        {
            global::Mitalia.Components.UI.MultiToggleButton.MultiToggleButtonItem that = (global::Mitalia.Components.UI.MultiToggleButton.MultiToggleButtonItem)instance;
            return that.Value;
        }
        void set_53_MultiToggleButtonItem_Value(object instance, object Value)
        {
            global::Mitalia.Components.UI.MultiToggleButton.MultiToggleButtonItem that = (global::Mitalia.Components.UI.MultiToggleButton.MultiToggleButtonItem)instance;            
            that.Value = (global::System.String)Value;
        }
        object get_54_MultiToggleButton_IsChecked(object instance)
        {
            global::Mitalia.Components.UI.MultiToggleButton.MultiToggleButton that = (global::Mitalia.Components.UI.MultiToggleButton.MultiToggleButton)instance;
            return that.IsChecked;
        }
        void set_54_MultiToggleButton_IsChecked(object instance, object Value)
        {
            global::Mitalia.Components.UI.MultiToggleButton.MultiToggleButton that = (global::Mitalia.Components.UI.MultiToggleButton.MultiToggleButton)instance;            
            that.IsChecked = (global::System.Boolean)Value;
        }
        object get_55_MultiToggleButton_Element(object instance)
        {
            global::Mitalia.Components.UI.MultiToggleButton.MultiToggleButton that = (global::Mitalia.Components.UI.MultiToggleButton.MultiToggleButton)instance;
            return that.Element;
        }
        object get_56_MultiToggleButton_Scale(object instance)
        {
            global::Mitalia.Components.UI.MultiToggleButton.MultiToggleButton that = (global::Mitalia.Components.UI.MultiToggleButton.MultiToggleButton)instance;
            return that.Scale;
        }
        void set_56_MultiToggleButton_Scale(object instance, object Value)
        {
            global::Mitalia.Components.UI.MultiToggleButton.MultiToggleButton that = (global::Mitalia.Components.UI.MultiToggleButton.MultiToggleButton)instance;            
            that.Scale = (global::System.Double)Value;
        }
        object get_57_Toolbar_CornerRadius(object instance)
        {
            global::Mitalia.Components.DrawCanvas.Toolbar that = (global::Mitalia.Components.DrawCanvas.Toolbar)instance;
            return that.CornerRadius;
        }
        void set_57_Toolbar_CornerRadius(object instance, object Value)
        {
            global::Mitalia.Components.DrawCanvas.Toolbar that = (global::Mitalia.Components.DrawCanvas.Toolbar)instance;            
            that.CornerRadius = (global::Microsoft.UI.Xaml.CornerRadius)Value;
        }
        object get_58_Toolbar_BarPadding(object instance)
        {
            global::Mitalia.Components.DrawCanvas.Toolbar that = (global::Mitalia.Components.DrawCanvas.Toolbar)instance;
            return that.BarPadding;
        }
        void set_58_Toolbar_BarPadding(object instance, object Value)
        {
            global::Mitalia.Components.DrawCanvas.Toolbar that = (global::Mitalia.Components.DrawCanvas.Toolbar)instance;            
            that.BarPadding = (global::Microsoft.UI.Xaml.Thickness)Value;
        }
        object get_59_Toolbar_ColorButton(object instance)
        {
            global::Mitalia.Components.DrawCanvas.Toolbar that = (global::Mitalia.Components.DrawCanvas.Toolbar)instance;
            return that.ColorButton;
        }
        object get_60_Toolbar_DialogXamlRoot(object instance)
        {
            global::Mitalia.Components.DrawCanvas.Toolbar that = (global::Mitalia.Components.DrawCanvas.Toolbar)instance;
            return that.DialogXamlRoot;
        }
        void set_60_Toolbar_DialogXamlRoot(object instance, object Value)
        {
            global::Mitalia.Components.DrawCanvas.Toolbar that = (global::Mitalia.Components.DrawCanvas.Toolbar)instance;            
            that.DialogXamlRoot = (global::Microsoft.UI.Xaml.XamlRoot)Value;
        }
        object get_61_Toolbar_OnBeginModal(object instance)
        {
            global::Mitalia.Components.DrawCanvas.Toolbar that = (global::Mitalia.Components.DrawCanvas.Toolbar)instance;
            return that.OnBeginModal;
        }
        void set_61_Toolbar_OnBeginModal(object instance, object Value)
        {
            global::Mitalia.Components.DrawCanvas.Toolbar that = (global::Mitalia.Components.DrawCanvas.Toolbar)instance;            
            that.OnBeginModal = (global::System.Action)Value;
        }
        object get_62_Toolbar_OnEndModal(object instance)
        {
            global::Mitalia.Components.DrawCanvas.Toolbar that = (global::Mitalia.Components.DrawCanvas.Toolbar)instance;
            return that.OnEndModal;
        }
        void set_62_Toolbar_OnEndModal(object instance, object Value)
        {
            global::Mitalia.Components.DrawCanvas.Toolbar that = (global::Mitalia.Components.DrawCanvas.Toolbar)instance;            
            that.OnEndModal = (global::System.Action)Value;
        }
        object get_63_TemplateProperties_IsMoveable(object instance)
        {
            global::Microsoft.UI.Xaml.DependencyObject depObj = (global::Microsoft.UI.Xaml.DependencyObject) instance;
            return global::Mitalia.Components.DrawCanvas.Tools.PathArrows.TemplateProperties.GetIsMoveable(depObj);
        }
        void set_63_TemplateProperties_IsMoveable(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.DependencyObject depObj = (global::Microsoft.UI.Xaml.DependencyObject) instance; 
            global::Mitalia.Components.DrawCanvas.Tools.PathArrows.TemplateProperties.SetIsMoveable(depObj, (global::System.Boolean)Value);
        }
        object get_64_VideoBar_CalculatedWidth(object instance)
        {
            global::Mitalia.Components.ScreenRecorder.VideoBar that = (global::Mitalia.Components.ScreenRecorder.VideoBar)instance;
            return that.CalculatedWidth;
        }
        object get_65_VideoBar_CalculatedHeight(object instance)
        {
            global::Mitalia.Components.ScreenRecorder.VideoBar that = (global::Mitalia.Components.ScreenRecorder.VideoBar)instance;
            return that.CalculatedHeight;
        }
        object get_66_VideoBar_OnBeginModal(object instance)
        {
            global::Mitalia.Components.ScreenRecorder.VideoBar that = (global::Mitalia.Components.ScreenRecorder.VideoBar)instance;
            return that.OnBeginModal;
        }
        void set_66_VideoBar_OnBeginModal(object instance, object Value)
        {
            global::Mitalia.Components.ScreenRecorder.VideoBar that = (global::Mitalia.Components.ScreenRecorder.VideoBar)instance;            
            that.OnBeginModal = (global::System.Action)Value;
        }
        object get_67_VideoBar_OnEndModal(object instance)
        {
            global::Mitalia.Components.ScreenRecorder.VideoBar that = (global::Mitalia.Components.ScreenRecorder.VideoBar)instance;
            return that.OnEndModal;
        }
        void set_67_VideoBar_OnEndModal(object instance, object Value)
        {
            global::Mitalia.Components.ScreenRecorder.VideoBar that = (global::Mitalia.Components.ScreenRecorder.VideoBar)instance;            
            that.OnEndModal = (global::System.Action)Value;
        }
        object get_68_VideoToolbar_ColorButton(object instance)
        {
            global::Mitalia.Components.ScreenRecorder.VideoToolbar that = (global::Mitalia.Components.ScreenRecorder.VideoToolbar)instance;
            return that.ColorButton;
        }
        object get_69_VideoToolbar_OnBeginModal(object instance)
        {
            global::Mitalia.Components.ScreenRecorder.VideoToolbar that = (global::Mitalia.Components.ScreenRecorder.VideoToolbar)instance;
            return that.OnBeginModal;
        }
        void set_69_VideoToolbar_OnBeginModal(object instance, object Value)
        {
            global::Mitalia.Components.ScreenRecorder.VideoToolbar that = (global::Mitalia.Components.ScreenRecorder.VideoToolbar)instance;            
            that.OnBeginModal = (global::System.Action)Value;
        }
        object get_70_VideoToolbar_OnEndModal(object instance)
        {
            global::Mitalia.Components.ScreenRecorder.VideoToolbar that = (global::Mitalia.Components.ScreenRecorder.VideoToolbar)instance;
            return that.OnEndModal;
        }
        void set_70_VideoToolbar_OnEndModal(object instance, object Value)
        {
            global::Mitalia.Components.ScreenRecorder.VideoToolbar that = (global::Mitalia.Components.ScreenRecorder.VideoToolbar)instance;            
            that.OnEndModal = (global::System.Action)Value;
        }
        object get_71_SnipLayout_scaleFactor(object instance)
        {
            global::Mitalia.Pages.SnipLayout that = (global::Mitalia.Pages.SnipLayout)instance;
            return that.scaleFactor;
        }
        void set_71_SnipLayout_scaleFactor(object instance, object Value)
        {
            global::Mitalia.Pages.SnipLayout that = (global::Mitalia.Pages.SnipLayout)instance;            
            that.scaleFactor = (global::System.Double)Value;
        }
        object get_72_RatingControl_MaxRating(object instance)
        {
            global::Microsoft.UI.Xaml.Controls.RatingControl that = (global::Microsoft.UI.Xaml.Controls.RatingControl)instance;
            return that.MaxRating;
        }
        void set_72_RatingControl_MaxRating(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Controls.RatingControl that = (global::Microsoft.UI.Xaml.Controls.RatingControl)instance;            
            that.MaxRating = (global::System.Int32)Value;
        }
        object get_73_RatingControl_IsClearEnabled(object instance)
        {
            global::Microsoft.UI.Xaml.Controls.RatingControl that = (global::Microsoft.UI.Xaml.Controls.RatingControl)instance;
            return that.IsClearEnabled;
        }
        void set_73_RatingControl_IsClearEnabled(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Controls.RatingControl that = (global::Microsoft.UI.Xaml.Controls.RatingControl)instance;            
            that.IsClearEnabled = (global::System.Boolean)Value;
        }
        object get_74_RatingControl_Caption(object instance)
        {
            global::Microsoft.UI.Xaml.Controls.RatingControl that = (global::Microsoft.UI.Xaml.Controls.RatingControl)instance;
            return that.Caption;
        }
        void set_74_RatingControl_Caption(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Controls.RatingControl that = (global::Microsoft.UI.Xaml.Controls.RatingControl)instance;            
            that.Caption = (global::System.String)Value;
        }
        object get_75_RatingControl_InitialSetValue(object instance)
        {
            global::Microsoft.UI.Xaml.Controls.RatingControl that = (global::Microsoft.UI.Xaml.Controls.RatingControl)instance;
            return that.InitialSetValue;
        }
        void set_75_RatingControl_InitialSetValue(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Controls.RatingControl that = (global::Microsoft.UI.Xaml.Controls.RatingControl)instance;            
            that.InitialSetValue = (global::System.Int32)Value;
        }
        object get_76_RatingControl_IsReadOnly(object instance)
        {
            global::Microsoft.UI.Xaml.Controls.RatingControl that = (global::Microsoft.UI.Xaml.Controls.RatingControl)instance;
            return that.IsReadOnly;
        }
        void set_76_RatingControl_IsReadOnly(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Controls.RatingControl that = (global::Microsoft.UI.Xaml.Controls.RatingControl)instance;            
            that.IsReadOnly = (global::System.Boolean)Value;
        }
        object get_77_RatingControl_ItemInfo(object instance)
        {
            global::Microsoft.UI.Xaml.Controls.RatingControl that = (global::Microsoft.UI.Xaml.Controls.RatingControl)instance;
            return that.ItemInfo;
        }
        void set_77_RatingControl_ItemInfo(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Controls.RatingControl that = (global::Microsoft.UI.Xaml.Controls.RatingControl)instance;            
            that.ItemInfo = (global::Microsoft.UI.Xaml.Controls.RatingItemInfo)Value;
        }
        object get_78_RatingControl_PlaceholderValue(object instance)
        {
            global::Microsoft.UI.Xaml.Controls.RatingControl that = (global::Microsoft.UI.Xaml.Controls.RatingControl)instance;
            return that.PlaceholderValue;
        }
        void set_78_RatingControl_PlaceholderValue(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Controls.RatingControl that = (global::Microsoft.UI.Xaml.Controls.RatingControl)instance;            
            that.PlaceholderValue = (global::System.Double)Value;
        }
        object get_79_RatingControl_Value(object instance)
        {
            global::Microsoft.UI.Xaml.Controls.RatingControl that = (global::Microsoft.UI.Xaml.Controls.RatingControl)instance;
            return that.Value;
        }
        void set_79_RatingControl_Value(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Controls.RatingControl that = (global::Microsoft.UI.Xaml.Controls.RatingControl)instance;            
            that.Value = (global::System.Double)Value;
        }
        object get_80_NavigationView_PaneDisplayMode(object instance)
        {
            global::Microsoft.UI.Xaml.Controls.NavigationView that = (global::Microsoft.UI.Xaml.Controls.NavigationView)instance;
            return that.PaneDisplayMode;
        }
        void set_80_NavigationView_PaneDisplayMode(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Controls.NavigationView that = (global::Microsoft.UI.Xaml.Controls.NavigationView)instance;            
            that.PaneDisplayMode = (global::Microsoft.UI.Xaml.Controls.NavigationViewPaneDisplayMode)Value;
        }
        object get_81_NavigationView_IsSettingsVisible(object instance)
        {
            global::Microsoft.UI.Xaml.Controls.NavigationView that = (global::Microsoft.UI.Xaml.Controls.NavigationView)instance;
            return that.IsSettingsVisible;
        }
        void set_81_NavigationView_IsSettingsVisible(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Controls.NavigationView that = (global::Microsoft.UI.Xaml.Controls.NavigationView)instance;            
            that.IsSettingsVisible = (global::System.Boolean)Value;
        }
        object get_82_NavigationView_OpenPaneLength(object instance)
        {
            global::Microsoft.UI.Xaml.Controls.NavigationView that = (global::Microsoft.UI.Xaml.Controls.NavigationView)instance;
            return that.OpenPaneLength;
        }
        void set_82_NavigationView_OpenPaneLength(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Controls.NavigationView that = (global::Microsoft.UI.Xaml.Controls.NavigationView)instance;            
            that.OpenPaneLength = (global::System.Double)Value;
        }
        object get_83_NavigationView_MenuItems(object instance)
        {
            global::Microsoft.UI.Xaml.Controls.NavigationView that = (global::Microsoft.UI.Xaml.Controls.NavigationView)instance;
            return that.MenuItems;
        }
        object get_84_NavigationView_AlwaysShowHeader(object instance)
        {
            global::Microsoft.UI.Xaml.Controls.NavigationView that = (global::Microsoft.UI.Xaml.Controls.NavigationView)instance;
            return that.AlwaysShowHeader;
        }
        void set_84_NavigationView_AlwaysShowHeader(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Controls.NavigationView that = (global::Microsoft.UI.Xaml.Controls.NavigationView)instance;            
            that.AlwaysShowHeader = (global::System.Boolean)Value;
        }
        object get_85_NavigationView_AutoSuggestBox(object instance)
        {
            global::Microsoft.UI.Xaml.Controls.NavigationView that = (global::Microsoft.UI.Xaml.Controls.NavigationView)instance;
            return that.AutoSuggestBox;
        }
        void set_85_NavigationView_AutoSuggestBox(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Controls.NavigationView that = (global::Microsoft.UI.Xaml.Controls.NavigationView)instance;            
            that.AutoSuggestBox = (global::Microsoft.UI.Xaml.Controls.AutoSuggestBox)Value;
        }
        object get_86_NavigationView_CompactModeThresholdWidth(object instance)
        {
            global::Microsoft.UI.Xaml.Controls.NavigationView that = (global::Microsoft.UI.Xaml.Controls.NavigationView)instance;
            return that.CompactModeThresholdWidth;
        }
        void set_86_NavigationView_CompactModeThresholdWidth(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Controls.NavigationView that = (global::Microsoft.UI.Xaml.Controls.NavigationView)instance;            
            that.CompactModeThresholdWidth = (global::System.Double)Value;
        }
        object get_87_NavigationView_CompactPaneLength(object instance)
        {
            global::Microsoft.UI.Xaml.Controls.NavigationView that = (global::Microsoft.UI.Xaml.Controls.NavigationView)instance;
            return that.CompactPaneLength;
        }
        void set_87_NavigationView_CompactPaneLength(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Controls.NavigationView that = (global::Microsoft.UI.Xaml.Controls.NavigationView)instance;            
            that.CompactPaneLength = (global::System.Double)Value;
        }
        object get_88_NavigationView_ContentOverlay(object instance)
        {
            global::Microsoft.UI.Xaml.Controls.NavigationView that = (global::Microsoft.UI.Xaml.Controls.NavigationView)instance;
            return that.ContentOverlay;
        }
        void set_88_NavigationView_ContentOverlay(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Controls.NavigationView that = (global::Microsoft.UI.Xaml.Controls.NavigationView)instance;            
            that.ContentOverlay = (global::Microsoft.UI.Xaml.UIElement)Value;
        }
        object get_89_NavigationView_DisplayMode(object instance)
        {
            global::Microsoft.UI.Xaml.Controls.NavigationView that = (global::Microsoft.UI.Xaml.Controls.NavigationView)instance;
            return that.DisplayMode;
        }
        object get_90_NavigationView_ExpandedModeThresholdWidth(object instance)
        {
            global::Microsoft.UI.Xaml.Controls.NavigationView that = (global::Microsoft.UI.Xaml.Controls.NavigationView)instance;
            return that.ExpandedModeThresholdWidth;
        }
        void set_90_NavigationView_ExpandedModeThresholdWidth(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Controls.NavigationView that = (global::Microsoft.UI.Xaml.Controls.NavigationView)instance;            
            that.ExpandedModeThresholdWidth = (global::System.Double)Value;
        }
        object get_91_NavigationView_FooterMenuItems(object instance)
        {
            global::Microsoft.UI.Xaml.Controls.NavigationView that = (global::Microsoft.UI.Xaml.Controls.NavigationView)instance;
            return that.FooterMenuItems;
        }
        object get_92_NavigationView_FooterMenuItemsSource(object instance)
        {
            global::Microsoft.UI.Xaml.Controls.NavigationView that = (global::Microsoft.UI.Xaml.Controls.NavigationView)instance;
            return that.FooterMenuItemsSource;
        }
        void set_92_NavigationView_FooterMenuItemsSource(object instance, object Value)
        {
            global::Microsoft.UI.Xaml.Controls.NavigationView that = (global::Microsoft.UI.Xaml.Controls.NavigationView)instance;            
            that.FooterMenuItemsSource = Value;
        }
        }
    }
}

#pragma warning restore 1591
