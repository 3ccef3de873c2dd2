namespace WinUIEx; public class WindowEx : Microsoft.UI.Xaml.Window { }
