using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Markup;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Animation;
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace Mitalia.Mitalia_XamlTypeInfo
{
    internal partial class XamlTypeInfoProvider
    {
        private global::Microsoft.UI.Xaml.Markup.IXamlMember CreateXamlMember(string longMemberName)
        {
            XamlMember returnValue = null;
            switch (longMemberName)
            {
            case "Microsoft.UI.Xaml.Controls.XamlControlsResources.UseCompactResources":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.XamlControlsResources");
                returnValue = new XamlMember(this,"UseCompactResources", "Boolean");
                returnValue.SetIsDependencyProperty();
                returnValue.Getter = get_0_XamlControlsResources_UseCompactResources;
                returnValue.Setter = set_0_XamlControlsResources_UseCompactResources;
                break;
            case "Mitalia.Services.Locator.ToolbarViewModel":
                _ = (XamlUserType)GetXamlTypeByName("Mitalia.Services.Locator");
                returnValue = new XamlMember(this,"ToolbarViewModel", "Mitalia.ViewModels.ToolbarViewModel");
                returnValue.Getter = get_1_Locator_ToolbarViewModel;
                returnValue.SetIsReadOnly();
                break;
            case "Mitalia.Assets.Arrows.Resources.SketchyArrowPath.Path":
                _ = (XamlUserType)GetXamlTypeByName("Mitalia.Assets.Arrows.Resources.SketchyArrowPath");
                returnValue = new XamlMember(this,"Path", "Microsoft.UI.Xaml.Shapes.Path");

                returnValue.Getter = get_2_SketchyArrowPath_Path;
                returnValue.SetIsReadOnly();
                break;
            case "WinUIEx.WindowEx.WindowContent":
                _ = (XamlUserType)GetXamlTypeByName("WinUIEx.WindowEx");
                returnValue = new XamlMember(this,"WindowContent", "Object");
                returnValue.Getter = get_3_WindowEx_WindowContent;
                returnValue.Setter = set_3_WindowEx_WindowContent;
                break;
            case "WinUIEx.WindowEx.Title":
                _ = (XamlUserType)GetXamlTypeByName("WinUIEx.WindowEx");
                returnValue = new XamlMember(this,"Title", "String");
                returnValue.Getter = get_4_WindowEx_Title;
                returnValue.Setter = set_4_WindowEx_Title;
                break;
            case "WinUIEx.WindowEx.Width":
                _ = (XamlUserType)GetXamlTypeByName("WinUIEx.WindowEx");
                returnValue = new XamlMember(this,"Width", "Double");
                returnValue.Getter = get_5_WindowEx_Width;
                returnValue.Setter = set_5_WindowEx_Width;
                break;
            case "WinUIEx.WindowEx.Height":
                _ = (XamlUserType)GetXamlTypeByName("WinUIEx.WindowEx");
                returnValue = new XamlMember(this,"Height", "Double");
                returnValue.Getter = get_6_WindowEx_Height;
                returnValue.Setter = set_6_WindowEx_Height;
                break;
            case "WinUIEx.WindowEx.AppWindow":
                _ = (XamlUserType)GetXamlTypeByName("WinUIEx.WindowEx");
                returnValue = new XamlMember(this,"AppWindow", "Microsoft.UI.Windowing.AppWindow");

                returnValue.Getter = get_7_WindowEx_AppWindow;
                returnValue.SetIsReadOnly();
                break;
            case "WinUIEx.WindowEx.TaskBarIcon":
                _ = (XamlUserType)GetXamlTypeByName("WinUIEx.WindowEx");
                returnValue = new XamlMember(this,"TaskBarIcon", "WinUIEx.Icon");
                returnValue.Getter = get_8_WindowEx_TaskBarIcon;
                returnValue.Setter = set_8_WindowEx_TaskBarIcon;
                break;
            case "WinUIEx.WindowEx.PersistenceId":
                _ = (XamlUserType)GetXamlTypeByName("WinUIEx.WindowEx");
                returnValue = new XamlMember(this,"PersistenceId", "String");
                returnValue.Getter = get_9_WindowEx_PersistenceId;
                returnValue.Setter = set_9_WindowEx_PersistenceId;
                break;
            case "WinUIEx.WindowEx.IsTitleBarVisible":
                _ = (XamlUserType)GetXamlTypeByName("WinUIEx.WindowEx");
                returnValue = new XamlMember(this,"IsTitleBarVisible", "Boolean");
                returnValue.Getter = get_10_WindowEx_IsTitleBarVisible;
                returnValue.Setter = set_10_WindowEx_IsTitleBarVisible;
                break;
            case "WinUIEx.WindowEx.IsMinimizable":
                _ = (XamlUserType)GetXamlTypeByName("WinUIEx.WindowEx");
                returnValue = new XamlMember(this,"IsMinimizable", "Boolean");
                returnValue.Getter = get_11_WindowEx_IsMinimizable;
                returnValue.Setter = set_11_WindowEx_IsMinimizable;
                break;
            case "WinUIEx.WindowEx.IsMaximizable":
                _ = (XamlUserType)GetXamlTypeByName("WinUIEx.WindowEx");
                returnValue = new XamlMember(this,"IsMaximizable", "Boolean");
                returnValue.Getter = get_12_WindowEx_IsMaximizable;
                returnValue.Setter = set_12_WindowEx_IsMaximizable;
                break;
            case "WinUIEx.WindowEx.IsResizable":
                _ = (XamlUserType)GetXamlTypeByName("WinUIEx.WindowEx");
                returnValue = new XamlMember(this,"IsResizable", "Boolean");
                returnValue.Getter = get_13_WindowEx_IsResizable;
                returnValue.Setter = set_13_WindowEx_IsResizable;
                break;
            case "WinUIEx.WindowEx.WindowState":
                _ = (XamlUserType)GetXamlTypeByName("WinUIEx.WindowEx");
                returnValue = new XamlMember(this,"WindowState", "WinUIEx.WindowState");
                returnValue.Getter = get_14_WindowEx_WindowState;
                returnValue.Setter = set_14_WindowEx_WindowState;
                break;
            case "WinUIEx.WindowEx.IsShownInSwitchers":
                _ = (XamlUserType)GetXamlTypeByName("WinUIEx.WindowEx");
                returnValue = new XamlMember(this,"IsShownInSwitchers", "Boolean");
                returnValue.Getter = get_15_WindowEx_IsShownInSwitchers;
                returnValue.Setter = set_15_WindowEx_IsShownInSwitchers;
                break;
            case "WinUIEx.WindowEx.IsAlwaysOnTop":
                _ = (XamlUserType)GetXamlTypeByName("WinUIEx.WindowEx");
                returnValue = new XamlMember(this,"IsAlwaysOnTop", "Boolean");
                returnValue.Getter = get_16_WindowEx_IsAlwaysOnTop;
                returnValue.Setter = set_16_WindowEx_IsAlwaysOnTop;
                break;
            case "WinUIEx.WindowEx.Presenter":
                _ = (XamlUserType)GetXamlTypeByName("WinUIEx.WindowEx");
                returnValue = new XamlMember(this,"Presenter", "Microsoft.UI.Windowing.AppWindowPresenter");

                returnValue.Getter = get_17_WindowEx_Presenter;
                returnValue.SetIsReadOnly();
                break;
            case "WinUIEx.WindowEx.PresenterKind":
                _ = (XamlUserType)GetXamlTypeByName("WinUIEx.WindowEx");
                returnValue = new XamlMember(this,"PresenterKind", "Microsoft.UI.Windowing.AppWindowPresenterKind");
                returnValue.Getter = get_18_WindowEx_PresenterKind;
                returnValue.Setter = set_18_WindowEx_PresenterKind;
                break;
            case "WinUIEx.WindowEx.MinWidth":
                _ = (XamlUserType)GetXamlTypeByName("WinUIEx.WindowEx");
                returnValue = new XamlMember(this,"MinWidth", "Double");
                returnValue.Getter = get_19_WindowEx_MinWidth;
                returnValue.Setter = set_19_WindowEx_MinWidth;
                break;
            case "WinUIEx.WindowEx.MinHeight":
                _ = (XamlUserType)GetXamlTypeByName("WinUIEx.WindowEx");
                returnValue = new XamlMember(this,"MinHeight", "Double");
                returnValue.Getter = get_20_WindowEx_MinHeight;
                returnValue.Setter = set_20_WindowEx_MinHeight;
                break;
            case "WinUIEx.WindowEx.MaxWidth":
                _ = (XamlUserType)GetXamlTypeByName("WinUIEx.WindowEx");
                returnValue = new XamlMember(this,"MaxWidth", "Double");
                returnValue.Getter = get_21_WindowEx_MaxWidth;
                returnValue.Setter = set_21_WindowEx_MaxWidth;
                break;
            case "WinUIEx.WindowEx.MaxHeight":
                _ = (XamlUserType)GetXamlTypeByName("WinUIEx.WindowEx");
                returnValue = new XamlMember(this,"MaxHeight", "Double");
                returnValue.Getter = get_22_WindowEx_MaxHeight;
                returnValue.Setter = set_22_WindowEx_MaxHeight;
                break;
            case "WinUIEx.WindowEx.Backdrop":
                _ = (XamlUserType)GetXamlTypeByName("WinUIEx.WindowEx");
                returnValue = new XamlMember(this,"Backdrop", "WinUIEx.SystemBackdrop");
                returnValue.Getter = get_23_WindowEx_Backdrop;
                returnValue.Setter = set_23_WindowEx_Backdrop;
                break;
            case "WinUIEx.TransparentTintBackdrop.TintColor":
                _ = (XamlUserType)GetXamlTypeByName("WinUIEx.TransparentTintBackdrop");
                returnValue = new XamlMember(this,"TintColor", "Windows.UI.Color");
                returnValue.Getter = get_24_TransparentTintBackdrop_TintColor;
                returnValue.Setter = set_24_TransparentTintBackdrop_TintColor;
                break;
            case "Mitalia.Components.UI.StaticBar.Children":
                _ = (XamlUserType)GetXamlTypeByName("Mitalia.Components.UI.StaticBar");
                returnValue = new XamlMember(this,"Children", "Microsoft.UI.Xaml.Controls.UIElementCollection");
                returnValue.Getter = get_25_StaticBar_Children;
                returnValue.SetIsReadOnly();
                break;
            case "Mitalia.Components.UI.StaticBar.Orientation":
                _ = (XamlUserType)GetXamlTypeByName("Mitalia.Components.UI.StaticBar");
                returnValue = new XamlMember(this,"Orientation", "Microsoft.UI.Xaml.Controls.Orientation");
                returnValue.Getter = get_26_StaticBar_Orientation;
                returnValue.Setter = set_26_StaticBar_Orientation;
                break;
            case "Mitalia.Components.UI.StaticBar.Padding":
                _ = (XamlUserType)GetXamlTypeByName("Mitalia.Components.UI.StaticBar");
                returnValue = new XamlMember(this,"Padding", "Microsoft.UI.Xaml.Thickness");
                returnValue.SetIsDependencyProperty();
                returnValue.Getter = get_27_StaticBar_Padding;
                returnValue.Setter = set_27_StaticBar_Padding;
                break;
            case "Mitalia.Components.UI.StaticBar.CornerRadius":
                _ = (XamlUserType)GetXamlTypeByName("Mitalia.Components.UI.StaticBar");
                returnValue = new XamlMember(this,"CornerRadius", "Microsoft.UI.Xaml.CornerRadius");
                returnValue.SetIsDependencyProperty();
                returnValue.Getter = get_28_StaticBar_CornerRadius;
                returnValue.Setter = set_28_StaticBar_CornerRadius;
                break;
            case "Mitalia.Components.UI.StaticBar.ChildContainer":
                _ = (XamlUserType)GetXamlTypeByName("Mitalia.Components.UI.StaticBar");
                returnValue = new XamlMember(this,"ChildContainer", "Microsoft.UI.Xaml.Controls.StackPanel");

                returnValue.Getter = get_29_StaticBar_ChildContainer;
                returnValue.SetIsReadOnly();
                break;
            case "Mitalia.Components.UI.ToggleSourceButton.ToggleSourceButton.EnabledIcon":
                _ = (XamlUserType)GetXamlTypeByName("Mitalia.Components.UI.ToggleSourceButton.ToggleSourceButton");
                returnValue = new XamlMember(this,"EnabledIcon", "String");
                returnValue.Getter = get_30_ToggleSourceButton_EnabledIcon;
                returnValue.Setter = set_30_ToggleSourceButton_EnabledIcon;
                break;
            case "Mitalia.Components.UI.ToggleSourceButton.ToggleSourceButton.DisabledIcon":
                _ = (XamlUserType)GetXamlTypeByName("Mitalia.Components.UI.ToggleSourceButton.ToggleSourceButton");
                returnValue = new XamlMember(this,"DisabledIcon", "String");
                returnValue.Getter = get_31_ToggleSourceButton_DisabledIcon;
                returnValue.Setter = set_31_ToggleSourceButton_DisabledIcon;
                break;
            case "Mitalia.Components.UI.ToggleSourceButton.ToggleSourceButton.Items":
                _ = (XamlUserType)GetXamlTypeByName("Mitalia.Components.UI.ToggleSourceButton.ToggleSourceButton");
                returnValue = new XamlMember(this,"Items", "System.Collections.ObjectModel.ObservableCollection`1<Mitalia.Components.UI.ToggleSourceButton.ToggleSourceButtonItem>");

                returnValue.Getter = get_32_ToggleSourceButton_Items;
                returnValue.SetIsReadOnly();
                break;
            case "Mitalia.Components.UI.ToggleSourceButton.ToggleSourceButtonItem.Icon":
                _ = (XamlUserType)GetXamlTypeByName("Mitalia.Components.UI.ToggleSourceButton.ToggleSourceButtonItem");
                returnValue = new XamlMember(this,"Icon", "String");
                returnValue.SetIsDependencyProperty();
                returnValue.Getter = get_33_ToggleSourceButtonItem_Icon;
                returnValue.Setter = set_33_ToggleSourceButtonItem_Icon;
                break;
            case "Mitalia.Components.UI.ToggleSourceButton.ToggleSourceButtonItem.Text":
                _ = (XamlUserType)GetXamlTypeByName("Mitalia.Components.UI.ToggleSourceButton.ToggleSourceButtonItem");
                returnValue = new XamlMember(this,"Text", "String");
                returnValue.SetIsDependencyProperty();
                returnValue.Getter = get_34_ToggleSourceButtonItem_Text;
                returnValue.Setter = set_34_ToggleSourceButtonItem_Text;
                break;
            case "Mitalia.Components.UI.ToggleSourceButton.ToggleSourceButtonItem.Value":
                _ = (XamlUserType)GetXamlTypeByName("Mitalia.Components.UI.ToggleSourceButton.ToggleSourceButtonItem");
                returnValue = new XamlMember(this,"Value", "String");
                returnValue.SetIsDependencyProperty();
                returnValue.Getter = get_35_ToggleSourceButtonItem_Value;
                returnValue.Setter = set_35_ToggleSourceButtonItem_Value;
                break;
            case "Mitalia.Components.UI.ToggleSourceButton.ToggleSourceButtonItem.IsNoDevice":
                _ = (XamlUserType)GetXamlTypeByName("Mitalia.Components.UI.ToggleSourceButton.ToggleSourceButtonItem");
                returnValue = new XamlMember(this,"IsNoDevice", "Boolean");
                returnValue.SetIsDependencyProperty();
                returnValue.Getter = get_36_ToggleSourceButtonItem_IsNoDevice;
                returnValue.Setter = set_36_ToggleSourceButtonItem_IsNoDevice;
                break;
            case "Mitalia.Components.UI.ToggleSourceButton.ToggleSourceButton.ActiveItem":
                _ = (XamlUserType)GetXamlTypeByName("Mitalia.Components.UI.ToggleSourceButton.ToggleSourceButton");
                returnValue = new XamlMember(this,"ActiveItem", "Mitalia.Components.UI.ToggleSourceButton.ToggleSourceButtonItem");

                returnValue.Getter = get_37_ToggleSourceButton_ActiveItem;
                returnValue.SetIsReadOnly();
                break;
            case "Mitalia.Components.UI.ToggleSourceButton.ToggleSourceButton.IsChecked":
                _ = (XamlUserType)GetXamlTypeByName("Mitalia.Components.UI.ToggleSourceButton.ToggleSourceButton");
                returnValue = new XamlMember(this,"IsChecked", "Boolean");
                returnValue.Getter = get_38_ToggleSourceButton_IsChecked;
                returnValue.Setter = set_38_ToggleSourceButton_IsChecked;
                break;
            case "Mitalia.Components.UI.ToggleSourceButton.ToggleSourceButton.Scale":
                _ = (XamlUserType)GetXamlTypeByName("Mitalia.Components.UI.ToggleSourceButton.ToggleSourceButton");
                returnValue = new XamlMember(this,"Scale", "Double");
                returnValue.Getter = get_39_ToggleSourceButton_Scale;
                returnValue.Setter = set_39_ToggleSourceButton_Scale;
                break;
            case "Mitalia.Components.DrawCanvas.Actionbar.IsUploadButtonVisible":
                _ = (XamlUserType)GetXamlTypeByName("Mitalia.Components.DrawCanvas.Actionbar");
                returnValue = new XamlMember(this,"IsUploadButtonVisible", "Boolean");

                returnValue.Getter = get_40_Actionbar_IsUploadButtonVisible;
                returnValue.SetIsReadOnly();
                break;
            case "Mitalia.Components.DrawCanvas.Actionbar.IsInRecorderMode":
                _ = (XamlUserType)GetXamlTypeByName("Mitalia.Components.DrawCanvas.Actionbar");
                returnValue = new XamlMember(this,"IsInRecorderMode", "Boolean");

                returnValue.Getter = get_41_Actionbar_IsInRecorderMode;
                returnValue.SetIsReadOnly();
                break;
            case "Mitalia.Components.DrawCanvas.Actionbar.CalculatedWidth":
                _ = (XamlUserType)GetXamlTypeByName("Mitalia.Components.DrawCanvas.Actionbar");
                returnValue = new XamlMember(this,"CalculatedWidth", "Double");

                returnValue.Getter = get_42_Actionbar_CalculatedWidth;
                returnValue.SetIsReadOnly();
                break;
            case "Mitalia.Components.DrawCanvas.Actionbar.CalculatedHeight":
                _ = (XamlUserType)GetXamlTypeByName("Mitalia.Components.DrawCanvas.Actionbar");
                returnValue = new XamlMember(this,"CalculatedHeight", "Double");

                returnValue.Getter = get_43_Actionbar_CalculatedHeight;
                returnValue.SetIsReadOnly();
                break;
            case "Mitalia.Components.DrawCanvas.DrawCanvas.ShouldIgnoreClick":
                _ = (XamlUserType)GetXamlTypeByName("Mitalia.Components.DrawCanvas.DrawCanvas");
                returnValue = new XamlMember(this,"ShouldIgnoreClick", "System.Func`1<Boolean>");
                returnValue.Getter = get_44_DrawCanvas_ShouldIgnoreClick;
                returnValue.Setter = set_44_DrawCanvas_ShouldIgnoreClick;
                break;
            case "Mitalia.Components.DrawCanvas.DrawCanvas.Width":
                _ = (XamlUserType)GetXamlTypeByName("Mitalia.Components.DrawCanvas.DrawCanvas");
                returnValue = new XamlMember(this,"Width", "Double");
                returnValue.SetIsDependencyProperty();
                returnValue.Getter = get_45_DrawCanvas_Width;
                returnValue.Setter = set_45_DrawCanvas_Width;
                break;
            case "Mitalia.Components.DrawCanvas.DrawCanvas.Height":
                _ = (XamlUserType)GetXamlTypeByName("Mitalia.Components.DrawCanvas.DrawCanvas");
                returnValue = new XamlMember(this,"Height", "Double");
                returnValue.SetIsDependencyProperty();
                returnValue.Getter = get_46_DrawCanvas_Height;
                returnValue.Setter = set_46_DrawCanvas_Height;
                break;
            case "Mitalia.Components.DrawCanvas.DrawCanvas.Color":
                _ = (XamlUserType)GetXamlTypeByName("Mitalia.Components.DrawCanvas.DrawCanvas");
                returnValue = new XamlMember(this,"Color", "Windows.UI.Color");
                returnValue.Getter = get_47_DrawCanvas_Color;
                returnValue.Setter = set_47_DrawCanvas_Color;
                break;
            case "Mitalia.Components.DrawCanvas.PixelMeasurement.HasInputFocused":
                _ = (XamlUserType)GetXamlTypeByName("Mitalia.Components.DrawCanvas.PixelMeasurement");
                returnValue = new XamlMember(this,"HasInputFocused", "Boolean");

                returnValue.Getter = get_48_PixelMeasurement_HasInputFocused;
                returnValue.SetIsReadOnly();
                break;
            case "Mitalia.Components.UI.MultiToggleButton.MultiToggleButton.Items":
                _ = (XamlUserType)GetXamlTypeByName("Mitalia.Components.UI.MultiToggleButton.MultiToggleButton");
                returnValue = new XamlMember(this,"Items", "System.Collections.ObjectModel.ObservableCollection`1<Mitalia.Components.UI.MultiToggleButton.MultiToggleButtonItem>");

                returnValue.Getter = get_49_MultiToggleButton_Items;
                returnValue.SetIsReadOnly();
                break;
            case "Mitalia.Components.UI.MultiToggleButton.MultiToggleButtonItem.Icon":
                _ = (XamlUserType)GetXamlTypeByName("Mitalia.Components.UI.MultiToggleButton.MultiToggleButtonItem");
                returnValue = new XamlMember(this,"Icon", "String");
                returnValue.SetIsDependencyProperty();
                returnValue.Getter = get_50_MultiToggleButtonItem_Icon;
                returnValue.Setter = set_50_MultiToggleButtonItem_Icon;
                break;
            case "Mitalia.Components.UI.MultiToggleButton.MultiToggleButtonItem.KeyboardAccelerator":
                _ = (XamlUserType)GetXamlTypeByName("Mitalia.Components.UI.MultiToggleButton.MultiToggleButtonItem");
                returnValue = new XamlMember(this,"KeyboardAccelerator", "String");
                returnValue.SetIsDependencyProperty();
                returnValue.Getter = get_51_MultiToggleButtonItem_KeyboardAccelerator;
                returnValue.Setter = set_51_MultiToggleButtonItem_KeyboardAccelerator;
                break;
            case "Mitalia.Components.UI.MultiToggleButton.MultiToggleButtonItem.Text":
                _ = (XamlUserType)GetXamlTypeByName("Mitalia.Components.UI.MultiToggleButton.MultiToggleButtonItem");
                returnValue = new XamlMember(this,"Text", "String");
                returnValue.SetIsDependencyProperty();
                returnValue.Getter = get_52_MultiToggleButtonItem_Text;
                returnValue.Setter = set_52_MultiToggleButtonItem_Text;
                break;
            case "Mitalia.Components.UI.MultiToggleButton.MultiToggleButtonItem.Value":
                _ = (XamlUserType)GetXamlTypeByName("Mitalia.Components.UI.MultiToggleButton.MultiToggleButtonItem");
                returnValue = new XamlMember(this,"Value", "String");
                returnValue.SetIsDependencyProperty();
                returnValue.Getter = get_53_MultiToggleButtonItem_Value;
                returnValue.Setter = set_53_MultiToggleButtonItem_Value;
                break;
            case "Mitalia.Components.UI.MultiToggleButton.MultiToggleButton.IsChecked":
                _ = (XamlUserType)GetXamlTypeByName("Mitalia.Components.UI.MultiToggleButton.MultiToggleButton");
                returnValue = new XamlMember(this,"IsChecked", "Boolean");
                returnValue.Getter = get_54_MultiToggleButton_IsChecked;
                returnValue.Setter = set_54_MultiToggleButton_IsChecked;
                break;
            case "Mitalia.Components.UI.MultiToggleButton.MultiToggleButton.Element":
                _ = (XamlUserType)GetXamlTypeByName("Mitalia.Components.UI.MultiToggleButton.MultiToggleButton");
                returnValue = new XamlMember(this,"Element", "Microsoft.UI.Xaml.FrameworkElement");

                returnValue.Getter = get_55_MultiToggleButton_Element;
                returnValue.SetIsReadOnly();
                break;
            case "Mitalia.Components.UI.MultiToggleButton.MultiToggleButton.Scale":
                _ = (XamlUserType)GetXamlTypeByName("Mitalia.Components.UI.MultiToggleButton.MultiToggleButton");
                returnValue = new XamlMember(this,"Scale", "Double");
                returnValue.Getter = get_56_MultiToggleButton_Scale;
                returnValue.Setter = set_56_MultiToggleButton_Scale;
                break;
            case "Mitalia.Components.DrawCanvas.Toolbar.CornerRadius":
                _ = (XamlUserType)GetXamlTypeByName("Mitalia.Components.DrawCanvas.Toolbar");
                returnValue = new XamlMember(this,"CornerRadius", "Microsoft.UI.Xaml.CornerRadius");
                returnValue.SetIsDependencyProperty();
                returnValue.Getter = get_57_Toolbar_CornerRadius;
                returnValue.Setter = set_57_Toolbar_CornerRadius;
                break;
            case "Mitalia.Components.DrawCanvas.Toolbar.BarPadding":
                _ = (XamlUserType)GetXamlTypeByName("Mitalia.Components.DrawCanvas.Toolbar");
                returnValue = new XamlMember(this,"BarPadding", "Microsoft.UI.Xaml.Thickness");
                returnValue.SetIsDependencyProperty();
                returnValue.Getter = get_58_Toolbar_BarPadding;
                returnValue.Setter = set_58_Toolbar_BarPadding;
                break;
            case "Mitalia.Components.DrawCanvas.Toolbar.ColorButton":
                _ = (XamlUserType)GetXamlTypeByName("Mitalia.Components.DrawCanvas.Toolbar");
                returnValue = new XamlMember(this,"ColorButton", "Mitalia.Components.UI.ColorButton");

                returnValue.Getter = get_59_Toolbar_ColorButton;
                returnValue.SetIsReadOnly();
                break;
            case "Mitalia.Components.DrawCanvas.Toolbar.DialogXamlRoot":
                _ = (XamlUserType)GetXamlTypeByName("Mitalia.Components.DrawCanvas.Toolbar");
                returnValue = new XamlMember(this,"DialogXamlRoot", "Microsoft.UI.Xaml.XamlRoot");
                returnValue.Getter = get_60_Toolbar_DialogXamlRoot;
                returnValue.Setter = set_60_Toolbar_DialogXamlRoot;
                break;
            case "Mitalia.Components.DrawCanvas.Toolbar.OnBeginModal":
                _ = (XamlUserType)GetXamlTypeByName("Mitalia.Components.DrawCanvas.Toolbar");
                returnValue = new XamlMember(this,"OnBeginModal", "System.Action");
                returnValue.Getter = get_61_Toolbar_OnBeginModal;
                returnValue.Setter = set_61_Toolbar_OnBeginModal;
                break;
            case "Mitalia.Components.DrawCanvas.Toolbar.OnEndModal":
                _ = (XamlUserType)GetXamlTypeByName("Mitalia.Components.DrawCanvas.Toolbar");
                returnValue = new XamlMember(this,"OnEndModal", "System.Action");
                returnValue.Getter = get_62_Toolbar_OnEndModal;
                returnValue.Setter = set_62_Toolbar_OnEndModal;
                break;
            case "Mitalia.Components.DrawCanvas.Tools.PathArrows.TemplateProperties.IsMoveable":
                _ = (XamlUserType)GetXamlTypeByName("Mitalia.Components.DrawCanvas.Tools.PathArrows.TemplateProperties");
                returnValue = new XamlMember(this,"IsMoveable", "Boolean");
                returnValue.SetTargetTypeName("Microsoft.UI.Xaml.DependencyObject");
                returnValue.SetIsAttachable();
                returnValue.Getter = get_63_TemplateProperties_IsMoveable;
                returnValue.Setter = set_63_TemplateProperties_IsMoveable;
                break;
            case "Mitalia.Components.ScreenRecorder.VideoBar.CalculatedWidth":
                _ = (XamlUserType)GetXamlTypeByName("Mitalia.Components.ScreenRecorder.VideoBar");
                returnValue = new XamlMember(this,"CalculatedWidth", "Double");

                returnValue.Getter = get_64_VideoBar_CalculatedWidth;
                returnValue.SetIsReadOnly();
                break;
            case "Mitalia.Components.ScreenRecorder.VideoBar.CalculatedHeight":
                _ = (XamlUserType)GetXamlTypeByName("Mitalia.Components.ScreenRecorder.VideoBar");
                returnValue = new XamlMember(this,"CalculatedHeight", "Double");

                returnValue.Getter = get_65_VideoBar_CalculatedHeight;
                returnValue.SetIsReadOnly();
                break;
            case "Mitalia.Components.ScreenRecorder.VideoBar.OnBeginModal":
                _ = (XamlUserType)GetXamlTypeByName("Mitalia.Components.ScreenRecorder.VideoBar");
                returnValue = new XamlMember(this,"OnBeginModal", "System.Action");
                returnValue.Getter = get_66_VideoBar_OnBeginModal;
                returnValue.Setter = set_66_VideoBar_OnBeginModal;
                break;
            case "Mitalia.Components.ScreenRecorder.VideoBar.OnEndModal":
                _ = (XamlUserType)GetXamlTypeByName("Mitalia.Components.ScreenRecorder.VideoBar");
                returnValue = new XamlMember(this,"OnEndModal", "System.Action");
                returnValue.Getter = get_67_VideoBar_OnEndModal;
                returnValue.Setter = set_67_VideoBar_OnEndModal;
                break;
            case "Mitalia.Components.ScreenRecorder.VideoToolbar.ColorButton":
                _ = (XamlUserType)GetXamlTypeByName("Mitalia.Components.ScreenRecorder.VideoToolbar");
                returnValue = new XamlMember(this,"ColorButton", "Mitalia.Components.UI.ColorButton");
                returnValue.Getter = get_68_VideoToolbar_ColorButton;
                returnValue.SetIsReadOnly();
                break;
            case "Mitalia.Components.ScreenRecorder.VideoToolbar.OnBeginModal":
                _ = (XamlUserType)GetXamlTypeByName("Mitalia.Components.ScreenRecorder.VideoToolbar");
                returnValue = new XamlMember(this,"OnBeginModal", "System.Action");
                returnValue.Getter = get_69_VideoToolbar_OnBeginModal;
                returnValue.Setter = set_69_VideoToolbar_OnBeginModal;
                break;
            case "Mitalia.Components.ScreenRecorder.VideoToolbar.OnEndModal":
                _ = (XamlUserType)GetXamlTypeByName("Mitalia.Components.ScreenRecorder.VideoToolbar");
                returnValue = new XamlMember(this,"OnEndModal", "System.Action");
                returnValue.Getter = get_70_VideoToolbar_OnEndModal;
                returnValue.Setter = set_70_VideoToolbar_OnEndModal;
                break;
            case "Mitalia.Pages.SnipLayout.scaleFactor":
                _ = (XamlUserType)GetXamlTypeByName("Mitalia.Pages.SnipLayout");
                returnValue = new XamlMember(this,"scaleFactor", "Double");
                returnValue.Getter = get_71_SnipLayout_scaleFactor;
                returnValue.Setter = set_71_SnipLayout_scaleFactor;
                break;
            case "Microsoft.UI.Xaml.Controls.RatingControl.MaxRating":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.RatingControl");
                returnValue = new XamlMember(this,"MaxRating", "Int32");
                returnValue.SetIsDependencyProperty();
                returnValue.Getter = get_72_RatingControl_MaxRating;
                returnValue.Setter = set_72_RatingControl_MaxRating;
                break;
            case "Microsoft.UI.Xaml.Controls.RatingControl.IsClearEnabled":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.RatingControl");
                returnValue = new XamlMember(this,"IsClearEnabled", "Boolean");
                returnValue.SetIsDependencyProperty();
                returnValue.Getter = get_73_RatingControl_IsClearEnabled;
                returnValue.Setter = set_73_RatingControl_IsClearEnabled;
                break;
            case "Microsoft.UI.Xaml.Controls.RatingControl.Caption":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.RatingControl");
                returnValue = new XamlMember(this,"Caption", "String");
                returnValue.SetIsDependencyProperty();
                returnValue.Getter = get_74_RatingControl_Caption;
                returnValue.Setter = set_74_RatingControl_Caption;
                break;
            case "Microsoft.UI.Xaml.Controls.RatingControl.InitialSetValue":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.RatingControl");
                returnValue = new XamlMember(this,"InitialSetValue", "Int32");
                returnValue.SetIsDependencyProperty();
                returnValue.Getter = get_75_RatingControl_InitialSetValue;
                returnValue.Setter = set_75_RatingControl_InitialSetValue;
                break;
            case "Microsoft.UI.Xaml.Controls.RatingControl.IsReadOnly":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.RatingControl");
                returnValue = new XamlMember(this,"IsReadOnly", "Boolean");
                returnValue.SetIsDependencyProperty();
                returnValue.Getter = get_76_RatingControl_IsReadOnly;
                returnValue.Setter = set_76_RatingControl_IsReadOnly;
                break;
            case "Microsoft.UI.Xaml.Controls.RatingControl.ItemInfo":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.RatingControl");
                returnValue = new XamlMember(this,"ItemInfo", "Microsoft.UI.Xaml.Controls.RatingItemInfo");
                returnValue.SetIsDependencyProperty();
                returnValue.Getter = get_77_RatingControl_ItemInfo;
                returnValue.Setter = set_77_RatingControl_ItemInfo;
                break;
            case "Microsoft.UI.Xaml.Controls.RatingControl.PlaceholderValue":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.RatingControl");
                returnValue = new XamlMember(this,"PlaceholderValue", "Double");
                returnValue.SetIsDependencyProperty();
                returnValue.Getter = get_78_RatingControl_PlaceholderValue;
                returnValue.Setter = set_78_RatingControl_PlaceholderValue;
                break;
            case "Microsoft.UI.Xaml.Controls.RatingControl.Value":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.RatingControl");
                returnValue = new XamlMember(this,"Value", "Double");
                returnValue.SetIsDependencyProperty();
                returnValue.Getter = get_79_RatingControl_Value;
                returnValue.Setter = set_79_RatingControl_Value;
                break;
            case "Microsoft.UI.Xaml.Controls.NavigationView.PaneDisplayMode":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                returnValue = new XamlMember(this,"PaneDisplayMode", "Microsoft.UI.Xaml.Controls.NavigationViewPaneDisplayMode");
                returnValue.SetIsDependencyProperty();
                returnValue.Getter = get_80_NavigationView_PaneDisplayMode;
                returnValue.Setter = set_80_NavigationView_PaneDisplayMode;
                break;
            case "Microsoft.UI.Xaml.Controls.NavigationView.IsSettingsVisible":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                returnValue = new XamlMember(this,"IsSettingsVisible", "Boolean");
                returnValue.SetIsDependencyProperty();
                returnValue.Getter = get_81_NavigationView_IsSettingsVisible;
                returnValue.Setter = set_81_NavigationView_IsSettingsVisible;
                break;
            case "Microsoft.UI.Xaml.Controls.NavigationView.OpenPaneLength":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                returnValue = new XamlMember(this,"OpenPaneLength", "Double");
                returnValue.SetIsDependencyProperty();
                returnValue.Getter = get_82_NavigationView_OpenPaneLength;
                returnValue.Setter = set_82_NavigationView_OpenPaneLength;
                break;
            case "Microsoft.UI.Xaml.Controls.NavigationView.MenuItems":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                returnValue = new XamlMember(this,"MenuItems", "System.Collections.Generic.IList`1<Object>");
                returnValue.SetIsDependencyProperty();
                returnValue.Getter = get_83_NavigationView_MenuItems;
                returnValue.SetIsReadOnly();
                break;
            case "Microsoft.UI.Xaml.Controls.NavigationView.AlwaysShowHeader":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                returnValue = new XamlMember(this,"AlwaysShowHeader", "Boolean");
                returnValue.SetIsDependencyProperty();
                returnValue.Getter = get_84_NavigationView_AlwaysShowHeader;
                returnValue.Setter = set_84_NavigationView_AlwaysShowHeader;
                break;
            case "Microsoft.UI.Xaml.Controls.NavigationView.AutoSuggestBox":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                returnValue = new XamlMember(this,"AutoSuggestBox", "Microsoft.UI.Xaml.Controls.AutoSuggestBox");
                returnValue.SetIsDependencyProperty();
                returnValue.Getter = get_85_NavigationView_AutoSuggestBox;
                returnValue.Setter = set_85_NavigationView_AutoSuggestBox;
                break;
            case "Microsoft.UI.Xaml.Controls.NavigationView.CompactModeThresholdWidth":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                returnValue = new XamlMember(this,"CompactModeThresholdWidth", "Double");
                returnValue.SetIsDependencyProperty();
                returnValue.Getter = get_86_NavigationView_CompactModeThresholdWidth;
                returnValue.Setter = set_86_NavigationView_CompactModeThresholdWidth;
                break;
            case "Microsoft.UI.Xaml.Controls.NavigationView.CompactPaneLength":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                returnValue = new XamlMember(this,"CompactPaneLength", "Double");
                returnValue.SetIsDependencyProperty();
                returnValue.Getter = get_87_NavigationView_CompactPaneLength;
                returnValue.Setter = set_87_NavigationView_CompactPaneLength;
                break;
            case "Microsoft.UI.Xaml.Controls.NavigationView.ContentOverlay":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                returnValue = new XamlMember(this,"ContentOverlay", "Microsoft.UI.Xaml.UIElement");
                returnValue.SetIsDependencyProperty();
                returnValue.Getter = get_88_NavigationView_ContentOverlay;
                returnValue.Setter = set_88_NavigationView_ContentOverlay;
                break;
            case "Microsoft.UI.Xaml.Controls.NavigationView.DisplayMode":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                returnValue = new XamlMember(this,"DisplayMode", "Microsoft.UI.Xaml.Controls.NavigationViewDisplayMode");
                returnValue.SetIsDependencyProperty();
                returnValue.Getter = get_89_NavigationView_DisplayMode;
                returnValue.SetIsReadOnly();
                break;
            case "Microsoft.UI.Xaml.Controls.NavigationView.ExpandedModeThresholdWidth":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                returnValue = new XamlMember(this,"ExpandedModeThresholdWidth", "Double");
                returnValue.SetIsDependencyProperty();
                returnValue.Getter = get_90_NavigationView_ExpandedModeThresholdWidth;
                returnValue.Setter = set_90_NavigationView_ExpandedModeThresholdWidth;
                break;
            case "Microsoft.UI.Xaml.Controls.NavigationView.FooterMenuItems":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                returnValue = new XamlMember(this,"FooterMenuItems", "System.Collections.Generic.IList`1<Object>");
                returnValue.SetIsDependencyProperty();
                returnValue.Getter = get_91_NavigationView_FooterMenuItems;
                returnValue.SetIsReadOnly();
                break;
            case "Microsoft.UI.Xaml.Controls.NavigationView.FooterMenuItemsSource":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                returnValue = new XamlMember(this,"FooterMenuItemsSource", "Object");
                returnValue.SetIsDependencyProperty();
                returnValue.Getter = get_92_NavigationView_FooterMenuItemsSource;
                returnValue.Setter = set_92_NavigationView_FooterMenuItemsSource;
                break;
            case "Microsoft.UI.Xaml.Controls.NavigationView.Header":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                returnValue = new XamlMember(this,"Header", "Object");
                returnValue.SetIsDependencyProperty();
                returnValue.Getter = get_93_NavigationView_Header;
                returnValue.Setter = set_93_NavigationView_Header;
                break;
            case "Microsoft.UI.Xaml.Controls.NavigationView.HeaderTemplate":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                returnValue = new XamlMember(this,"HeaderTemplate", "Microsoft.UI.Xaml.DataTemplate");
                returnValue.SetIsDependencyProperty();
                returnValue.Getter = get_94_NavigationView_HeaderTemplate;
                returnValue.Setter = set_94_NavigationView_HeaderTemplate;
                break;
            case "Microsoft.UI.Xaml.Controls.NavigationView.IsBackButtonVisible":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                returnValue = new XamlMember(this,"IsBackButtonVisible", "Microsoft.UI.Xaml.Controls.NavigationViewBackButtonVisible");
                returnValue.SetIsDependencyProperty();
                returnValue.Getter = get_95_NavigationView_IsBackButtonVisible;
                returnValue.Setter = set_95_NavigationView_IsBackButtonVisible;
                break;
            case "Microsoft.UI.Xaml.Controls.NavigationView.IsBackEnabled":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                returnValue = new XamlMember(this,"IsBackEnabled", "Boolean");
                returnValue.SetIsDependencyProperty();
                returnValue.Getter = get_96_NavigationView_IsBackEnabled;
                returnValue.Setter = set_96_NavigationView_IsBackEnabled;
                break;
            case "Microsoft.UI.Xaml.Controls.NavigationView.IsPaneOpen":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                returnValue = new XamlMember(this,"IsPaneOpen", "Boolean");
                returnValue.SetIsDependencyProperty();
                returnValue.Getter = get_97_NavigationView_IsPaneOpen;
                returnValue.Setter = set_97_NavigationView_IsPaneOpen;
                break;
            case "Microsoft.UI.Xaml.Controls.NavigationView.IsPaneToggleButtonVisible":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                returnValue = new XamlMember(this,"IsPaneToggleButtonVisible", "Boolean");
                returnValue.SetIsDependencyProperty();
                returnValue.Getter = get_98_NavigationView_IsPaneToggleButtonVisible;
                returnValue.Setter = set_98_NavigationView_IsPaneToggleButtonVisible;
                break;
            case "Microsoft.UI.Xaml.Controls.NavigationView.IsPaneVisible":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                returnValue = new XamlMember(this,"IsPaneVisible", "Boolean");
                returnValue.SetIsDependencyProperty();
                returnValue.Getter = get_99_NavigationView_IsPaneVisible;
                returnValue.Setter = set_99_NavigationView_IsPaneVisible;
                break;
            case "Microsoft.UI.Xaml.Controls.NavigationView.IsTitleBarAutoPaddingEnabled":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                returnValue = new XamlMember(this,"IsTitleBarAutoPaddingEnabled", "Boolean");
                returnValue.SetIsDependencyProperty();
                returnValue.Getter = get_100_NavigationView_IsTitleBarAutoPaddingEnabled;
                returnValue.Setter = set_100_NavigationView_IsTitleBarAutoPaddingEnabled;
                break;
            case "Microsoft.UI.Xaml.Controls.NavigationView.MenuItemContainerStyle":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                returnValue = new XamlMember(this,"MenuItemContainerStyle", "Microsoft.UI.Xaml.Style");
                returnValue.SetIsDependencyProperty();
                returnValue.Getter = get_101_NavigationView_MenuItemContainerStyle;
                returnValue.Setter = set_101_NavigationView_MenuItemContainerStyle;
                break;
            case "Microsoft.UI.Xaml.Controls.NavigationView.MenuItemContainerStyleSelector":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                returnValue = new XamlMember(this,"MenuItemContainerStyleSelector", "Microsoft.UI.Xaml.Controls.StyleSelector");
                returnValue.SetIsDependencyProperty();
                returnValue.Getter = get_102_NavigationView_MenuItemContainerStyleSelector;
                returnValue.Setter = set_102_NavigationView_MenuItemContainerStyleSelector;
                break;
            case "Microsoft.UI.Xaml.Controls.NavigationView.MenuItemTemplate":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                returnValue = new XamlMember(this,"MenuItemTemplate", "Microsoft.UI.Xaml.DataTemplate");
                returnValue.SetIsDependencyProperty();
                returnValue.Getter = get_103_NavigationView_MenuItemTemplate;
                returnValue.Setter = set_103_NavigationView_MenuItemTemplate;
                break;
            case "Microsoft.UI.Xaml.Controls.NavigationView.MenuItemTemplateSelector":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                returnValue = new XamlMember(this,"MenuItemTemplateSelector", "Microsoft.UI.Xaml.Controls.DataTemplateSelector");
                returnValue.SetIsDependencyProperty();
                returnValue.Getter = get_104_NavigationView_MenuItemTemplateSelector;
                returnValue.Setter = set_104_NavigationView_MenuItemTemplateSelector;
                break;
            case "Microsoft.UI.Xaml.Controls.NavigationView.MenuItemsSource":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                returnValue = new XamlMember(this,"MenuItemsSource", "Object");
                returnValue.SetIsDependencyProperty();
                returnValue.Getter = get_105_NavigationView_MenuItemsSource;
                returnValue.Setter = set_105_NavigationView_MenuItemsSource;
                break;
            case "Microsoft.UI.Xaml.Controls.NavigationView.OverflowLabelMode":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                returnValue = new XamlMember(this,"OverflowLabelMode", "Microsoft.UI.Xaml.Controls.NavigationViewOverflowLabelMode");
                returnValue.SetIsDependencyProperty();
                returnValue.Getter = get_106_NavigationView_OverflowLabelMode;
                returnValue.Setter = set_106_NavigationView_OverflowLabelMode;
                break;
            case "Microsoft.UI.Xaml.Controls.NavigationView.PaneCustomContent":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                returnValue = new XamlMember(this,"PaneCustomContent", "Microsoft.UI.Xaml.UIElement");
                returnValue.SetIsDependencyProperty();
                returnValue.Getter = get_107_NavigationView_PaneCustomContent;
                returnValue.Setter = set_107_NavigationView_PaneCustomContent;
                break;
            case "Microsoft.UI.Xaml.Controls.NavigationView.PaneFooter":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                returnValue = new XamlMember(this,"PaneFooter", "Microsoft.UI.Xaml.UIElement");
                returnValue.SetIsDependencyProperty();
                returnValue.Getter = get_108_NavigationView_PaneFooter;
                returnValue.Setter = set_108_NavigationView_PaneFooter;
                break;
            case "Microsoft.UI.Xaml.Controls.NavigationView.PaneHeader":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                returnValue = new XamlMember(this,"PaneHeader", "Microsoft.UI.Xaml.UIElement");
                returnValue.SetIsDependencyProperty();
                returnValue.Getter = get_109_NavigationView_PaneHeader;
                returnValue.Setter = set_109_NavigationView_PaneHeader;
                break;
            case "Microsoft.UI.Xaml.Controls.NavigationView.PaneTitle":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                returnValue = new XamlMember(this,"PaneTitle", "String");
                returnValue.SetIsDependencyProperty();
                returnValue.Getter = get_110_NavigationView_PaneTitle;
                returnValue.Setter = set_110_NavigationView_PaneTitle;
                break;
            case "Microsoft.UI.Xaml.Controls.NavigationView.PaneToggleButtonStyle":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                returnValue = new XamlMember(this,"PaneToggleButtonStyle", "Microsoft.UI.Xaml.Style");
                returnValue.SetIsDependencyProperty();
                returnValue.Getter = get_111_NavigationView_PaneToggleButtonStyle;
                returnValue.Setter = set_111_NavigationView_PaneToggleButtonStyle;
                break;
            case "Microsoft.UI.Xaml.Controls.NavigationView.SelectedItem":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                returnValue = new XamlMember(this,"SelectedItem", "Object");
                returnValue.SetIsDependencyProperty();
                returnValue.Getter = get_112_NavigationView_SelectedItem;
                returnValue.Setter = set_112_NavigationView_SelectedItem;
                break;
            case "Microsoft.UI.Xaml.Controls.NavigationView.SelectionFollowsFocus":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                returnValue = new XamlMember(this,"SelectionFollowsFocus", "Microsoft.UI.Xaml.Controls.NavigationViewSelectionFollowsFocus");
                returnValue.SetIsDependencyProperty();
                returnValue.Getter = get_113_NavigationView_SelectionFollowsFocus;
                returnValue.Setter = set_113_NavigationView_SelectionFollowsFocus;
                break;
            case "Microsoft.UI.Xaml.Controls.NavigationView.SettingsItem":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                returnValue = new XamlMember(this,"SettingsItem", "Object");
                returnValue.SetIsDependencyProperty();
                returnValue.Getter = get_114_NavigationView_SettingsItem;
                returnValue.SetIsReadOnly();
                break;
            case "Microsoft.UI.Xaml.Controls.NavigationView.ShoulderNavigationEnabled":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                returnValue = new XamlMember(this,"ShoulderNavigationEnabled", "Microsoft.UI.Xaml.Controls.NavigationViewShoulderNavigationEnabled");
                returnValue.SetIsDependencyProperty();
                returnValue.Getter = get_115_NavigationView_ShoulderNavigationEnabled;
                returnValue.Setter = set_115_NavigationView_ShoulderNavigationEnabled;
                break;
            case "Microsoft.UI.Xaml.Controls.NavigationView.TemplateSettings":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationView");
                returnValue = new XamlMember(this,"TemplateSettings", "Microsoft.UI.Xaml.Controls.NavigationViewTemplateSettings");
                returnValue.SetIsDependencyProperty();
                returnValue.Getter = get_116_NavigationView_TemplateSettings;
                returnValue.SetIsReadOnly();
                break;
            case "Microsoft.UI.Xaml.Controls.NavigationViewItem.Icon":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationViewItem");
                returnValue = new XamlMember(this,"Icon", "Microsoft.UI.Xaml.Controls.IconElement");
                returnValue.SetIsDependencyProperty();
                returnValue.Getter = get_117_NavigationViewItem_Icon;
                returnValue.Setter = set_117_NavigationViewItem_Icon;
                break;
            case "Microsoft.UI.Xaml.Controls.NavigationViewItem.CompactPaneLength":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationViewItem");
                returnValue = new XamlMember(this,"CompactPaneLength", "Double");
                returnValue.SetIsDependencyProperty();
                returnValue.Getter = get_118_NavigationViewItem_CompactPaneLength;
                returnValue.SetIsReadOnly();
                break;
            case "Microsoft.UI.Xaml.Controls.NavigationViewItem.HasUnrealizedChildren":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationViewItem");
                returnValue = new XamlMember(this,"HasUnrealizedChildren", "Boolean");
                returnValue.SetIsDependencyProperty();
                returnValue.Getter = get_119_NavigationViewItem_HasUnrealizedChildren;
                returnValue.Setter = set_119_NavigationViewItem_HasUnrealizedChildren;
                break;
            case "Microsoft.UI.Xaml.Controls.NavigationViewItem.InfoBadge":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationViewItem");
                returnValue = new XamlMember(this,"InfoBadge", "Microsoft.UI.Xaml.Controls.InfoBadge");
                returnValue.SetIsDependencyProperty();
                returnValue.Getter = get_120_NavigationViewItem_InfoBadge;
                returnValue.Setter = set_120_NavigationViewItem_InfoBadge;
                break;
            case "Microsoft.UI.Xaml.Controls.NavigationViewItem.IsChildSelected":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationViewItem");
                returnValue = new XamlMember(this,"IsChildSelected", "Boolean");
                returnValue.SetIsDependencyProperty();
                returnValue.Getter = get_121_NavigationViewItem_IsChildSelected;
                returnValue.Setter = set_121_NavigationViewItem_IsChildSelected;
                break;
            case "Microsoft.UI.Xaml.Controls.NavigationViewItem.IsExpanded":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationViewItem");
                returnValue = new XamlMember(this,"IsExpanded", "Boolean");
                returnValue.SetIsDependencyProperty();
                returnValue.Getter = get_122_NavigationViewItem_IsExpanded;
                returnValue.Setter = set_122_NavigationViewItem_IsExpanded;
                break;
            case "Microsoft.UI.Xaml.Controls.NavigationViewItem.MenuItems":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationViewItem");
                returnValue = new XamlMember(this,"MenuItems", "System.Collections.Generic.IList`1<Object>");
                returnValue.SetIsDependencyProperty();
                returnValue.Getter = get_123_NavigationViewItem_MenuItems;
                returnValue.SetIsReadOnly();
                break;
            case "Microsoft.UI.Xaml.Controls.NavigationViewItem.MenuItemsSource":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationViewItem");
                returnValue = new XamlMember(this,"MenuItemsSource", "Object");
                returnValue.SetIsDependencyProperty();
                returnValue.Getter = get_124_NavigationViewItem_MenuItemsSource;
                returnValue.Setter = set_124_NavigationViewItem_MenuItemsSource;
                break;
            case "Microsoft.UI.Xaml.Controls.NavigationViewItem.SelectsOnInvoked":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationViewItem");
                returnValue = new XamlMember(this,"SelectsOnInvoked", "Boolean");
                returnValue.SetIsDependencyProperty();
                returnValue.Getter = get_125_NavigationViewItem_SelectsOnInvoked;
                returnValue.Setter = set_125_NavigationViewItem_SelectsOnInvoked;
                break;
            case "Microsoft.UI.Xaml.Controls.NavigationViewItemBase.IsSelected":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.NavigationViewItemBase");
                returnValue = new XamlMember(this,"IsSelected", "Boolean");
                returnValue.SetIsDependencyProperty();
                returnValue.Getter = get_126_NavigationViewItemBase_IsSelected;
                returnValue.Setter = set_126_NavigationViewItemBase_IsSelected;
                break;
            case "CommunityToolkit.WinUI.Controls.SettingsCard.Description":
                _ = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.Controls.SettingsCard");
                returnValue = new XamlMember(this,"Description", "Object");
                returnValue.SetIsDependencyProperty();
                returnValue.Getter = get_127_SettingsCard_Description;
                returnValue.Setter = set_127_SettingsCard_Description;
                break;
            case "CommunityToolkit.WinUI.Controls.SettingsCard.Header":
                _ = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.Controls.SettingsCard");
                returnValue = new XamlMember(this,"Header", "Object");
                returnValue.SetIsDependencyProperty();
                returnValue.Getter = get_128_SettingsCard_Header;
                returnValue.Setter = set_128_SettingsCard_Header;
                break;
            case "CommunityToolkit.WinUI.Controls.SettingsCard.HeaderIcon":
                _ = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.Controls.SettingsCard");
                returnValue = new XamlMember(this,"HeaderIcon", "Microsoft.UI.Xaml.Controls.IconElement");
                returnValue.SetIsDependencyProperty();
                returnValue.Getter = get_129_SettingsCard_HeaderIcon;
                returnValue.Setter = set_129_SettingsCard_HeaderIcon;
                break;
            case "CommunityToolkit.WinUI.Controls.SettingsCard.ActionIcon":
                _ = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.Controls.SettingsCard");
                returnValue = new XamlMember(this,"ActionIcon", "Microsoft.UI.Xaml.Controls.IconElement");
                returnValue.SetIsDependencyProperty();
                returnValue.Getter = get_130_SettingsCard_ActionIcon;
                returnValue.Setter = set_130_SettingsCard_ActionIcon;
                break;
            case "CommunityToolkit.WinUI.Controls.SettingsCard.ActionIconToolTip":
                _ = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.Controls.SettingsCard");
                returnValue = new XamlMember(this,"ActionIconToolTip", "String");
                returnValue.SetIsDependencyProperty();
                returnValue.Getter = get_131_SettingsCard_ActionIconToolTip;
                returnValue.Setter = set_131_SettingsCard_ActionIconToolTip;
                break;
            case "CommunityToolkit.WinUI.Controls.SettingsCard.IsClickEnabled":
                _ = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.Controls.SettingsCard");
                returnValue = new XamlMember(this,"IsClickEnabled", "Boolean");
                returnValue.SetIsDependencyProperty();
                returnValue.Getter = get_132_SettingsCard_IsClickEnabled;
                returnValue.Setter = set_132_SettingsCard_IsClickEnabled;
                break;
            case "CommunityToolkit.WinUI.Controls.SettingsCard.ContentAlignment":
                _ = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.Controls.SettingsCard");
                returnValue = new XamlMember(this,"ContentAlignment", "CommunityToolkit.WinUI.Controls.ContentAlignment");
                returnValue.SetIsDependencyProperty();
                returnValue.Getter = get_133_SettingsCard_ContentAlignment;
                returnValue.Setter = set_133_SettingsCard_ContentAlignment;
                break;
            case "CommunityToolkit.WinUI.Controls.SettingsCard.IsActionIconVisible":
                _ = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.Controls.SettingsCard");
                returnValue = new XamlMember(this,"IsActionIconVisible", "Boolean");
                returnValue.SetIsDependencyProperty();
                returnValue.Getter = get_134_SettingsCard_IsActionIconVisible;
                returnValue.Setter = set_134_SettingsCard_IsActionIconVisible;
                break;
            case "Microsoft.UI.Xaml.Controls.ProgressRing.IsActive":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ProgressRing");
                returnValue = new XamlMember(this,"IsActive", "Boolean");
                returnValue.SetIsDependencyProperty();
                returnValue.Getter = get_135_ProgressRing_IsActive;
                returnValue.Setter = set_135_ProgressRing_IsActive;
                break;
            case "Microsoft.UI.Xaml.Controls.ProgressRing.IsIndeterminate":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ProgressRing");
                returnValue = new XamlMember(this,"IsIndeterminate", "Boolean");
                returnValue.SetIsDependencyProperty();
                returnValue.Getter = get_136_ProgressRing_IsIndeterminate;
                returnValue.Setter = set_136_ProgressRing_IsIndeterminate;
                break;
            case "Microsoft.UI.Xaml.Controls.ProgressRing.Maximum":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ProgressRing");
                returnValue = new XamlMember(this,"Maximum", "Double");
                returnValue.SetIsDependencyProperty();
                returnValue.Getter = get_137_ProgressRing_Maximum;
                returnValue.Setter = set_137_ProgressRing_Maximum;
                break;
            case "Microsoft.UI.Xaml.Controls.ProgressRing.Minimum":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ProgressRing");
                returnValue = new XamlMember(this,"Minimum", "Double");
                returnValue.SetIsDependencyProperty();
                returnValue.Getter = get_138_ProgressRing_Minimum;
                returnValue.Setter = set_138_ProgressRing_Minimum;
                break;
            case "Microsoft.UI.Xaml.Controls.ProgressRing.TemplateSettings":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ProgressRing");
                returnValue = new XamlMember(this,"TemplateSettings", "Microsoft.UI.Xaml.Controls.ProgressRingTemplateSettings");

                returnValue.Getter = get_139_ProgressRing_TemplateSettings;
                returnValue.SetIsReadOnly();
                break;
            case "Microsoft.UI.Xaml.Controls.ProgressRing.Value":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ProgressRing");
                returnValue = new XamlMember(this,"Value", "Double");
                returnValue.SetIsDependencyProperty();
                returnValue.Getter = get_140_ProgressRing_Value;
                returnValue.Setter = set_140_ProgressRing_Value;
                break;
            case "Mitalia.SettingsWindow.AutoSaveCardDescription":
                _ = (XamlUserType)GetXamlTypeByName("Mitalia.SettingsWindow");
                returnValue = new XamlMember(this,"AutoSaveCardDescription", "String");
                returnValue.Getter = get_141_SettingsWindow_AutoSaveCardDescription;
                returnValue.Setter = set_141_SettingsWindow_AutoSaveCardDescription;
                break;
            case "Mitalia.SettingsWindow.VideoSaveDescription":
                _ = (XamlUserType)GetXamlTypeByName("Mitalia.SettingsWindow");
                returnValue = new XamlMember(this,"VideoSaveDescription", "String");
                returnValue.Getter = get_142_SettingsWindow_VideoSaveDescription;
                returnValue.Setter = set_142_SettingsWindow_VideoSaveDescription;
                break;
            case "Mitalia.SettingsWindow.VideoQualityDescription":
                _ = (XamlUserType)GetXamlTypeByName("Mitalia.SettingsWindow");
                returnValue = new XamlMember(this,"VideoQualityDescription", "String");
                returnValue.Getter = get_143_SettingsWindow_VideoQualityDescription;
                returnValue.Setter = set_143_SettingsWindow_VideoQualityDescription;
                break;
            case "Mitalia.SettingsWindow.VideoSaveSetupVisibility":
                _ = (XamlUserType)GetXamlTypeByName("Mitalia.SettingsWindow");
                returnValue = new XamlMember(this,"VideoSaveSetupVisibility", "Microsoft.UI.Xaml.Visibility");
                returnValue.Getter = get_144_SettingsWindow_VideoSaveSetupVisibility;
                returnValue.Setter = set_144_SettingsWindow_VideoSaveSetupVisibility;
                break;
            case "Mitalia.SettingsWindow.VideoSaveControlsVisibility":
                _ = (XamlUserType)GetXamlTypeByName("Mitalia.SettingsWindow");
                returnValue = new XamlMember(this,"VideoSaveControlsVisibility", "Microsoft.UI.Xaml.Visibility");
                returnValue.Getter = get_145_SettingsWindow_VideoSaveControlsVisibility;
                returnValue.Setter = set_145_SettingsWindow_VideoSaveControlsVisibility;
                break;
            case "H.NotifyIcon.TaskbarIcon.ToolTipText":
                _ = (XamlUserType)GetXamlTypeByName("H.NotifyIcon.TaskbarIcon");
                returnValue = new XamlMember(this,"ToolTipText", "String");
                returnValue.SetIsDependencyProperty();
                returnValue.Getter = get_146_TaskbarIcon_ToolTipText;
                returnValue.Setter = set_146_TaskbarIcon_ToolTipText;
                break;
            case "H.NotifyIcon.TaskbarIcon.ContextMenuMode":
                _ = (XamlUserType)GetXamlTypeByName("H.NotifyIcon.TaskbarIcon");
                returnValue = new XamlMember(this,"ContextMenuMode", "H.NotifyIcon.ContextMenuMode");
                returnValue.SetIsDependencyProperty();
                returnValue.Getter = get_147_TaskbarIcon_ContextMenuMode;
                returnValue.Setter = set_147_TaskbarIcon_ContextMenuMode;
                break;
            case "H.NotifyIcon.TaskbarIcon.NoLeftClickDelay":
                _ = (XamlUserType)GetXamlTypeByName("H.NotifyIcon.TaskbarIcon");
                returnValue = new XamlMember(this,"NoLeftClickDelay", "Boolean");
                returnValue.SetIsDependencyProperty();
                returnValue.Getter = get_148_TaskbarIcon_NoLeftClickDelay;
                returnValue.Setter = set_148_TaskbarIcon_NoLeftClickDelay;
                break;
            case "H.NotifyIcon.TaskbarIcon.IconSource":
                _ = (XamlUserType)GetXamlTypeByName("H.NotifyIcon.TaskbarIcon");
                returnValue = new XamlMember(this,"IconSource", "Microsoft.UI.Xaml.Media.ImageSource");
                returnValue.SetIsDependencyProperty();
                returnValue.Getter = get_149_TaskbarIcon_IconSource;
                returnValue.Setter = set_149_TaskbarIcon_IconSource;
                break;
            case "H.NotifyIcon.TaskbarIcon.LeftClickCommand":
                _ = (XamlUserType)GetXamlTypeByName("H.NotifyIcon.TaskbarIcon");
                returnValue = new XamlMember(this,"LeftClickCommand", "System.Windows.Input.ICommand");
                returnValue.SetIsDependencyProperty();
                returnValue.Getter = get_150_TaskbarIcon_LeftClickCommand;
                returnValue.Setter = set_150_TaskbarIcon_LeftClickCommand;
                break;
            case "H.NotifyIcon.TaskbarIcon.IsCreated":
                _ = (XamlUserType)GetXamlTypeByName("H.NotifyIcon.TaskbarIcon");
                returnValue = new XamlMember(this,"IsCreated", "Boolean");

                returnValue.Getter = get_151_TaskbarIcon_IsCreated;
                returnValue.SetIsReadOnly();
                break;
            case "H.NotifyIcon.TaskbarIcon.IsDisposed":
                _ = (XamlUserType)GetXamlTypeByName("H.NotifyIcon.TaskbarIcon");
                returnValue = new XamlMember(this,"IsDisposed", "Boolean");

                returnValue.Getter = get_152_TaskbarIcon_IsDisposed;
                returnValue.SetIsReadOnly();
                break;
            case "H.NotifyIcon.TaskbarIcon.SupportsCustomToolTips":
                _ = (XamlUserType)GetXamlTypeByName("H.NotifyIcon.TaskbarIcon");
                returnValue = new XamlMember(this,"SupportsCustomToolTips", "Boolean");

                returnValue.Getter = get_153_TaskbarIcon_SupportsCustomToolTips;
                returnValue.SetIsReadOnly();
                break;
            case "H.NotifyIcon.TaskbarIcon.DoubleClickCommand":
                _ = (XamlUserType)GetXamlTypeByName("H.NotifyIcon.TaskbarIcon");
                returnValue = new XamlMember(this,"DoubleClickCommand", "System.Windows.Input.ICommand");
                returnValue.SetIsDependencyProperty();
                returnValue.Getter = get_154_TaskbarIcon_DoubleClickCommand;
                returnValue.Setter = set_154_TaskbarIcon_DoubleClickCommand;
                break;
            case "H.NotifyIcon.TaskbarIcon.DoubleClickCommandParameter":
                _ = (XamlUserType)GetXamlTypeByName("H.NotifyIcon.TaskbarIcon");
                returnValue = new XamlMember(this,"DoubleClickCommandParameter", "Object");
                returnValue.SetIsDependencyProperty();
                returnValue.Getter = get_155_TaskbarIcon_DoubleClickCommandParameter;
                returnValue.Setter = set_155_TaskbarIcon_DoubleClickCommandParameter;
                break;
            case "H.NotifyIcon.TaskbarIcon.LeftClickCommandParameter":
                _ = (XamlUserType)GetXamlTypeByName("H.NotifyIcon.TaskbarIcon");
                returnValue = new XamlMember(this,"LeftClickCommandParameter", "Object");
                returnValue.SetIsDependencyProperty();
                returnValue.Getter = get_156_TaskbarIcon_LeftClickCommandParameter;
                returnValue.Setter = set_156_TaskbarIcon_LeftClickCommandParameter;
                break;
            case "H.NotifyIcon.TaskbarIcon.RightClickCommand":
                _ = (XamlUserType)GetXamlTypeByName("H.NotifyIcon.TaskbarIcon");
                returnValue = new XamlMember(this,"RightClickCommand", "System.Windows.Input.ICommand");
                returnValue.SetIsDependencyProperty();
                returnValue.Getter = get_157_TaskbarIcon_RightClickCommand;
                returnValue.Setter = set_157_TaskbarIcon_RightClickCommand;
                break;
            case "H.NotifyIcon.TaskbarIcon.RightClickCommandParameter":
                _ = (XamlUserType)GetXamlTypeByName("H.NotifyIcon.TaskbarIcon");
                returnValue = new XamlMember(this,"RightClickCommandParameter", "Object");
                returnValue.SetIsDependencyProperty();
                returnValue.Getter = get_158_TaskbarIcon_RightClickCommandParameter;
                returnValue.Setter = set_158_TaskbarIcon_RightClickCommandParameter;
                break;
            case "H.NotifyIcon.TaskbarIcon.MiddleClickCommand":
                _ = (XamlUserType)GetXamlTypeByName("H.NotifyIcon.TaskbarIcon");
                returnValue = new XamlMember(this,"MiddleClickCommand", "System.Windows.Input.ICommand");
                returnValue.SetIsDependencyProperty();
                returnValue.Getter = get_159_TaskbarIcon_MiddleClickCommand;
                returnValue.Setter = set_159_TaskbarIcon_MiddleClickCommand;
                break;
            case "H.NotifyIcon.TaskbarIcon.MiddleClickCommandParameter":
                _ = (XamlUserType)GetXamlTypeByName("H.NotifyIcon.TaskbarIcon");
                returnValue = new XamlMember(this,"MiddleClickCommandParameter", "Object");
                returnValue.SetIsDependencyProperty();
                returnValue.Getter = get_160_TaskbarIcon_MiddleClickCommandParameter;
                returnValue.Setter = set_160_TaskbarIcon_MiddleClickCommandParameter;
                break;
            case "H.NotifyIcon.TaskbarIcon.MenuActivation":
                _ = (XamlUserType)GetXamlTypeByName("H.NotifyIcon.TaskbarIcon");
                returnValue = new XamlMember(this,"MenuActivation", "H.NotifyIcon.Core.PopupActivationMode");
                returnValue.SetIsDependencyProperty();
                returnValue.Getter = get_161_TaskbarIcon_MenuActivation;
                returnValue.Setter = set_161_TaskbarIcon_MenuActivation;
                break;
            case "H.NotifyIcon.TaskbarIcon.PopupActivation":
                _ = (XamlUserType)GetXamlTypeByName("H.NotifyIcon.TaskbarIcon");
                returnValue = new XamlMember(this,"PopupActivation", "H.NotifyIcon.Core.PopupActivationMode");
                returnValue.SetIsDependencyProperty();
                returnValue.Getter = get_162_TaskbarIcon_PopupActivation;
                returnValue.Setter = set_162_TaskbarIcon_PopupActivation;
                break;
            case "H.NotifyIcon.TaskbarIcon.TrayPopup":
                _ = (XamlUserType)GetXamlTypeByName("H.NotifyIcon.TaskbarIcon");
                returnValue = new XamlMember(this,"TrayPopup", "Microsoft.UI.Xaml.UIElement");
                returnValue.SetIsDependencyProperty();
                returnValue.Getter = get_163_TaskbarIcon_TrayPopup;
                returnValue.Setter = set_163_TaskbarIcon_TrayPopup;
                break;
            case "H.NotifyIcon.TaskbarIcon.TrayPopupResolved":
                _ = (XamlUserType)GetXamlTypeByName("H.NotifyIcon.TaskbarIcon");
                returnValue = new XamlMember(this,"TrayPopupResolved", "Microsoft.UI.Xaml.Controls.Primitives.Popup");
                returnValue.SetIsDependencyProperty();
                returnValue.Getter = get_164_TaskbarIcon_TrayPopupResolved;
                returnValue.SetIsReadOnly();
                break;
            case "H.NotifyIcon.TaskbarIcon.PopupPlacement":
                _ = (XamlUserType)GetXamlTypeByName("H.NotifyIcon.TaskbarIcon");
                returnValue = new XamlMember(this,"PopupPlacement", "Microsoft.UI.Xaml.Controls.Primitives.PlacementMode");
                returnValue.SetIsDependencyProperty();
                returnValue.Getter = get_165_TaskbarIcon_PopupPlacement;
                returnValue.Setter = set_165_TaskbarIcon_PopupPlacement;
                break;
            case "H.NotifyIcon.TaskbarIcon.PopupOffset":
                _ = (XamlUserType)GetXamlTypeByName("H.NotifyIcon.TaskbarIcon");
                returnValue = new XamlMember(this,"PopupOffset", "Microsoft.UI.Xaml.Thickness");
                returnValue.SetIsDependencyProperty();
                returnValue.Getter = get_166_TaskbarIcon_PopupOffset;
                returnValue.Setter = set_166_TaskbarIcon_PopupOffset;
                break;
            case "H.NotifyIcon.TaskbarIcon.Id":
                _ = (XamlUserType)GetXamlTypeByName("H.NotifyIcon.TaskbarIcon");
                returnValue = new XamlMember(this,"Id", "Guid");
                returnValue.SetIsDependencyProperty();
                returnValue.Getter = get_167_TaskbarIcon_Id;
                returnValue.Setter = set_167_TaskbarIcon_Id;
                break;
            case "H.NotifyIcon.TaskbarIcon.CustomName":
                _ = (XamlUserType)GetXamlTypeByName("H.NotifyIcon.TaskbarIcon");
                returnValue = new XamlMember(this,"CustomName", "String");
                returnValue.SetIsDependencyProperty();
                returnValue.Getter = get_168_TaskbarIcon_CustomName;
                returnValue.Setter = set_168_TaskbarIcon_CustomName;
                break;
            case "H.NotifyIcon.TaskbarIcon.Icon":
                _ = (XamlUserType)GetXamlTypeByName("H.NotifyIcon.TaskbarIcon");
                returnValue = new XamlMember(this,"Icon", "System.Drawing.Icon");
                returnValue.SetIsDependencyProperty();
                returnValue.Getter = get_169_TaskbarIcon_Icon;
                returnValue.Setter = set_169_TaskbarIcon_Icon;
                break;
            case "H.NotifyIcon.TaskbarIcon.TrayToolTip":
                _ = (XamlUserType)GetXamlTypeByName("H.NotifyIcon.TaskbarIcon");
                returnValue = new XamlMember(this,"TrayToolTip", "Microsoft.UI.Xaml.UIElement");
                returnValue.SetIsDependencyProperty();
                returnValue.Getter = get_170_TaskbarIcon_TrayToolTip;
                returnValue.Setter = set_170_TaskbarIcon_TrayToolTip;
                break;
            case "H.NotifyIcon.TaskbarIcon.TrayToolTipResolved":
                _ = (XamlUserType)GetXamlTypeByName("H.NotifyIcon.TaskbarIcon");
                returnValue = new XamlMember(this,"TrayToolTipResolved", "Microsoft.UI.Xaml.Controls.ToolTip");
                returnValue.SetIsDependencyProperty();
                returnValue.Getter = get_171_TaskbarIcon_TrayToolTipResolved;
                returnValue.SetIsReadOnly();
                break;
            case "H.NotifyIcon.TaskbarIcon.ParentTaskbarIcon":
                _ = (XamlUserType)GetXamlTypeByName("H.NotifyIcon.TaskbarIcon");
                returnValue = new XamlMember(this,"ParentTaskbarIcon", "H.NotifyIcon.TaskbarIcon");
                returnValue.SetTargetTypeName("Microsoft.UI.Xaml.DependencyObject");
                returnValue.SetIsDependencyProperty();
                returnValue.SetIsAttachable();
                returnValue.Getter = get_172_TaskbarIcon_ParentTaskbarIcon;
                returnValue.Setter = set_172_TaskbarIcon_ParentTaskbarIcon;
                break;
            case "CommunityToolkit.WinUI.FontIconExtension.Glyph":
                _ = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.FontIconExtension");
                returnValue = new XamlMember(this,"Glyph", "String");
                returnValue.Getter = get_173_FontIconExtension_Glyph;
                returnValue.Setter = set_173_FontIconExtension_Glyph;
                break;
            case "CommunityToolkit.WinUI.FontIconExtension.FontFamily":
                _ = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.FontIconExtension");
                returnValue = new XamlMember(this,"FontFamily", "Microsoft.UI.Xaml.Media.FontFamily");
                returnValue.Getter = get_174_FontIconExtension_FontFamily;
                returnValue.Setter = set_174_FontIconExtension_FontFamily;
                break;
            case "CommunityToolkit.WinUI.TextIconExtension.FontSize":
                _ = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.TextIconExtension");
                returnValue = new XamlMember(this,"FontSize", "Double");
                returnValue.Getter = get_175_TextIconExtension_FontSize;
                returnValue.Setter = set_175_TextIconExtension_FontSize;
                break;
            case "CommunityToolkit.WinUI.TextIconExtension.FontWeight":
                _ = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.TextIconExtension");
                returnValue = new XamlMember(this,"FontWeight", "Windows.UI.Text.FontWeight");
                returnValue.Getter = get_176_TextIconExtension_FontWeight;
                returnValue.Setter = set_176_TextIconExtension_FontWeight;
                break;
            case "CommunityToolkit.WinUI.TextIconExtension.FontStyle":
                _ = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.TextIconExtension");
                returnValue = new XamlMember(this,"FontStyle", "Windows.UI.Text.FontStyle");
                returnValue.Getter = get_177_TextIconExtension_FontStyle;
                returnValue.Setter = set_177_TextIconExtension_FontStyle;
                break;
            case "CommunityToolkit.WinUI.TextIconExtension.Foreground":
                _ = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.TextIconExtension");
                returnValue = new XamlMember(this,"Foreground", "Microsoft.UI.Xaml.Media.Brush");
                returnValue.Getter = get_178_TextIconExtension_Foreground;
                returnValue.Setter = set_178_TextIconExtension_Foreground;
                break;
            case "CommunityToolkit.WinUI.TextIconExtension.IsTextScaleFactorEnabled":
                _ = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.TextIconExtension");
                returnValue = new XamlMember(this,"IsTextScaleFactorEnabled", "Boolean");
                returnValue.Getter = get_179_TextIconExtension_IsTextScaleFactorEnabled;
                returnValue.Setter = set_179_TextIconExtension_IsTextScaleFactorEnabled;
                break;
            case "CommunityToolkit.WinUI.TextIconExtension.MirroredWhenRightToLeft":
                _ = (XamlUserType)GetXamlTypeByName("CommunityToolkit.WinUI.TextIconExtension");
                returnValue = new XamlMember(this,"MirroredWhenRightToLeft", "Boolean");
                returnValue.Getter = get_180_TextIconExtension_MirroredWhenRightToLeft;
                returnValue.Setter = set_180_TextIconExtension_MirroredWhenRightToLeft;
                break;
            case "Microsoft.UI.Xaml.Controls.ProgressBar.IsIndeterminate":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ProgressBar");
                returnValue = new XamlMember(this,"IsIndeterminate", "Boolean");
                returnValue.SetIsDependencyProperty();
                returnValue.Getter = get_181_ProgressBar_IsIndeterminate;
                returnValue.Setter = set_181_ProgressBar_IsIndeterminate;
                break;
            case "Microsoft.UI.Xaml.Controls.ProgressBar.ShowPaused":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ProgressBar");
                returnValue = new XamlMember(this,"ShowPaused", "Boolean");
                returnValue.SetIsDependencyProperty();
                returnValue.Getter = get_182_ProgressBar_ShowPaused;
                returnValue.Setter = set_182_ProgressBar_ShowPaused;
                break;
            case "Microsoft.UI.Xaml.Controls.ProgressBar.ShowError":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ProgressBar");
                returnValue = new XamlMember(this,"ShowError", "Boolean");
                returnValue.SetIsDependencyProperty();
                returnValue.Getter = get_183_ProgressBar_ShowError;
                returnValue.Setter = set_183_ProgressBar_ShowError;
                break;
            case "Microsoft.UI.Xaml.Controls.ProgressBar.TemplateSettings":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.ProgressBar");
                returnValue = new XamlMember(this,"TemplateSettings", "Microsoft.UI.Xaml.Controls.ProgressBarTemplateSettings");

                returnValue.Getter = get_184_ProgressBar_TemplateSettings;
                returnValue.SetIsReadOnly();
                break;
            case "Mitalia.WindowViews.UploadWindow.Model":
                _ = (XamlUserType)GetXamlTypeByName("Mitalia.WindowViews.UploadWindow");
                returnValue = new XamlMember(this,"Model", "Mitalia.WindowViews.UploadWindowClasses.UploadModel");
                returnValue.Getter = get_185_UploadWindow_Model;
                returnValue.Setter = set_185_UploadWindow_Model;
                break;
            case "Microsoft.UI.Xaml.Controls.TreeViewNode.Children":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.TreeViewNode");
                returnValue = new XamlMember(this,"Children", "System.Collections.Generic.IList`1<Microsoft.UI.Xaml.Controls.TreeViewNode>");

                returnValue.Getter = get_186_TreeViewNode_Children;
                returnValue.SetIsReadOnly();
                break;
            case "Microsoft.UI.Xaml.Controls.TreeViewNode.Content":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.TreeViewNode");
                returnValue = new XamlMember(this,"Content", "Object");
                returnValue.SetIsDependencyProperty();
                returnValue.Getter = get_187_TreeViewNode_Content;
                returnValue.Setter = set_187_TreeViewNode_Content;
                break;
            case "Microsoft.UI.Xaml.Controls.TreeViewNode.Depth":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.TreeViewNode");
                returnValue = new XamlMember(this,"Depth", "Int32");
                returnValue.SetIsDependencyProperty();
                returnValue.Getter = get_188_TreeViewNode_Depth;
                returnValue.SetIsReadOnly();
                break;
            case "Microsoft.UI.Xaml.Controls.TreeViewNode.HasChildren":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.TreeViewNode");
                returnValue = new XamlMember(this,"HasChildren", "Boolean");
                returnValue.SetIsDependencyProperty();
                returnValue.Getter = get_189_TreeViewNode_HasChildren;
                returnValue.SetIsReadOnly();
                break;
            case "Microsoft.UI.Xaml.Controls.TreeViewNode.HasUnrealizedChildren":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.TreeViewNode");
                returnValue = new XamlMember(this,"HasUnrealizedChildren", "Boolean");

                returnValue.Getter = get_190_TreeViewNode_HasUnrealizedChildren;
                returnValue.Setter = set_190_TreeViewNode_HasUnrealizedChildren;
                break;
            case "Microsoft.UI.Xaml.Controls.TreeViewNode.IsExpanded":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.TreeViewNode");
                returnValue = new XamlMember(this,"IsExpanded", "Boolean");
                returnValue.SetIsDependencyProperty();
                returnValue.Getter = get_191_TreeViewNode_IsExpanded;
                returnValue.Setter = set_191_TreeViewNode_IsExpanded;
                break;
            case "Microsoft.UI.Xaml.Controls.TreeViewNode.Parent":
                _ = (XamlUserType)GetXamlTypeByName("Microsoft.UI.Xaml.Controls.TreeViewNode");
                returnValue = new XamlMember(this,"Parent", "Microsoft.UI.Xaml.Controls.TreeViewNode");

                returnValue.Getter = get_192_TreeViewNode_Parent;
                returnValue.SetIsReadOnly();
                break;
            }
            return returnValue;
        }
    }
}
