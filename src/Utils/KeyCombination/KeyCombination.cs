/*
 * Converts between a hotkey's text form, the keys held at a given moment, and the numbers that
 * RegisterHotKey takes. A KeyCombination is four modifier flags plus one VirtualKey. It is built
 * from a stored string, from a XAML key event or from a raw key code. In the last two cases the
 * modifier flags come from the current thread's live keyboard state, not from the event. ToString
 * and FromString swap "Snapshot" and "PrtSc" in opposite directions, so the display text parses
 * back to the same key.
 */
using Microsoft.UI.Input;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Input;
using System;
using System.Linq;
using Windows.System;
using Windows.UI.Core;

namespace Mitalia.Utils.KeyCombination;

internal class KeyCombination
{
    protected bool ctrl;
    protected bool shift;
    protected bool alt;
    protected bool win;
    protected VirtualKey key;

    private KeyCombination(bool ctrl, bool shift, bool alt, bool win, VirtualKey key)
    {
        this.ctrl = ctrl;
        this.shift = shift;
        this.alt = alt;
        this.win = win;
        this.key = key;
    }

    /// <summary>
    /// Example: "Ctrl+Shift+PrtSc" becomes "Ctrl+Shift+Snapshot", ctrl and shift are true, and the
    /// last part parses to VirtualKey.Snapshot. A null string, an empty string or any last part
    /// that fails to parse yields the Print key with no modifiers.
    /// </summary>
    public static KeyCombination FromString(string keyCombination)
    {
        try
        {
            if (keyCombination == null)
                return new KeyCombination(false, false, false, false, VirtualKey.Print);

            keyCombination = keyCombination.Replace("PrtSc", "Snapshot");
            string[] parts = keyCombination.Split('+');
            bool ctrl = parts.Contains("Ctrl");
            bool shift = parts.Contains("Shift");
            bool alt = parts.Contains("Alt");
            bool win = parts.Contains("Win");
            string keyStr = parts.Last();

            // Only the last part is parsed as the key. Enum.Parse is case-sensitive in this
            // overload, so "a" throws instead of matching A, and the catch handles it.
            return new KeyCombination(ctrl, shift, alt, win, (VirtualKey)Enum.Parse(typeof(VirtualKey), keyStr));
        }
        catch (Exception)
        {
            return new KeyCombination(false, false, false, false, VirtualKey.Print);
        }
    }

    public static KeyCombination FromKeyRoutedEventArgs(KeyRoutedEventArgs e)
    {
        bool ctrl = KeyCombinationHelper.isVirtualKeyPressed(VirtualKey.Control);
        bool shift = KeyCombinationHelper.isVirtualKeyPressed(VirtualKey.Shift);
        bool alt = KeyCombinationHelper.isVirtualKeyPressed(VirtualKey.Menu);
        bool win = KeyCombinationHelper.isVirtualKeyPressed(VirtualKey.LeftWindows) || KeyCombinationHelper.isVirtualKeyPressed(VirtualKey.RightWindows);
        VirtualKey key = e.Key;

        return new KeyCombination(ctrl, shift, alt, win, key);
    }

    public static KeyCombination FromUmsg(uint message)
    {
        bool ctrl = KeyCombinationHelper.isVirtualKeyPressed(VirtualKey.Control);
        bool shift = KeyCombinationHelper.isVirtualKeyPressed(VirtualKey.Shift);
        bool alt = KeyCombinationHelper.isVirtualKeyPressed(VirtualKey.Menu);
        bool win = KeyCombinationHelper.isVirtualKeyPressed(VirtualKey.LeftWindows) || KeyCombinationHelper.isVirtualKeyPressed(VirtualKey.RightWindows);
        // The message value is used as the key code as it is.
        VirtualKey key = (VirtualKey)message;

        return new KeyCombination(ctrl, shift, alt, win, key);
    }

    public uint ToUint()
    {
        return (uint)this.key;
    }

    /// <summary>
    /// The bits follow RegisterHotKey's modifier flags: Alt is 1, Ctrl is 2, Shift is 4 and Win is
    /// 8. For example, Ctrl+Shift gives 0x0006.
    /// </summary>
    public uint ModifierKeysToUint()
    {
        uint result = 0x0;

        if (ctrl)
            result |= 0x0002;
        if (shift)
            result |= 0x0004;
        if (alt)
            result |= 0x0001;
        if (win)
            result |= 0x0008;

        return result;
    }

    /// <summary>
    /// While only a modifier is held, for example Ctrl with key Control, the result is an empty
    /// string rather than "Ctrl+Control". So an empty result means no non-modifier key has been
    /// pressed yet.
    /// </summary>
    public override string ToString()
    {
        string result = "";

        if (ctrl)
        {
            result += "Ctrl+";

            if (key == VirtualKey.Control)
                return "";
        }

        if (shift)
        {
            result += "Shift+";

            if (key == VirtualKey.Shift)
                return "";
        }

        if (alt)
        {
            result += "Alt+";

            if (key == VirtualKey.Menu)
                return "";
        }

        if (win)
        {
            result += "Win+";

            if (key == VirtualKey.LeftWindows || key == VirtualKey.RightWindows)
                return "";
        }

        result += this.key.ToString();
        result = result.Replace("Snapshot", "PrtSc");

        return result;
    }
}

internal class KeyCombinationHelper
{
    /// <summary>
    /// Only the Down flag counts; a toggled Locked state on its own reads as not pressed.
    /// </summary>
    public static bool isVirtualKeyPressed(VirtualKey key)
    {
        CoreVirtualKeyStates state = InputKeyboardSource.GetKeyStateForCurrentThread(key);
        return state.HasFlag(CoreVirtualKeyStates.Down);
    }
}
