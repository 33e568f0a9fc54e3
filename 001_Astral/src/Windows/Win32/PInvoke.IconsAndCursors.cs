/*
 * Adds convenience overloads to the partial PInvoke class for user32 message box, cursor, caret,
 * icon, image, hook, menu, window lookup and dialog calls. Each one turns managed arguments into
 * the raw forms the same-named pointer overloads expect, then forwards to them. Strings and spans
 * are pinned with fixed for the length of the native call. Ref, in and out structs are pinned by
 * address, and SafeHandle arguments are held with DangerousAddRef and released in a finally block.
 * Native handles that come back are wrapped in SafeHandle types, each with its own ownership flag.
 * The methods share no state and need no call order.
 */
using System.Runtime.CompilerServices;
using Windows.Win32.Foundation;
using Windows.Win32.Graphics.Gdi;
using Windows.Win32.UI.WindowsAndMessaging;

namespace Windows.Win32;

internal static partial class PInvoke
{
    /// <summary>
    /// OverloadResolutionPriority(1) makes the compiler choose this overload over any equally
    /// applicable same-named overload of lower priority. Both strings stay pinned until the block
    /// ends, so the garbage collector cannot move them while the native side reads them. .NET
    /// strings end with a null char, so each pinned pointer is a valid null-terminated wide string,
    /// and a null string pins as a null pointer.
    /// </summary>
    [OverloadResolutionPriority(1)]
    [global::System.Runtime.Versioning.SupportedOSPlatform("windows5.0")]
    internal static unsafe MESSAGEBOX_RESULT MessageBox(HWND hWnd, string lpText, string lpCaption, MESSAGEBOX_STYLE uType)
    {
        // The caption is pinned before the text, which is the reverse of the argument order; this
        // has no effect, because both stay pinned until the shared block closes.
        fixed (char* lpCaptionLocal = lpCaption)
        fixed (char* lpTextLocal = lpText)
        {
            // The result is read and returned inside the fixed block, so both buffers stay pinned
            // for the whole modal call. The raw overload gets text first and caption second.
            var __result = MessageBox(hWnd, (PCWSTR)lpTextLocal, (PCWSTR)lpCaptionLocal, uType);
            return __result;
        }
    }

    /// <summary>
    /// Works like the MessageBox overload above and passes wLanguageId through unchanged to pick
    /// the language of the built-in button text.
    /// </summary>
    [OverloadResolutionPriority(1)]
    [global::System.Runtime.Versioning.SupportedOSPlatform("windows5.0")]
    internal static unsafe MESSAGEBOX_RESULT MessageBoxEx(HWND hWnd, string lpText, string lpCaption, MESSAGEBOX_STYLE uType, ushort wLanguageId)
    {
        fixed (char* lpCaptionLocal = lpCaption)
        fixed (char* lpTextLocal = lpText)
        {
            var __result = MessageBoxEx(hWnd, (PCWSTR)lpTextLocal, (PCWSTR)lpCaptionLocal, uType, wLanguageId);
            return __result;
        }
    }

    [OverloadResolutionPriority(1)]
    [global::System.Runtime.Versioning.SupportedOSPlatform("windows5.0")]
    internal static Windows.Win32.UI.WindowsAndMessaging.DestroyCursorSafeHandle SetCursor(global::System.Runtime.InteropServices.SafeHandle hCursor)
    {
        // This flag records whether DangerousAddRef actually took a reference. The finally block
        // releases only when it is true, so a null handle, or an AddRef that throws because the
        // handle is already closed, never leads to an unmatched DangerousRelease.
        bool hCursor_addref = false;
        try
        {
            HCURSOR __hCursor_local;
            // A null SafeHandle is not an error here: it becomes a zero HCURSOR, which SetCursor
            // takes as a request to remove the cursor from the screen.
            if (hCursor is object)
            {
                // The reference has to be taken before DangerousGetHandle. Holding it stops
                // another thread from closing the handle between reading the raw value and the end
                // of the native call.
                hCursor.DangerousAddRef(ref hCursor_addref);
                __hCursor_local = (HCURSOR)hCursor.DangerousGetHandle();
            }
            else
            {
                __hCursor_local = (HCURSOR)(global::System.IntPtr)0;
            }

            // The raw return value is wrapped with ownsHandle true, so disposing or finalizing the
            // returned wrapper runs its release logic on that value. A zero return gives a wrapper
            // around zero.
            var __result = new Windows.Win32.UI.WindowsAndMessaging.DestroyCursorSafeHandle((nint)SetCursor(__hCursor_local), true);
            return __result;
        }
        finally
        {
            if (hCursor_addref)
            {
                // This runs on both normal return and exception, so the caller's handle gets back
                // its original reference count.
                hCursor.DangerousRelease();
            }
        }
    }

    /// <summary>
    /// System.Drawing.Point holds two ints, X then Y, which is the same layout as the Win32 POINT.
    /// That is why its address can be handed straight to the native call. The out parameter is
    /// pinned by address and filled by the callee. When the result is FALSE, its contents are
    /// whatever the native call left there.
    /// </summary>
    [OverloadResolutionPriority(1)]
    [global::System.Runtime.Versioning.SupportedOSPlatform("windows5.0")]
    internal static unsafe Windows.Win32.Foundation.BOOL GetCursorPos(out global::System.Drawing.Point lpPoint)
    {
        fixed (global::System.Drawing.Point* lpPointLocal = &lpPoint)
        {
            var __result = GetCursorPos(lpPointLocal);
            return __result;
        }
    }

