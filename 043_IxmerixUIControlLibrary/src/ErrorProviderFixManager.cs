/*
 * Keeps the error provider's tool tips from staying on screen. A UI timer polls the provider's
 * private error windows through reflection every 300 ms and attaches one
 * ErrorProviderNativeWindowHook per tool tip handle, keeping it in m_hooks. When a hook's
 * mBlnTrigerRefresh flag is set, that hook is dropped from the map and every error text in the
 * container is set again. The manager must be disposed to stop the timer and release the handles
 * of the hooks it still holds. If the private fields are not found, the timer keeps running but
 * does nothing.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

namespace Ixmerix.UIControlLibrary
{
    /// <summary>
    /// Works around the error provider's tool tip that never hides again: a timer looks at the
    /// tool tip windows of the provider, hooks each with an ErrorProviderNativeWindowHook, and
    /// when a hook saw the tool tip stay active it refreshes the errors (which recreates the tool
    /// tip with its normal lifetime).
    /// </summary>
    public class ErrorProviderFixManager : IDisposable
    {
        private readonly ErrorProvider m_errorProvider;
        private readonly Timer m_timer;
        /// <summary>
        /// Keyed by tool tip window handle, so each tool tip is hooked once however many ticks see
        /// it.
        /// </summary>
        private readonly Dictionary<IntPtr, ErrorProviderNativeWindowHook> m_hooks =
            new Dictionary<IntPtr, ErrorProviderNativeWindowHook>();

        public ErrorProviderFixManager(ErrorProvider errorProvider)
        {
            m_errorProvider = errorProvider;
            m_timer = new Timer();
            m_timer.Interval = 300;
            m_timer.Tick += Timer_Tick;
            m_timer.Start();
        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            foreach (NativeWindow window in GetErrorWindows())
            {
                IntPtr handle = GetToolTipHandle(window);
                if (handle == IntPtr.Zero)
                {
                    continue;
                }
                ErrorProviderNativeWindowHook hook;
                // A handle seen for the first time gets a new hook, and so does a handle whose
                // hook was removed after a refresh if it still exists on a later tick.
                if (!m_hooks.TryGetValue(handle, out hook))
                {
                    hook = new ErrorProviderNativeWindowHook();
                    hook.AssignHandle(handle);
                    m_hooks.Add(handle, hook);
                }
                if (hook.mBlnTrigerRefresh)
                {
                    hook.mBlnTrigerRefresh = false;
                    // The entry is dropped before the refresh, so the next tick creates a new hook
                    // for whatever handle the tool tip then has.
                    m_hooks.Remove(handle);
                    RefreshErrors();
                }
            }
        }

        /// <summary>
        /// Sets every error text again; the provider builds its error windows anew.
        /// </summary>
        private void RefreshErrors()
        {
            ContainerControl container = m_errorProvider.ContainerControl;
            if (container == null)
            {
                return;
            }
            foreach (Control control in AllControls(container))
            {
                string text = m_errorProvider.GetError(control);
                if (!string.IsNullOrEmpty(text))
                {
                    // Clearing first makes the second call a change from empty to the old text
                    // rather than a repeat of the same value.
                    m_errorProvider.SetError(control, string.Empty);
                    m_errorProvider.SetError(control, text);
                }
            }
        }

        /// <summary>
        /// Walks the whole control tree depth first, each control before its children, so errors on
        /// nested controls are refreshed too.
        /// </summary>
        private static IEnumerable<Control> AllControls(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control grandChild in AllControls(child))
                {
                    yield return grandChild;
                }
            }
        }

        private IEnumerable<NativeWindow> GetErrorWindows()
        {
            FieldInfo field = typeof(ErrorProvider).GetField("windows", BindingFlags.Instance | BindingFlags.NonPublic);
            System.Collections.IDictionary windows = (field == null) ? null : field.GetValue(m_errorProvider) as System.Collections.IDictionary;
            if (windows == null)
            {
                yield break;
            }
            foreach (object window in windows.Values)
            {
                NativeWindow nativeWindow = window as NativeWindow;
                if (nativeWindow != null)
                {
                    yield return nativeWindow;
                }
            }
        }

        private static IntPtr GetToolTipHandle(NativeWindow errorWindow)
        {
            // The tool tip sits in a private field of the error window; a missing field, a missing
            // tip or a tip without a window all give IntPtr.Zero, which the tick skips.
            FieldInfo field = errorWindow.GetType().GetField("tipWindow", BindingFlags.Instance | BindingFlags.NonPublic);
            NativeWindow tip = (field == null) ? null : field.GetValue(errorWindow) as NativeWindow;
            return (tip == null) ? IntPtr.Zero : tip.Handle;
        }

        public void Dispose()
        {
            m_timer.Stop();
            m_timer.Dispose();
            foreach (ErrorProviderNativeWindowHook hook in m_hooks.Values)
            {
                hook.ReleaseHandle();
            }
            m_hooks.Clear();
        }
    }
}