    /// <summary>
    /// Same pattern as GetCursorPos. The windows6.0.6000 platform attribute marks a higher minimum
    /// than the windows5.0 used by most methods here, and the platform-compatibility analyzer
    /// checks it at call sites.
    /// </summary>
    [OverloadResolutionPriority(1)]
    [global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
    internal static unsafe Windows.Win32.Foundation.BOOL GetPhysicalCursorPos(out global::System.Drawing.Point lpPoint)
    {
        fixed (global::System.Drawing.Point* lpPointLocal = &lpPoint)
        {
            var __result = GetPhysicalCursorPos(lpPointLocal);
            return __result;
        }
    }

    /// <summary>
    /// The out RECT is pinned by address and written by the native call, which reports the cursor
    /// clipping rectangle in screen coordinates.
    /// </summary>
    [OverloadResolutionPriority(1)]
    [global::System.Runtime.Versioning.SupportedOSPlatform("windows5.0")]
    internal static unsafe Windows.Win32.Foundation.BOOL GetClipCursor(out Windows.Win32.Foundation.RECT lpRect)
    {
        fixed (Windows.Win32.Foundation.RECT* lpRectLocal = &lpRect)
        {
            var __result = GetClipCursor(lpRectLocal);
            return __result;
        }
    }

    /// <summary>
    /// The suffix is needed because the raw GetCursor has the same empty parameter list, and C#
    /// cannot overload on return type. The current cursor is wrapped with ownsHandle false; a zero
    /// result means no cursor is set.
    /// </summary>
    [OverloadResolutionPriority(1)]
    [global::System.Runtime.Versioning.SupportedOSPlatform("windows5.0")]
    internal static Windows.Win32.UI.WindowsAndMessaging.DestroyCursorSafeHandle GetCursor_SafeHandle()
    {
        var __result = new Windows.Win32.UI.WindowsAndMessaging.DestroyCursorSafeHandle((nint)GetCursor(), false);
        return __result;
    }

    [OverloadResolutionPriority(1)]
    [global::System.Runtime.Versioning.SupportedOSPlatform("windows5.0")]
    internal static Windows.Win32.Foundation.BOOL CreateCaret(Windows.Win32.Foundation.HWND hWnd, global::System.Runtime.InteropServices.SafeHandle hBitmap, int nWidth, int nHeight)
    {
        // A null bitmap becomes a zero HBITMAP, which CreateCaret takes as a solid caret sized by
        // nWidth and nHeight. The reference taken here is dropped as soon as the call returns, so
        // it does not keep the bitmap alive while the caret uses it.
        bool hBitmap_addref = false;
        try
        {
            HBITMAP __hBitmap_local;
            if (hBitmap is object)
            {
                hBitmap.DangerousAddRef(ref hBitmap_addref);
                __hBitmap_local = (HBITMAP)hBitmap.DangerousGetHandle();
            }
            else
            {
                __hBitmap_local = (HBITMAP)(global::System.IntPtr)0;
            }

            var __result = CreateCaret(hWnd, __hBitmap_local, nWidth, nHeight);
            return __result;
        }
        finally
        {
            if (hBitmap_addref)
            {
                hBitmap.DangerousRelease();
            }
        }
    }

    [OverloadResolutionPriority(1)]
    [global::System.Runtime.Versioning.SupportedOSPlatform("windows5.0")]
    internal static unsafe Windows.Win32.Foundation.BOOL GetCaretPos(out global::System.Drawing.Point lpPoint)
    {
        // The caret position is written straight into the caller's Point, in the client
        // coordinates of the window that owns the caret.
        fixed (global::System.Drawing.Point* lpPointLocal = &lpPoint)
        {
            var __result = GetCaretPos(lpPointLocal);
            return __result;
        }
    }

    /// <summary>
    /// The point is passed by ref because it is both input and output. The native call reads the
    /// logical coordinates from it and overwrites them with physical ones in place.
    /// </summary>
    [OverloadResolutionPriority(1)]
    [global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
    internal static unsafe Windows.Win32.Foundation.BOOL LogicalToPhysicalPoint(Windows.Win32.Foundation.HWND hWnd, ref global::System.Drawing.Point lpPoint)
    {
        fixed (global::System.Drawing.Point* lpPointLocal = &lpPoint)
        {
            var __result = LogicalToPhysicalPoint(hWnd, lpPointLocal);
            return __result;
        }
    }

    /// <summary>
    /// Does the reverse of LogicalToPhysicalPoint, again converting the caller's Point in place
    /// through the pinned address.
    /// </summary>
    [OverloadResolutionPriority(1)]
    [global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
    internal static unsafe Windows.Win32.Foundation.BOOL PhysicalToLogicalPoint(Windows.Win32.Foundation.HWND hWnd, ref global::System.Drawing.Point lpPoint)
    {
        fixed (global::System.Drawing.Point* lpPointLocal = &lpPoint)
        {
            var __result = PhysicalToLogicalPoint(hWnd, lpPointLocal);
            return __result;
        }
    }

    /// <summary>
    /// The layout flags are written straight into the caller's uint through the pinned address.
    /// </summary>
    [OverloadResolutionPriority(1)]
    [global::System.Runtime.Versioning.SupportedOSPlatform("windows5.0")]
    internal static unsafe Windows.Win32.Foundation.BOOL GetProcessDefaultLayout(out uint pdwDefaultLayout)
    {
        fixed (uint* pdwDefaultLayoutLocal = &pdwDefaultLayout)
        {
            var __result = GetProcessDefaultLayout(pdwDefaultLayoutLocal);
            return __result;
        }
    }

    /// <summary>
    /// A null string pins as a null pointer, which lets either the class name or the window title
    /// be left unspecified, so that field matches any window.
    /// </summary>
    [OverloadResolutionPriority(1)]
    [global::System.Runtime.Versioning.SupportedOSPlatform("windows5.0")]
    internal static unsafe Windows.Win32.Foundation.HWND FindWindow(string lpClassName, string lpWindowName)
    {
        fixed (char* lpWindowNameLocal = lpWindowName)
        fixed (char* lpClassNameLocal = lpClassName)
        {
            // The class name goes first, even though the title was pinned first; the pinning order
            // has no effect on the call.
            var __result = FindWindow((PCWSTR)lpClassNameLocal, (PCWSTR)lpWindowNameLocal);
            return __result;
        }
    }

    /// <summary>
    /// When hWndChildAfter is zero, the search starts at the first child of hWndParent. Otherwise
    /// it starts after that child, which lets a caller walk matches one by one by passing back the
    /// previous result.
    /// </summary>
    [OverloadResolutionPriority(1)]
    [global::System.Runtime.Versioning.SupportedOSPlatform("windows5.0")]
    internal static unsafe Windows.Win32.Foundation.HWND FindWindowEx(Windows.Win32.Foundation.HWND hWndParent, Windows.Win32.Foundation.HWND hWndChildAfter, string lpszClass, string lpszWindow)
    {
        fixed (char* lpszWindowLocal = lpszWindow)
        fixed (char* lpszClassLocal = lpszClass)
        {
            var __result = FindWindowEx(hWndParent, hWndChildAfter, (PCWSTR)lpszClassLocal, (PCWSTR)lpszWindowLocal);
            return __result;
        }
    }

    /// <summary>
    /// The span supplies both the buffer and its capacity, so the length passed can never disagree
    /// with the buffer. For example, a 256-char span passes 256, and the class name is
    /// span[..result], because the native result counts the chars copied without the terminator.
    /// Zero means failure.
    /// </summary>
    [global::System.Runtime.Versioning.SupportedOSPlatform("windows5.0")]
    internal static unsafe int GetClassName(Windows.Win32.Foundation.HWND hWnd, global::System.Span<char> lpClassName)
    {
        // On an empty span GetPinnableReference yields a null reference, so fixed gives a null
        // pointer and the call gets a capacity of zero.
        fixed (char* lpClassNameLocal = &lpClassName.GetPinnableReference())
        {
            var __result = GetClassName(hWnd, (PWSTR)lpClassNameLocal, lpClassName.Length);
            return __result;
        }
    }

    [OverloadResolutionPriority(1)]
    internal static Windows.Win32.UI.WindowsAndMessaging.UnhookWindowsHookExSafeHandle SetWindowsHook_SafeHandle(int nFilterType, HOOKPROC pfnFilterProc)
    {
        // The raw hook handle is wrapped with ownsHandle true, so disposing the wrapper runs its
        // release logic. Unlike the other methods here, this one has no SupportedOSPlatform
        // attribute.
        var __result = new Windows.Win32.UI.WindowsAndMessaging.UnhookWindowsHookExSafeHandle((nint)SetWindowsHook(nFilterType, pfnFilterProc), true);
        return __result;
    }

    [OverloadResolutionPriority(1)]
    [global::System.Runtime.Versioning.SupportedOSPlatform("windows5.0")]
    internal static Windows.Win32.UI.WindowsAndMessaging.UnhookWindowsHookExSafeHandle SetWindowsHookEx(Windows.Win32.UI.WindowsAndMessaging.WINDOWS_HOOK_ID idHook, HOOKPROC lpfn, global::System.Runtime.InteropServices.SafeHandle hmod, uint dwThreadId)
    {
        // The module handle is held only while SetWindowsHookEx runs. A null module becomes zero,
        // which the native call accepts for hooks whose procedure lives in the current process's
        // code for a thread-specific hook.
        bool hmod_addref = false;
        try
        {
            HINSTANCE __hmod_local;
            if (hmod is object)
            {
                hmod.DangerousAddRef(ref hmod_addref);
                __hmod_local = (HINSTANCE)hmod.DangerousGetHandle();
            }
            else
            {
                __hmod_local = (HINSTANCE)(global::System.IntPtr)0;
            }

            // The returned hook handle is owned by the new wrapper. A zero result, meaning the
            // native call failed, is still wrapped rather than turned into an exception.
            var __result = new Windows.Win32.UI.WindowsAndMessaging.UnhookWindowsHookExSafeHandle((nint)SetWindowsHookEx(idHook, lpfn, __hmod_local, dwThreadId), true);
            return __result;
        }
        finally
        {
            if (hmod_addref)
            {
                hmod.DangerousRelease();
            }
        }
    }

    [OverloadResolutionPriority(1)]
    [global::System.Runtime.Versioning.SupportedOSPlatform("windows5.0")]
    internal static Windows.Win32.Foundation.LRESULT CallNextHookEx(global::System.Runtime.InteropServices.SafeHandle hhk, int nCode, Windows.Win32.Foundation.WPARAM wParam, Windows.Win32.Foundation.LPARAM lParam)
    {
        bool hhk_addref = false;
        try
        {
            HHOOK __hhk_local;
            // A null hook wrapper is forwarded as a zero HHOOK, not rejected. The other three
            // arguments pass through unchanged from the hook procedure that calls this.
            if (hhk is object)
            {
                hhk.DangerousAddRef(ref hhk_addref);
                __hhk_local = (HHOOK)hhk.DangerousGetHandle();
            }
            else
            {
                __hhk_local = (HHOOK)(global::System.IntPtr)0;
            }

            var __result = CallNextHookEx(__hhk_local, nCode, wParam, lParam);
            return __result;
        }
        finally
        {
            if (hhk_addref)
            {
                hhk.DangerousRelease();
            }
        }
    }

    [OverloadResolutionPriority(1)]
    [global::System.Runtime.Versioning.SupportedOSPlatform("windows5.0")]
    internal static Windows.Win32.Foundation.BOOL CheckMenuRadioItem(global::System.Runtime.InteropServices.SafeHandle hmenu, uint first, uint last, uint check, uint flags)
    {
        // Unlike the optional handle parameters above, the menu is required. A null menu throws
        // ArgumentNullException before any native call, and because the flag is still false, the
        // finally block releases nothing.
        bool hmenu_addref = false;
        try
        {
            HMENU __hmenu_local;
            if (hmenu is object)
            {
                hmenu.DangerousAddRef(ref hmenu_addref);
                __hmenu_local = (HMENU)hmenu.DangerousGetHandle();
            }
            else
            {
                throw new global::System.ArgumentNullException(nameof(hmenu));
            }

            // The flags decide whether first, last and check are item identifiers or zero-based
            // positions. All items from first through last are unchecked except the one named by
            // check.
            var __result = CheckMenuRadioItem(__hmenu_local, first, last, check, flags);
            return __result;
        }
        finally
        {
            if (hmenu_addref)
            {
                hmenu.DangerousRelease();
            }
        }
    }

    [OverloadResolutionPriority(1)]
    [global::System.Runtime.Versioning.SupportedOSPlatform("windows5.0")]
    internal static unsafe Windows.Win32.UI.WindowsAndMessaging.DestroyCursorSafeHandle LoadCursor(global::System.Runtime.InteropServices.SafeHandle hInstance, string lpCursorName)
    {
        // The try block encloses the fixed block, so the finally block still releases the module
        // reference if pinning, AddRef or the native call throws.
        bool hInstance_addref = false;
        try
        {
            fixed (char* lpCursorNameLocal = lpCursorName)
            {
                HINSTANCE __hInstance_local;
                // The module reference is taken inside the pinned region, after the cursor name is
                // already fixed. Both are undone on every exit path: the pin when the block ends
                // and the reference in finally.
                if (hInstance is object)
                {
                    hInstance.DangerousAddRef(ref hInstance_addref);
                    __hInstance_local = (HINSTANCE)hInstance.DangerousGetHandle();
                }
                else
                {
                    __hInstance_local = (HINSTANCE)(global::System.IntPtr)0;
                }

                // The loaded cursor is wrapped with ownsHandle false, so disposing the wrapper
                // never releases it. This differs from LoadIcon below, which marks its result as
                // owned.
                var __result = new Windows.Win32.UI.WindowsAndMessaging.DestroyCursorSafeHandle((nint)LoadCursor(__hInstance_local, (PCWSTR)lpCursorNameLocal), false);
                return __result;
            }
        }
        finally
        {
            if (hInstance_addref)
            {
                hInstance.DangerousRelease();
            }
        }
    }

    [OverloadResolutionPriority(1)]
    [global::System.Runtime.Versioning.SupportedOSPlatform("windows5.0")]
    internal static unsafe Windows.Win32.UI.WindowsAndMessaging.DestroyCursorSafeHandle LoadCursorFromFile(string lpFileName)
    {
        fixed (char* lpFileNameLocal = lpFileName)
        {
            // The file name must be a real path string. The cursor built from the file is wrapped
            // as owned by the returned handle.
            var __result = new Windows.Win32.UI.WindowsAndMessaging.DestroyCursorSafeHandle((nint)LoadCursorFromFile((PCWSTR)lpFileNameLocal), true);
            return __result;
        }
    }

    [OverloadResolutionPriority(1)]
    [global::System.Runtime.Versioning.SupportedOSPlatform("windows5.0")]
    internal static unsafe Windows.Win32.UI.WindowsAndMessaging.DestroyCursorSafeHandle CreateCursor(global::System.Runtime.InteropServices.SafeHandle hInst, int xHotSpot, int yHotSpot, int nWidth, int nHeight, void* pvANDPlane, void* pvXORPlane)
    {
        // The AND and XOR plane pointers are forwarded unchanged. The caller must keep the memory
        // they point to valid for the call, since this overload pins nothing for them.
        bool hInst_addref = false;
        try
        {
            HINSTANCE __hInst_local;
            if (hInst is object)
            {
                hInst.DangerousAddRef(ref hInst_addref);
                __hInst_local = (HINSTANCE)hInst.DangerousGetHandle();
            }
            else
            {
                __hInst_local = (HINSTANCE)(global::System.IntPtr)0;
            }

            var __result = new Windows.Win32.UI.WindowsAndMessaging.DestroyCursorSafeHandle((nint)CreateCursor(__hInst_local, xHotSpot, yHotSpot, nWidth, nHeight, pvANDPlane, pvXORPlane), true);
            return __result;
        }
        finally
        {
            if (hInst_addref)
            {
                hInst.DangerousRelease();
            }
        }
    }

    [OverloadResolutionPriority(1)]
    [global::System.Runtime.Versioning.SupportedOSPlatform("windows5.0")]
    internal static Windows.Win32.Foundation.BOOL SetSystemCursor(global::System.Runtime.InteropServices.SafeHandle hcur, Windows.Win32.UI.WindowsAndMessaging.SYSTEM_CURSOR_ID id)
    {
        bool hcur_addref = false;
        try
        {
            HCURSOR __hcur_local;
            // The cursor handle is required: a null wrapper throws before the native call, and
            // SetSystemCursor gets the raw value of the live handle together with the system
            // cursor id to replace.
            if (hcur is object)
            {
                hcur.DangerousAddRef(ref hcur_addref);
                __hcur_local = (HCURSOR)hcur.DangerousGetHandle();
            }
            else
            {
                throw new global::System.ArgumentNullException(nameof(hcur));
            }

            var __result = SetSystemCursor(__hcur_local, id);
            return __result;
        }
        finally
        {
            if (hcur_addref)
            {
                hcur.DangerousRelease();
            }
        }
    }

    [OverloadResolutionPriority(1)]
    [global::System.Runtime.Versioning.SupportedOSPlatform("windows5.0")]
    internal static unsafe Windows.Win32.UI.WindowsAndMessaging.DestroyIconSafeHandle LoadIcon(global::System.Runtime.InteropServices.SafeHandle hInstance, string lpIconName)
    {
        bool hInstance_addref = false;
        try
        {
            fixed (char* lpIconNameLocal = lpIconName)
            {
                HINSTANCE __hInstance_local;
                if (hInstance is object)
                {
                    hInstance.DangerousAddRef(ref hInstance_addref);
                    __hInstance_local = (HINSTANCE)hInstance.DangerousGetHandle();
                }
                else
                {
                    __hInstance_local = (HINSTANCE)(global::System.IntPtr)0;
                }

                // Unlike LoadCursor above, the loaded icon is wrapped with ownsHandle true, so
                // disposing the result runs the icon wrapper's release logic.
                var __result = new Windows.Win32.UI.WindowsAndMessaging.DestroyIconSafeHandle((nint)LoadIcon(__hInstance_local, (PCWSTR)lpIconNameLocal), true);
                return __result;
            }
        }
        finally
        {
            if (hInstance_addref)
            {
                hInstance.DangerousRelease();
            }
        }
    }

    [OverloadResolutionPriority(1)]
    [global::System.Runtime.Versioning.SupportedOSPlatform("windows5.0")]
    internal static unsafe uint PrivateExtractIcons(string szFileName, int nIconIndex, int cxIcon, int cyIcon, out Windows.Win32.UI.WindowsAndMessaging.DestroyIconSafeHandle phicon, uint* piconid, uint nIcons, uint flags)
    {
        fixed (char* szFileNameLocal = szFileName)
        {
            // The array always holds at least one slot, so phiconArray[0] and the pinned pointer
            // are valid even when nothing is requested. For example, nIcons 3 gives length 3,
            // while nIcons 0 gives length 1.
            HICON[] phiconArray = new HICON[nIcons > 1 ? nIcons : 1];
            fixed (HICON* phiconLocal = phiconArray)
            {
                // The piconid pointer is passed through untouched, so any buffer it points to is
                // the caller's to size and keep valid for nIcons entries.
                var __result = PrivateExtractIcons((PCWSTR)szFileNameLocal, nIconIndex, cxIcon, cyIcon, phiconLocal, piconid, nIcons, flags);
                // A new array is zero-filled, so any slot the native call did not write still
                // holds zero. With nIcons 0, phicon therefore wraps a zero handle.
                phicon = new Windows.Win32.UI.WindowsAndMessaging.DestroyIconSafeHandle((nint)phiconArray[0], true);
                // Only the first icon is returned; any further icons are released here.
                for (int i = 1; i < phiconArray.Length; i++)
                {
                    // Each extra handle gets an owning wrapper that is disposed at once. For
                    // nIcons 3, slots 1 and 2 are released here, and only slot 0 reaches the
                    // caller.
                    new Windows.Win32.UI.WindowsAndMessaging.DestroyIconSafeHandle((nint)phiconArray[i], true).Dispose();
                }

                return __result;
            }
        }
    }

    [OverloadResolutionPriority(1)]
    [global::System.Runtime.Versioning.SupportedOSPlatform("windows5.0")]
    internal static unsafe Windows.Win32.UI.WindowsAndMessaging.DestroyIconSafeHandle CreateIcon(global::System.Runtime.InteropServices.SafeHandle hInstance, int nWidth, int nHeight, byte cPlanes, byte cBitsPixel, byte* lpbANDbits, byte* lpbXORbits)
    {
        bool hInstance_addref = false;
        try
        {
            // A null module becomes zero. The size, plane count and bit-depth values, along with
            // the two bitmask pointers, go unchanged to the native call, which builds a new icon
            // that the returned wrapper owns.
            HINSTANCE __hInstance_local;
            if (hInstance is object)
            {
                hInstance.DangerousAddRef(ref hInstance_addref);
                __hInstance_local = (HINSTANCE)hInstance.DangerousGetHandle();
            }
            else
            {
                __hInstance_local = (HINSTANCE)(global::System.IntPtr)0;
            }

            var __result = new Windows.Win32.UI.WindowsAndMessaging.DestroyIconSafeHandle((nint)CreateIcon(__hInstance_local, nWidth, nHeight, cPlanes, cBitsPixel, lpbANDbits, lpbXORbits), true);
            return __result;
        }
        finally
        {
            if (hInstance_addref)
            {
                hInstance.DangerousRelease();
            }
        }
    }

    [OverloadResolutionPriority(1)]
    [global::System.Runtime.Versioning.SupportedOSPlatform("windows5.0")]
    internal static unsafe int LookupIconIdFromDirectory(in byte presbits, Windows.Win32.Foundation.BOOL fIcon)
    {
        // The in reference to a single byte stands for the whole icon resource. The native call
        // reads past it, so the caller must pass the first byte of a buffer that holds the
        // complete directory, such as in bytes[0].
        fixed (byte* presbitsLocal = &presbits)
        {
            var __result = LookupIconIdFromDirectory(presbitsLocal, fIcon);
            return __result;
        }
    }

    [OverloadResolutionPriority(1)]
    [global::System.Runtime.Versioning.SupportedOSPlatform("windows5.0")]
    internal static unsafe int LookupIconIdFromDirectoryEx(in byte presbits, Windows.Win32.Foundation.BOOL fIcon, int cxDesired, int cyDesired, Windows.Win32.UI.WindowsAndMessaging.IMAGE_FLAGS Flags)
    {
        // Same as LookupIconIdFromDirectory, but the desired width, height and load flags steer
        // which image in the directory is chosen. The int result is that image's resource id.
        fixed (byte* presbitsLocal = &presbits)
        {
            var __result = LookupIconIdFromDirectoryEx(presbitsLocal, fIcon, cxDesired, cyDesired, Flags);
            return __result;
        }
    }

    [global::System.Runtime.Versioning.SupportedOSPlatform("windows5.0")]
    internal static unsafe Windows.Win32.UI.WindowsAndMessaging.DestroyIconSafeHandle CreateIconFromResource(global::System.ReadOnlySpan<byte> presbits, Windows.Win32.Foundation.BOOL fIcon, uint dwVer)
    {
        // The span gives both the pointer and the byte count. A span's length is never negative,
        // so the cast to uint cannot wrap; for example, a 766-byte span passes 766. An empty span
        // pins as a null pointer with length 0.
        fixed (byte* presbitsLocal2 = &presbits.GetPinnableReference())
        {
            var __result = new Windows.Win32.UI.WindowsAndMessaging.DestroyIconSafeHandle((nint)CreateIconFromResource(presbitsLocal2, (uint)presbits.Length, fIcon, dwVer), true);
            return __result;
        }
    }

    [global::System.Runtime.Versioning.SupportedOSPlatform("windows5.0")]
    internal static unsafe Windows.Win32.UI.WindowsAndMessaging.DestroyIconSafeHandle CreateIconFromResourceEx(global::System.ReadOnlySpan<byte> presbits, Windows.Win32.Foundation.BOOL fIcon, uint dwVer, int cxDesired, int cyDesired, IMAGE_FLAGS Flags)
    {
        fixed (byte* presbitsLocal2 = &presbits.GetPinnableReference())
        {
            // Same as CreateIconFromResource, plus the desired size and flags. The icon the native
            // call creates is wrapped as owned.
            var __result = new Windows.Win32.UI.WindowsAndMessaging.DestroyIconSafeHandle((nint)CreateIconFromResourceEx(presbitsLocal2, (uint)presbits.Length, fIcon, dwVer, cxDesired, cyDesired, Flags), true);
            return __result;
        }
    }

    [OverloadResolutionPriority(1)]
    [global::System.Runtime.Versioning.SupportedOSPlatform("windows5.0")]
    internal static unsafe Microsoft.Win32.SafeHandles.SafeFileHandle LoadImage(
        global::System.Runtime.InteropServices.SafeHandle hInst,
        string name,
        Windows.Win32.UI.WindowsAndMessaging.GDI_IMAGE_TYPE type,
        int cx,
        int cy,
        Windows.Win32.UI.WindowsAndMessaging.IMAGE_FLAGS fuLoad)
    {
        // A null module handle becomes zero, which makes LoadImage treat name as a file or system
        // resource rather than a resource inside a module.
        bool hInst_addref = false;
        try
        {
            fixed (char* nameLocal = name)
            {
                HINSTANCE __hInst_local;
                if (hInst is object)
                {
                    hInst.DangerousAddRef(ref hInst_addref);
                    __hInst_local = (HINSTANCE)hInst.DangerousGetHandle();
                }
                else
                {
                    __hInst_local = (HINSTANCE)(global::System.IntPtr)0;
                }

                // Whatever image type was loaded, the raw handle is wrapped in a SafeFileHandle
                // marked as owned, so its lifetime follows that wrapper's dispose and finalize
                // logic.
                var __result = new Microsoft.Win32.SafeHandles.SafeFileHandle((nint)LoadImage(__hInst_local, (PCWSTR)nameLocal, type, cx, cy, fuLoad), true);
                return __result;
            }
        }
        finally
        {
            if (hInst_addref)
            {
                hInst.DangerousRelease();
            }
        }
    }

    [OverloadResolutionPriority(1)]
    [global::System.Runtime.Versioning.SupportedOSPlatform("windows5.0")]
    internal static Microsoft.Win32.SafeHandles.SafeFileHandle CopyImage(global::System.Runtime.InteropServices.SafeHandle h, Windows.Win32.UI.WindowsAndMessaging.GDI_IMAGE_TYPE type, int cx, int cy, Windows.Win32.UI.WindowsAndMessaging.IMAGE_FLAGS flags)
    {
        bool h_addref = false;
        try
        {
            // The source image is required: a null wrapper throws ArgumentNullException before any
            // native call. The type argument tells CopyImage what kind of image the raw HANDLE
            // refers to.
            HANDLE __h_local;
            if (h is object)
            {
                h.DangerousAddRef(ref h_addref);
                __h_local = (HANDLE)h.DangerousGetHandle();
            }
            else
            {
                throw new global::System.ArgumentNullException(nameof(h));
            }

            var __result = new Microsoft.Win32.SafeHandles.SafeFileHandle((nint)CopyImage(__h_local, type, cx, cy, flags), true);
            return __result;
        }
        finally
        {
            if (h_addref)
            {
                h.DangerousRelease();
            }
        }
    }

    [OverloadResolutionPriority(1)]
    [global::System.Runtime.Versioning.SupportedOSPlatform("windows5.0")]
    internal static Windows.Win32.Foundation.BOOL DrawIconEx(Windows.Win32.Graphics.Gdi.HDC hdc, int xLeft, int yTop, global::System.Runtime.InteropServices.SafeHandle hIcon, int cxWidth, int cyWidth, uint istepIfAniCur, global::System.Runtime.InteropServices.SafeHandle hbrFlickerFreeDraw, Windows.Win32.UI.WindowsAndMessaging.DI_FLAGS diFlags)
    {
        // Each handle has its own flag, so the finally block releases exactly the references that
        // were actually taken.
        bool hIcon_addref = false;
        bool hbrFlickerFreeDraw_addref = false;
        try
        {
            // The icon is required and is checked first. When it is null, the exception comes
            // before the brush is touched, and neither flag is set.
            HICON __hIcon_local;
            if (hIcon is object)
            {
                hIcon.DangerousAddRef(ref hIcon_addref);
                __hIcon_local = (HICON)hIcon.DangerousGetHandle();
            }
            else
            {
                throw new global::System.ArgumentNullException(nameof(hIcon));
            }

            HBRUSH __hbrFlickerFreeDraw_local;
            // The brush is optional. A null wrapper becomes zero, and DrawIconEx then draws
            // straight to hdc instead of through an off-screen buffer.
            if (hbrFlickerFreeDraw is object)
            {
                hbrFlickerFreeDraw.DangerousAddRef(ref hbrFlickerFreeDraw_addref);
                __hbrFlickerFreeDraw_local = (HBRUSH)hbrFlickerFreeDraw.DangerousGetHandle();
            }
            else
            {
                __hbrFlickerFreeDraw_local = (HBRUSH)(global::System.IntPtr)0;
            }

            var __result = DrawIconEx(hdc, xLeft, yTop, __hIcon_local, cxWidth, cyWidth, istepIfAniCur, __hbrFlickerFreeDraw_local, diFlags);
            return __result;
        }
        finally
        {
            // The two releases are independent. If the brush AddRef throws after the icon's
            // succeeded, the icon reference is still returned here.
            if (hIcon_addref)
            {
                hIcon.DangerousRelease();
            }

            if (hbrFlickerFreeDraw_addref)
            {
                hbrFlickerFreeDraw.DangerousRelease();
            }
        }
    }

    [OverloadResolutionPriority(1)]
    [global::System.Runtime.Versioning.SupportedOSPlatform("windows5.0")]
    internal static unsafe Windows.Win32.UI.WindowsAndMessaging.DestroyIconSafeHandle CreateIconIndirect(in ICONINFO piconinfo)
    {
        // The ICONINFO is passed by in reference and pinned only for the call. The native side
        // reads it to build a new icon, which the returned wrapper owns.
        fixed (ICONINFO* piconinfoLocal = &piconinfo)
        {
            var __result = new Windows.Win32.UI.WindowsAndMessaging.DestroyIconSafeHandle((nint)CreateIconIndirect(piconinfoLocal), true);
            return __result;
        }
    }

    [OverloadResolutionPriority(1)]
    [global::System.Runtime.Versioning.SupportedOSPlatform("windows5.0")]
    internal static Windows.Win32.UI.WindowsAndMessaging.DestroyIconSafeHandle CopyIcon(global::System.Runtime.InteropServices.SafeHandle hIcon)
    {
        bool hIcon_addref = false;
        try
        {
            // A null source throws before any native call. The copy that CopyIcon creates is a
            // separate handle owned by the new wrapper, so it can be disposed apart from the
            // source.
            HICON __hIcon_local;
            if (hIcon is object)
            {
                hIcon.DangerousAddRef(ref hIcon_addref);
                __hIcon_local = (HICON)hIcon.DangerousGetHandle();
            }
            else
            {
                throw new global::System.ArgumentNullException(nameof(hIcon));
            }

            var __result = new Windows.Win32.UI.WindowsAndMessaging.DestroyIconSafeHandle((nint)CopyIcon(__hIcon_local), true);
            return __result;
        }
        finally
        {
            if (hIcon_addref)
            {
                hIcon.DangerousRelease();
            }
        }
    }

    [OverloadResolutionPriority(1)]
    [global::System.Runtime.Versioning.SupportedOSPlatform("windows5.0")]
    internal static unsafe Windows.Win32.Foundation.BOOL GetIconInfo(global::System.Runtime.InteropServices.SafeHandle hIcon, out ICONINFO piconinfo)
    {
        bool hIcon_addref = false;
        try
        {
            // The out struct is pinned before the icon reference is taken. If the null check
            // throws inside the fixed block, the finally block still runs and releases nothing.
            fixed (ICONINFO* piconinfoLocal = &piconinfo)
            {
                HICON __hIcon_local;
                if (hIcon is object)
                {
                    hIcon.DangerousAddRef(ref hIcon_addref);
                    __hIcon_local = (HICON)hIcon.DangerousGetHandle();
                }
                else
                {
                    throw new global::System.ArgumentNullException(nameof(hIcon));
                }

                var __result = GetIconInfo(__hIcon_local, piconinfoLocal);
                return __result;
            }
        }
        finally
        {
            if (hIcon_addref)
            {
                hIcon.DangerousRelease();
            }
        }
    }

    [OverloadResolutionPriority(1)]
    [global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
    internal static unsafe Windows.Win32.Foundation.BOOL GetIconInfoEx(global::System.Runtime.InteropServices.SafeHandle hicon, ref ICONINFOEXW piconinfo)
    {
        bool hicon_addref = false;
        try
        {
            // The struct is passed by ref rather than out, so whatever the caller has already
            // stored in it reaches the native call along with the icon handle.
            fixed (ICONINFOEXW* piconinfoLocal = &piconinfo)
            {
                HICON __hicon_local;
                if (hicon is object)
                {
                    hicon.DangerousAddRef(ref hicon_addref);
                    __hicon_local = (HICON)hicon.DangerousGetHandle();
                }
                else
                {
                    throw new global::System.ArgumentNullException(nameof(hicon));
                }

                var __result = GetIconInfoEx(__hicon_local, piconinfoLocal);
                return __result;
            }
        }
        finally
        {
            if (hicon_addref)
            {
                hicon.DangerousRelease();
            }
        }
    }

    [OverloadResolutionPriority(1)]
    [global::System.Runtime.Versioning.SupportedOSPlatform("windows5.0")]
    internal static unsafe Windows.Win32.Foundation.BOOL IsDialogMessage(Windows.Win32.Foundation.HWND hDlg, in MSG lpMsg)
    {
        // The message is pinned read-only through its in reference. A TRUE result means the dialog
        // handled it, and the caller's message loop should not dispatch it again.
        fixed (MSG* lpMsgLocal = &lpMsg)
        {
            var __result = IsDialogMessage(hDlg, lpMsgLocal);
            return __result;
        }
    }

    [OverloadResolutionPriority(1)]
    [global::System.Runtime.Versioning.SupportedOSPlatform("windows5.0")]
    internal static unsafe Windows.Win32.Foundation.BOOL MapDialogRect(Windows.Win32.Foundation.HWND hDlg, ref Windows.Win32.Foundation.RECT lpRect)
    {
        // The rectangle comes in as dialog units and is converted to pixels in place through the
        // pinned reference.
        fixed (Windows.Win32.Foundation.RECT* lpRectLocal = &lpRect)
        {
            var __result = MapDialogRect(hDlg, lpRectLocal);
            return __result;
        }
    }

    [OverloadResolutionPriority(1)]
    [global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
    internal static unsafe Windows.Win32.Foundation.BOOL GetScrollInfo(Windows.Win32.Foundation.HWND hwnd, SCROLLBAR_CONSTANTS nBar, ref SCROLLINFO lpsi)
    {
        // SCROLLINFO goes by ref because the native call reads fields the caller set, such as
        // which values to fetch, and writes the answers back into the same struct.
        fixed (SCROLLINFO* lpsiLocal = &lpsi)
        {
            var __result = GetScrollInfo(hwnd, nBar, lpsiLocal);
            return __result;
        }
    }

    [OverloadResolutionPriority(1)]
    [global::System.Runtime.Versioning.SupportedOSPlatform("windows5.0")]
    internal static unsafe Windows.Win32.Foundation.BOOL TranslateMDISysAccel(Windows.Win32.Foundation.HWND hWndClient, in MSG lpMsg)
    {
        // The message is pinned read-only. A TRUE result means it was turned into an MDI system
        // command and should not be dispatched again.
        fixed (MSG* lpMsgLocal = &lpMsg)
        {
            var __result = TranslateMDISysAccel(hWndClient, lpMsgLocal);
            return __result;
        }
    }

    [OverloadResolutionPriority(1)]
    [global::System.Runtime.Versioning.SupportedOSPlatform("windows5.0")]
    internal static unsafe Windows.Win32.Foundation.HWND CreateMDIWindow(
        string lpClassName,
        string lpWindowName,
        WINDOW_STYLE dwStyle,
        int X, int Y,
        int nWidth,
        int nHeight,
        Windows.Win32.Foundation.HWND hWndParent,
        global::System.Runtime.InteropServices.SafeHandle hInstance,
        Windows.Win32.Foundation.LPARAM lParam)
    {
        bool hInstance_addref = false;
        try
        {
            fixed (char* lpWindowNameLocal = lpWindowName)
            fixed (char* lpClassNameLocal = lpClassName)
            {
                // The module reference is taken inside the block where both strings are already
                // pinned, and it is released in finally. A null module becomes zero; the style,
                // position, size, parent and lParam all pass through unchanged.
                HINSTANCE __hInstance_local;
                if (hInstance is object)
                {
                    hInstance.DangerousAddRef(ref hInstance_addref);
                    __hInstance_local = (HINSTANCE)hInstance.DangerousGetHandle();
                }
                else
                {
                    __hInstance_local = (HINSTANCE)(global::System.IntPtr)0;
                }

                var __result = CreateMDIWindow((PCWSTR)lpClassNameLocal, (PCWSTR)lpWindowNameLocal, dwStyle, X, Y, nWidth, nHeight, hWndParent, __hInstance_local, lParam);
                return __result;
            }
        }
        finally
        {
            if (hInstance_addref)
            {
                hInstance.DangerousRelease();
            }
        }
    }

    /// <summary>
    /// Like GetClassName, the span gives the buffer and its capacity together. The result is the
    /// number of chars written, excluding the terminator, so the text is span[..result]. An empty
    /// span passes a null pointer with capacity 0.
    /// </summary>
    [global::System.Runtime.Versioning.SupportedOSPlatform("windows5.0")]
    internal static unsafe int InternalGetWindowText(Windows.Win32.Foundation.HWND hWnd, global::System.Span<char> pString)
    {
        fixed (char* pStringLocal = &pString.GetPinnableReference())
        {
            var __result = InternalGetWindowText(hWnd, (PWSTR)pStringLocal, pString.Length);
            return __result;
        }
    }
}
