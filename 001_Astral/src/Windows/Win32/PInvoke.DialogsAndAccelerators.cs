/*
 * Wraps raw Win32 user-interface functions, declared elsewhere in this partial PInvoke class, with
 * overloads that accept .NET types: SafeHandle arguments, strings, spans and in/ref structs. Each
 * wrapper pins its managed inputs with fixed and turns any SafeHandle into the raw handle struct
 * under DangerousAddRef. A finally block balances that with DangerousRelease, and the wrapper then
 * calls the pointer-based overload of the same name. Functions that load or create a resource
 * return the native handle inside a dedicated SafeHandle type, so disposing it can free the
 * resource. A null SafeHandle either throws ArgumentNullException or becomes a zero handle,
 * depending on the method.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Windows.Win32.Foundation;
using Windows.Win32.UI.WindowsAndMessaging;

namespace Windows.Win32;

internal static unsafe partial class PInvoke
{
    /// <summary>
    /// The recipient handle must be non-null. The new registration is wrapped with ownsHandle true,
    /// so the wrapper's release logic runs when it is disposed or finalized.
    /// </summary>
    [SupportedOSPlatform("windows5.1.2600")]
    [OverloadResolutionPriority(1)]
    internal static unsafe UnregisterDeviceNotificationSafeHandle RegisterDeviceNotification(SafeHandle hRecipient, void* NotificationFilter, REGISTER_NOTIFICATION_FLAGS Flags)
    {
        // DangerousAddRef sets this to true only after it has raised the reference count, so the
        // finally block releases exactly what was acquired. If the add-ref throws because the
        // handle is already closed, the flag stays false and nothing is released.
        bool hRecipientAddRef = false;
        try
        {
            HANDLE __hRecipient;
            if (hRecipient is not null)
            {
                // Keeps the SafeHandle open until the native call returns, so another thread
                // disposing it cannot close the raw value while it is in use.
                hRecipient.DangerousAddRef(ref hRecipientAddRef);
                __hRecipient = (HANDLE)hRecipient.DangerousGetHandle();
            }
            else
            {
                // The throw happens inside the try with the flag still false, so the finally block
                // runs but releases nothing.
                throw new ArgumentNullException(nameof(hRecipient));
            }

            // The raw registration handle is converted to nint only to construct the owning
            // wrapper; the wrapper is created whatever value the native call returned.
            return new UnregisterDeviceNotificationSafeHandle((nint)RegisterDeviceNotification(__hRecipient, NotificationFilter, Flags), true);
        }
        finally
        {
            if (hRecipientAddRef)
            {
                hRecipient.DangerousRelease();
            }
        }
    }

    /// <summary>
    /// Supplies the null value for the native function's single reserved pointer parameter, so
    /// callers need not pass it.
    /// </summary>
    [SupportedOSPlatform("windows5.0")]
    internal static unsafe uint InSendMessageEx()
    {
        return InSendMessageEx(null);
    }

    /// <summary>
    /// Pins the class name and resolves the instance handle under an add-ref. A null SafeHandle
    /// becomes a zero HINSTANCE instead of an error.
    /// </summary>
    [SupportedOSPlatform("windows5.0")]
    [OverloadResolutionPriority(1)]
    internal static unsafe BOOL UnregisterClass(string lpClassName, SafeHandle hInstance)
    {
        bool hInstanceAddRef = false;
        try
        {
            // In C#, fixed on a string yields a pointer to its first character, or a null pointer
            // when the string itself is null.
            fixed (char* pClassName = lpClassName)
            {
                HINSTANCE __hInstance;
                if (hInstance is not null)
                {
                    hInstance.DangerousAddRef(ref hInstanceAddRef);
                    __hInstance = (HINSTANCE)hInstance.DangerousGetHandle();
                }
                else
                {
                    // The zero handle is passed straight through; whatever it means to the native
                    // function is decided there.
                    __hInstance = (HINSTANCE)(IntPtr)0;
                }

                return UnregisterClass((PCWSTR)pClassName, __hInstance);
            }
        }
        finally
        {
            if (hInstanceAddRef)
            {
                hInstance.DangerousRelease();
            }
        }
    }

    /// <summary>
    /// Follows the same pin-then-add-ref sequence as UnregisterClass, with null mapped to a zero
    /// HINSTANCE. The pointer overload writes the class data directly into the caller's out
    /// WNDCLASSW.
    /// </summary>
    [SupportedOSPlatform("windows5.0")]
    [OverloadResolutionPriority(1)]
    internal static unsafe BOOL GetClassInfo(SafeHandle hInstance, string lpClassName, out WNDCLASSW lpWndClass)
    {
        bool hInstanceAddRef = false;
        try
        {
            fixed (char* pClassName = lpClassName)
            {
                HINSTANCE __hInstance;
                if (hInstance is not null)
                {
                    hInstance.DangerousAddRef(ref hInstanceAddRef);
                    __hInstance = (HINSTANCE)hInstance.DangerousGetHandle();
                }
                else
                {
                    __hInstance = (HINSTANCE)(IntPtr)0;
                }

                return GetClassInfo(__hInstance, (PCWSTR)pClassName, out lpWndClass);
            }
        }
        finally
        {
            if (hInstanceAddRef)
            {
                hInstance.DangerousRelease();
            }
        }
    }

    /// <summary>
    /// Extended form of GetClassInfo. The pointer overload fills the caller's WNDCLASSEXW through
    /// the out parameter, while the string stays pinned.
    /// </summary>
    [SupportedOSPlatform("windows5.0")]
    [OverloadResolutionPriority(1)]
    internal static unsafe BOOL GetClassInfoEx(SafeHandle hInstance, string lpszClass, out WNDCLASSEXW lpwcx)
    {
        bool hInstanceAddRef = false;
        try
        {
            fixed (char* pszClass = lpszClass)
            {
                HINSTANCE __hInstance;
                if (hInstance is not null)
                {
                    hInstance.DangerousAddRef(ref hInstanceAddRef);
                    __hInstance = (HINSTANCE)hInstance.DangerousGetHandle();
                }
                else
                {
                    __hInstance = (HINSTANCE)(IntPtr)0;
                }

                return GetClassInfoEx(__hInstance, (PCWSTR)pszClass, out lpwcx);
            }
        }
        finally
        {
            if (hInstanceAddRef)
            {
                hInstance.DangerousRelease();
            }
        }
    }

    /// <summary>
    /// Either name string may be null, in which case a null pointer is passed. The menu and
    /// instance handles are optional SafeHandles, each with its own add-ref flag, so only the ones
    /// actually acquired are released. The parent is already a raw HWND and gets no reference
    /// counting. The returned HWND is raw, so nothing here ties the window's lifetime to a
    /// SafeHandle.
    /// </summary>
    [SupportedOSPlatform("windows5.0")]
    [OverloadResolutionPriority(1)]
    internal static unsafe HWND CreateWindowEx(WINDOW_EX_STYLE dwExStyle, string? lpClassName, string? lpWindowName, WINDOW_STYLE dwStyle, int X, int Y, int nWidth, int nHeight, HWND hWndParent, SafeHandle? hMenu, SafeHandle? hInstance, void* lpParam)
    {
        bool hMenuAddRef = false;
        bool hInstanceAddRef = false;
        try
        {
            // Both strings stay pinned until the native call inside the inner block returns.
            // Nesting order has no effect on the call.
            fixed (char* lpWindowName2 = lpWindowName)
            {
                fixed (char* lpClassName2 = lpClassName)
                {
                    HMENU __hMenu;
                    if (hMenu is not null)
                    {
                        hMenu.DangerousAddRef(ref hMenuAddRef);
                        __hMenu = (HMENU)hMenu.DangerousGetHandle();
                    }
                    else
                    {
                        __hMenu = (HMENU)(IntPtr)0;
                    }

                    HINSTANCE __hInstance;
                    if (hInstance is not null)
                    {
                        hInstance.DangerousAddRef(ref hInstanceAddRef);
                        __hInstance = (HINSTANCE)hInstance.DangerousGetHandle();
                    }
                    else
                    {
                        __hInstance = (HINSTANCE)(IntPtr)0;
                    }

                    return CreateWindowEx(dwExStyle, (PCWSTR)lpClassName2, (PCWSTR)lpWindowName2, dwStyle, X, Y, nWidth, nHeight, hWndParent, __hMenu, __hInstance, lpParam);
                }
            }
        }
        finally
        {
            // The null-forgiving operators hold because a flag can only be true after
            // DangerousAddRef ran on that non-null handle.
            if (hMenuAddRef)
            {
                hMenu!.DangerousRelease();
            }

            if (hInstanceAddRef)
            {
                hInstance!.DangerousRelease();
            }
        }
    }

    /// <summary>
    /// Unlike SetMenu, a null menu handle throws here rather than becoming a zero handle.
    /// </summary>
    [SupportedOSPlatform("windows5.0")]
    [OverloadResolutionPriority(1)]
    internal static BOOL IsMenu(SafeHandle hMenu)
    {
        bool hMenuAddRef = false;
        try
        {
            HMENU __hMenu;
            if (hMenu is not null)
            {
                hMenu.DangerousAddRef(ref hMenuAddRef);
                __hMenu = (HMENU)hMenu.DangerousGetHandle();
            }
            else
            {
                throw new ArgumentNullException(nameof(hMenu));
            }

            return IsMenu(__hMenu);
        }
        finally
        {
            if (hMenuAddRef)
            {
                hMenu.DangerousRelease();
            }
        }
    }

    /// <summary>
    /// Takes the info struct by in reference and pins its address, so the native call reads the
    /// caller's struct in place without the caller using pointers.
    /// </summary>
    [OverloadResolutionPriority(1)]
    internal static unsafe BOOL UpdateLayeredWindowIndirect(HWND hWnd, in UPDATELAYEREDWINDOWINFO pULWInfo)
    {
        fixed (UPDATELAYEREDWINDOWINFO* _pULWInfo = &pULWInfo)
        {
            return UpdateLayeredWindowIndirect(hWnd, _pULWInfo);
        }
    }

    /// <summary>
    /// Pins the caller's FLASHWINFO and passes its address; the wrapper changes nothing in the
    /// struct.
    /// </summary>
    [SupportedOSPlatform("windows5.1.2600")]
    [OverloadResolutionPriority(1)]
    internal static unsafe BOOL FlashWindowEx(in FLASHWINFO pfwi)
    {
        fixed (FLASHWINFO* _pfwi = &pfwi)
        {
            return FlashWindowEx(_pfwi);
        }
    }

    /// <summary>
    /// Taken by ref because the native function writes through the pinned pointer into the caller's
    /// struct, so results appear in the caller's variable.
    /// </summary>
    [SupportedOSPlatform("windows5.0")]
    [OverloadResolutionPriority(1)]
    internal static unsafe BOOL GetWindowPlacement(HWND hWnd, ref WINDOWPLACEMENT lpwndpl)
    {
        fixed (WINDOWPLACEMENT* _lpwndpl = &lpwndpl)
        {
            return GetWindowPlacement(hWnd, _lpwndpl);
        }
    }

    /// <summary>
    /// The placement is taken by in reference and only read through the pinned pointer.
    /// </summary>
    [SupportedOSPlatform("windows5.0")]
    [OverloadResolutionPriority(1)]
    internal static unsafe BOOL SetWindowPlacement(HWND hWnd, in WINDOWPLACEMENT lpwndpl)
    {
        fixed (WINDOWPLACEMENT* _lpwndpl = &lpwndpl)
        {
            return SetWindowPlacement(hWnd, _lpwndpl);
        }
    }

    /// <summary>
    /// Pins the out variable so the native call writes the affinity value directly into the
    /// caller's uint.
    /// </summary>
    [SupportedOSPlatform("windows6.1")]
    [OverloadResolutionPriority(1)]
    internal static unsafe BOOL GetWindowDisplayAffinity(HWND hWnd, out uint pdwAffinity)
    {
        fixed (uint* _pdwAffinity = &pdwAffinity)
        {
            return GetWindowDisplayAffinity(hWnd, _pdwAffinity);
        }
    }

    /// <summary>
    /// A null template name passes a null pointer, and a null instance passes a zero HINSTANCE. The
    /// dialog procedure and init parameter are forwarded unchanged, and the resulting window handle
    /// is returned raw.
    /// </summary>
    [SupportedOSPlatform("windows5.0")]
    [OverloadResolutionPriority(1)]
    internal static unsafe HWND CreateDialogParam(SafeHandle? hInstance, string? lpTemplateName, HWND hWndParent, DLGPROC? lpDialogFunc, LPARAM dwInitParam)
    {
        bool hInstanceAddRef = false;
        try
        {
            fixed (char* lpTemplateName2 = lpTemplateName)
            {
                HINSTANCE __hInstance;
                if (hInstance is not null)
                {
                    hInstance.DangerousAddRef(ref hInstanceAddRef);
                    __hInstance = (HINSTANCE)hInstance.DangerousGetHandle();
                }
                else
                {
                    __hInstance = (HINSTANCE)(IntPtr)0;
                }

                return CreateDialogParam(__hInstance, (PCWSTR)lpTemplateName2, hWndParent, lpDialogFunc, dwInitParam);
            }
        }
        finally
        {
            if (hInstanceAddRef)
            {
                hInstance!.DangerousRelease();
            }
        }
    }

    /// <summary>
    /// Pins the caller's DLGTEMPLATE in place and passes its address. The instance handle is
    /// resolved the same way as in CreateDialogParam.
    /// </summary>
    [SupportedOSPlatform("windows5.0")]
    [OverloadResolutionPriority(1)]
    internal static unsafe HWND CreateDialogIndirectParam(SafeHandle? hInstance, in DLGTEMPLATE lpTemplate, HWND hWndParent, DLGPROC? lpDialogFunc, LPARAM dwInitParam)
    {
        bool hInstanceAddRef = false;
        try
        {
            fixed (DLGTEMPLATE* _lpTemplate = &lpTemplate)
            {
                HINSTANCE __hInstance;
                if (hInstance is not null)
                {
                    hInstance.DangerousAddRef(ref hInstanceAddRef);
                    __hInstance = (HINSTANCE)hInstance.DangerousGetHandle();
                }
                else
                {
                    __hInstance = (HINSTANCE)(IntPtr)0;
                }

                return CreateDialogIndirectParam(__hInstance, _lpTemplate, hWndParent, lpDialogFunc, dwInitParam);
            }
        }
        finally
        {
            if (hInstanceAddRef)
            {
                hInstance!.DangerousRelease();
            }
        }
    }

    /// <summary>
    /// Same argument handling as CreateDialogParam, but the native result comes back as an nint
    /// instead of a window handle.
    /// </summary>
    [SupportedOSPlatform("windows5.0")]
    [OverloadResolutionPriority(1)]
    internal static unsafe nint DialogBoxParam(SafeHandle? hInstance, string? lpTemplateName, HWND hWndParent, DLGPROC? lpDialogFunc, LPARAM dwInitParam)
    {
        bool hInstanceAddRef = false;
        try
        {
            fixed (char* lpTemplateName2 = lpTemplateName)
            {
                HINSTANCE __hInstance;
                if (hInstance is not null)
                {
                    hInstance.DangerousAddRef(ref hInstanceAddRef);
                    __hInstance = (HINSTANCE)hInstance.DangerousGetHandle();
                }
                else
                {
                    __hInstance = (HINSTANCE)(IntPtr)0;
                }

                return DialogBoxParam(__hInstance, (PCWSTR)lpTemplateName2, hWndParent, lpDialogFunc, dwInitParam);
            }
        }
        finally
        {
            if (hInstanceAddRef)
            {
                hInstance!.DangerousRelease();
            }
        }
    }

    /// <summary>
    /// Indirect form of DialogBoxParam. It pins the caller's template by address and keeps the
    /// instance add-ref until the native call returns.
    /// </summary>
    [SupportedOSPlatform("windows5.0")]
    [OverloadResolutionPriority(1)]
    internal static unsafe nint DialogBoxIndirectParam(SafeHandle? hInstance, in DLGTEMPLATE hDialogTemplate, HWND hWndParent, DLGPROC? lpDialogFunc, LPARAM dwInitParam)
    {
        bool hInstanceAddRef = false;
        try
        {
            fixed (DLGTEMPLATE* _hDialogTemplate = &hDialogTemplate)
            {
                HINSTANCE __hInstance;
                if (hInstance is not null)
                {
                    hInstance.DangerousAddRef(ref hInstanceAddRef);
                    __hInstance = (HINSTANCE)hInstance.DangerousGetHandle();
                }
                else
                {
                    __hInstance = (HINSTANCE)(IntPtr)0;
                }

                return DialogBoxIndirectParam(__hInstance, _hDialogTemplate, hWndParent, lpDialogFunc, dwInitParam);
            }
        }
        finally
        {
            if (hInstanceAddRef)
            {
                hInstance!.DangerousRelease();
            }
        }
    }

    /// <summary>
    /// Pins the managed string for the duration of the call and passes it as a PCWSTR.
    /// </summary>
    [SupportedOSPlatform("windows5.0")]
    [OverloadResolutionPriority(1)]
    internal static unsafe BOOL SetDlgItemText(HWND hDlg, int nIDDlgItem, string lpString)
    {
        fixed (char* lpString2 = lpString)
        {
            return SetDlgItemText(hDlg, nIDDlgItem, (PCWSTR)lpString2);
        }
    }

    /// <summary>
    /// The span's length is passed as the buffer capacity, so the native side is limited to the
    /// caller's buffer. The returned uint is the native result unchanged. An empty span pins as a
    /// null pointer with a capacity of 0.
    /// </summary>
    [SupportedOSPlatform("windows5.0")]
    internal static unsafe uint GetDlgItemText(HWND hDlg, int nIDDlgItem, Span<char> lpString)
    {
        // GetPinnableReference gives a reference to element 0, or a null reference for an empty
        // span. Taking its address under fixed keeps the buffer from moving during the call.
        fixed (char* _lpString = &lpString.GetPinnableReference())
        {
            return GetDlgItemText(hDlg, nIDDlgItem, (PWSTR)_lpString, lpString.Length);
        }
    }

    /// <summary>
    /// Pins the caller's MSG and forwards nCode unchanged.
    /// </summary>
    [SupportedOSPlatform("windows5.0")]
    [OverloadResolutionPriority(1)]
    internal static unsafe BOOL CallMsgFilter(in MSG lpMsg, int nCode)
    {
        fixed (MSG* _lpMsg = &lpMsg)
        {
            return CallMsgFilter(_lpMsg, nCode);
        }
    }

    /// <summary>
    /// Only the source is managed. The destination is a raw PSTR whose size the caller must ensure,
    /// because no length is passed.
    /// </summary>
    [SupportedOSPlatform("windows5.0")]
    [OverloadResolutionPriority(1)]
    internal static unsafe BOOL CharToOem(string pSrc, PSTR pDst)
    {
        fixed (char* pSrc2 = pSrc)
        {
            return CharToOem((PCWSTR)pSrc2, pDst);
        }
    }

    /// <summary>
    /// cchDstLength goes to the native function unchanged; the wrapper does not compare it with any
    /// buffer.
    /// </summary>
    [SupportedOSPlatform("windows5.0")]
    [OverloadResolutionPriority(1)]
    internal static unsafe BOOL CharToOemBuff(string lpszSrc, PSTR lpszDst, uint cchDstLength)
    {
        fixed (char* lpszSrc2 = lpszSrc)
        {
            return CharToOemBuff((PCWSTR)lpszSrc2, lpszDst, cchDstLength);
        }
    }

    /// <summary>
    /// Converts in place within the caller's span, and the span is narrowed afterwards.
    /// </summary>
    [SupportedOSPlatform("windows5.0")]
    [OverloadResolutionPriority(1)]
    internal static unsafe PWSTR CharUpper(ref Span<char> lpsz)
    {
        // The span must contain a NUL character, because the native function works on a terminated
        // string. Checking before pinning makes a missing terminator throw ArgumentException
        // instead of reaching native code.
        if (lpsz != null && !lpsz.Contains('\0'))
        {
            throw new ArgumentException("Required null terminator missing.", nameof(lpsz));
        }

        // The buffer stays pinned across the call and while its length is read back.
        fixed (char* _lpsz = &lpsz.GetPinnableReference())
        {
            PWSTR __lpsz = (PWSTR)_lpsz;
            PWSTR result = CharUpper(__lpsz);
            // Shrinks the caller's span to the Length that the PWSTR view of the same buffer
            // reports. This is why the span is passed by ref.
            lpsz = lpsz.Slice(0, __lpsz.Length);
            return result;
        }
    }

    /// <summary>
    /// cchLength, not the span length, tells the native function how many characters to convert;
    /// the wrapper does not relate the two values.
    /// </summary>
    [SupportedOSPlatform("windows5.0")]
    [OverloadResolutionPriority(1)]
    internal static unsafe uint CharUpperBuff(ref Span<char> lpsz, uint cchLength)
    {
        // The same terminator requirement as CharUpper applies, even though a count is also
        // passed.
        if (lpsz != null && !lpsz.Contains('\0'))
        {
            throw new ArgumentException("Required null terminator missing.", nameof(lpsz));
        }

        fixed (char* _lpsz = &lpsz.GetPinnableReference())
        {
            PWSTR __lpsz = (PWSTR)_lpsz;
            uint result = CharUpperBuff(__lpsz, cchLength);
            // After conversion the caller's span is narrowed to the Length that PWSTR reports for
            // the buffer. The returned uint is the native result.
            lpsz = lpsz.Slice(0, __lpsz.Length);
            return result;
        }
    }

    /// <summary>
    /// Lower-case counterpart of CharUpper, with the same NUL check, in-place conversion and
    /// narrowing of the caller's span.
    /// </summary>
    [SupportedOSPlatform("windows5.0")]
    [OverloadResolutionPriority(1)]
    internal static unsafe PWSTR CharLower(ref Span<char> lpsz)
    {
        if (lpsz != null && !lpsz.Contains('\0'))
        {
            throw new ArgumentException("Required null terminator missing.", nameof(lpsz));
        }

        fixed (char* _lpsz = &lpsz.GetPinnableReference())
        {
            PWSTR __lpsz = (PWSTR)_lpsz;
            PWSTR result = CharLower(__lpsz);
            lpsz = lpsz.Slice(0, __lpsz.Length);
            return result;
        }
    }

    /// <summary>
    /// Lower-case counterpart of CharUpperBuff. cchLength is forwarded as given, and the span is
    /// narrowed afterwards.
    /// </summary>
    [SupportedOSPlatform("windows5.0")]
    [OverloadResolutionPriority(1)]
    internal static unsafe uint CharLowerBuff(ref Span<char> lpsz, uint cchLength)
    {
        if (lpsz != null && !lpsz.Contains('\0'))
        {
            throw new ArgumentException("Required null terminator missing.", nameof(lpsz));
        }

        fixed (char* _lpsz = &lpsz.GetPinnableReference())
        {
            PWSTR __lpsz = (PWSTR)_lpsz;
            uint result = CharLowerBuff(__lpsz, cchLength);
            lpsz = lpsz.Slice(0, __lpsz.Length);
            return result;
        }
    }

    /// <summary>
    /// Pins the string and returns the native result pointer unchanged; the pin ends when this
    /// method returns.
    /// </summary>
    [SupportedOSPlatform("windows5.0")]
    [OverloadResolutionPriority(1)]
    internal static unsafe PWSTR CharNext(string lpsz)
    {
        fixed (char* lpsz2 = lpsz)
        {
            return CharNext((PCWSTR)lpsz2);
        }
    }

    /// <summary>
    /// Each string is pinned separately. The native function relates the two pointers, so callers
    /// are expected to pass positions within the same text.
    /// </summary>
    [SupportedOSPlatform("windows5.0")]
    [OverloadResolutionPriority(1)]
    internal static unsafe PWSTR CharPrev(string lpszStart, string lpszCurrent)
    {
        fixed (char* lpszCurrent2 = lpszCurrent)
        {
            fixed (char* lpszStart2 = lpszStart)
            {
                return CharPrev((PCWSTR)lpszStart2, (PCWSTR)lpszCurrent2);
            }
        }
    }

    /// <summary>
    /// The handle count comes from the span length cast to uint, so a span of 3 handles passes 3.
    /// An empty span passes a null array pointer with a count of 0.
    /// </summary>
    [SupportedOSPlatform("windows5.1.2600")]
    internal static unsafe WAIT_EVENT MsgWaitForMultipleObjects(ReadOnlySpan<HANDLE> pHandles, BOOL fWaitAll, uint dwMilliseconds, QUEUE_STATUS_FLAGS dwWakeMask)
    {
        fixed (HANDLE* _pHandles = &pHandles.GetPinnableReference())
        {
            return MsgWaitForMultipleObjects((uint)pHandles.Length, _pHandles, fWaitAll, dwMilliseconds, dwWakeMask);
        }
    }

    /// <summary>
    /// Derives the count from the span length in the same way as MsgWaitForMultipleObjects, then
    /// forwards the wake mask and flags unchanged.
    /// </summary>
    [SupportedOSPlatform("windows5.1.2600")]
    internal static unsafe WAIT_EVENT MsgWaitForMultipleObjectsEx(ReadOnlySpan<HANDLE> pHandles, uint dwMilliseconds, QUEUE_STATUS_FLAGS dwWakeMask, MSG_WAIT_FOR_MULTIPLE_OBJECTS_EX_FLAGS dwFlags)
    {
        fixed (HANDLE* _pHandles = &pHandles.GetPinnableReference())
        {
            return MsgWaitForMultipleObjectsEx((uint)pHandles.Length, _pHandles, dwMilliseconds, dwWakeMask, dwFlags);
        }
    }

    /// <summary>
    /// A null instance passes a zero HINSTANCE. The loaded table is wrapped with ownsHandle true,
    /// so disposing the wrapper runs its release logic.
    /// </summary>
    [SupportedOSPlatform("windows5.0")]
    [OverloadResolutionPriority(1)]
    internal static unsafe DestroyAcceleratorTableSafeHandle LoadAccelerators(SafeHandle? hInstance, string lpTableName)
    {
        bool hInstanceAddRef = false;
        try
        {
            fixed (char* lpTableName2 = lpTableName)
            {
                HINSTANCE __hInstance;
                if (hInstance is not null)
                {
                    hInstance.DangerousAddRef(ref hInstanceAddRef);
                    __hInstance = (HINSTANCE)hInstance.DangerousGetHandle();
                }
                else
                {
                    __hInstance = (HINSTANCE)(IntPtr)0;
                }

                // The wrapper is built while the instance add-ref and the name pin are still in
                // place. Both are undone only after construction, in the finally block.
                return new DestroyAcceleratorTableSafeHandle((nint)LoadAccelerators(__hInstance, (PCWSTR)lpTableName2), true);
            }
        }
        finally
        {
            if (hInstanceAddRef)
            {
                hInstance!.DangerousRelease();
            }
        }
    }

    /// <summary>
    /// The entry count is the span length; four ACCEL entries, for example, pass a count of 4. The
    /// new table is owned by the returned wrapper.
    /// </summary>
    [SupportedOSPlatform("windows5.0")]
    internal static unsafe DestroyAcceleratorTableSafeHandle CreateAcceleratorTable(ReadOnlySpan<ACCEL> paccel)
    {
        fixed (ACCEL* _paccel = &paccel.GetPinnableReference())
        {
            return new DestroyAcceleratorTableSafeHandle((nint)CreateAcceleratorTable(_paccel, paccel.Length), true);
        }
    }

    /// <summary>
    /// The source table must be non-null. The destination span's length is passed as the number of
    /// entries it can hold, and an empty span gives a null destination pointer with a count of 0.
    /// </summary>
    [SupportedOSPlatform("windows5.0")]
    internal static unsafe int CopyAcceleratorTable(SafeHandle hAccelSrc, Span<ACCEL> lpAccelDst)
    {
        bool hAccelSrcAddRef = false;
        try
        {
            fixed (ACCEL* _lpAccelDst = &lpAccelDst.GetPinnableReference())
            {
                HACCEL __hAccelSrc;
                if (hAccelSrc is not null)
                {
                    hAccelSrc.DangerousAddRef(ref hAccelSrcAddRef);
                    __hAccelSrc = (HACCEL)hAccelSrc.DangerousGetHandle();
                }
                else
                {
                    throw new ArgumentNullException(nameof(hAccelSrc));
                }

                return CopyAcceleratorTable(__hAccelSrc, _lpAccelDst, lpAccelDst.Length);
            }
        }
        finally
        {
            if (hAccelSrcAddRef)
            {
                hAccelSrc.DangerousRelease();
            }
        }
    }

    /// <summary>
    /// Pins the message and requires a non-null accelerator table, which is held by an add-ref
    /// during the call. The window handle is raw and passed through.
    /// </summary>
    [SupportedOSPlatform("windows5.0")]
    [OverloadResolutionPriority(1)]
    internal static unsafe int TranslateAccelerator(HWND hWnd, SafeHandle hAccTable, in MSG lpMsg)
    {
        bool hAccTableAddRef = false;
        try
        {
            fixed (MSG* _lpMsg = &lpMsg)
            {
                HACCEL __hAccTable;
                if (hAccTable is not null)
                {
                    hAccTable.DangerousAddRef(ref hAccTableAddRef);
                    __hAccTable = (HACCEL)hAccTable.DangerousGetHandle();
                }
                else
                {
                    throw new ArgumentNullException(nameof(hAccTable));
                }

                return TranslateAccelerator(hWnd, __hAccTable, _lpMsg);
            }
        }
        finally
        {
            if (hAccTableAddRef)
            {
                hAccTable.DangerousRelease();
            }
        }
    }

    /// <summary>
    /// Resolves the instance the same way as LoadAccelerators and wraps the loaded menu with
    /// ownsHandle true.
    /// </summary>
    [SupportedOSPlatform("windows5.0")]
    [OverloadResolutionPriority(1)]
    internal static unsafe DestroyMenuSafeHandle LoadMenu(SafeHandle? hInstance, string lpMenuName)
    {
        bool hInstanceAddRef = false;
        try
        {
            fixed (char* lpMenuName2 = lpMenuName)
            {
                HINSTANCE __hInstance;
                if (hInstance is not null)
                {
                    hInstance.DangerousAddRef(ref hInstanceAddRef);
                    __hInstance = (HINSTANCE)hInstance.DangerousGetHandle();
                }
                else
                {
                    __hInstance = (HINSTANCE)(IntPtr)0;
                }

                return new DestroyMenuSafeHandle((nint)LoadMenu(__hInstance, (PCWSTR)lpMenuName2), true);
            }
        }
        finally
        {
            if (hInstanceAddRef)
            {
                hInstance!.DangerousRelease();
            }
        }
    }

    /// <summary>
    /// The suffix is needed because C# cannot overload on return type alone, and this method's
    /// parameter list matches the raw LoadMenuIndirect overload. The result is wrapped with
    /// ownsHandle true.
    /// </summary>
    [SupportedOSPlatform("windows5.0")]
    [OverloadResolutionPriority(1)]
    internal static unsafe DestroyMenuSafeHandle LoadMenuIndirect_SafeHandle(void* lpMenuTemplate)
    {
        return new DestroyMenuSafeHandle((nint)LoadMenuIndirect(lpMenuTemplate), true);
    }

    [SupportedOSPlatform("windows5.0")]
    [OverloadResolutionPriority(1)]
    internal static DestroyMenuSafeHandle GetMenu_SafeHandle(HWND hWnd)
    {
        // ownsHandle is false because the menu is only obtained from the window, not created here.
        // Disposing this wrapper therefore never runs its release logic.
        return new DestroyMenuSafeHandle((nint)GetMenu(hWnd), false);
    }

    /// <summary>
    /// A null SafeHandle becomes a zero HMENU, where IsMenu would throw. Any non-null menu is held
    /// by an add-ref until the native call returns.
    /// </summary>
    [SupportedOSPlatform("windows5.0")]
    [OverloadResolutionPriority(1)]
    internal static BOOL SetMenu(HWND hWnd, SafeHandle hMenu)
    {
        bool hMenuAddRef = false;
        try
        {
            HMENU __hMenu;
            if (hMenu is not null)
            {
                hMenu.DangerousAddRef(ref hMenuAddRef);
                __hMenu = (HMENU)hMenu.DangerousGetHandle();
            }
            else
            {
                __hMenu = (HMENU)(IntPtr)0;
            }

            return SetMenu(hWnd, __hMenu);
        }
        finally
        {
            if (hMenuAddRef)
            {
                hMenu.DangerousRelease();
            }
        }
    }

    /// <summary>
    /// Requires a non-null menu and pins the new item text. cmd, cmdInsert and flags are forwarded
    /// unchanged.
    /// </summary>
    [OverloadResolutionPriority(1)]
    internal static unsafe BOOL ChangeMenu(SafeHandle hMenu, uint cmd, string lpszNewItem, uint cmdInsert, uint flags)
    {
        bool hMenuAddRef = false;
        try
        {
            fixed (char* lpszNewItem2 = lpszNewItem)
            {
                HMENU __hMenu;
                if (hMenu is not null)
                {
                    hMenu.DangerousAddRef(ref hMenuAddRef);
                    __hMenu = (HMENU)hMenu.DangerousGetHandle();
                }
                else
                {
                    throw new ArgumentNullException(nameof(hMenu));
                }

                return ChangeMenu(__hMenu, cmd, (PCWSTR)lpszNewItem2, cmdInsert, flags);
            }
        }
        finally
        {
            if (hMenuAddRef)
            {
                hMenu.DangerousRelease();
            }
        }
    }

    /// <summary>
    /// The menu handle must be non-null and is held by an add-ref during the call. The window, item
    /// identifier and highlight flags reach the native function unchanged.
    /// </summary>
    [SupportedOSPlatform("windows5.0")]
    [OverloadResolutionPriority(1)]
    internal static BOOL HiliteMenuItem(HWND hWnd, SafeHandle hMenu, uint uIDHiliteItem, uint uHilite)
    {
        bool hMenuAddRef = false;
        try
        {
            HMENU __hMenu;
            if (hMenu is not null)
            {
                hMenu.DangerousAddRef(ref hMenuAddRef);
                __hMenu = (HMENU)hMenu.DangerousGetHandle();
            }
            else
            {
                throw new ArgumentNullException(nameof(hMenu));
            }

            return HiliteMenuItem(hWnd, __hMenu, uIDHiliteItem, uHilite);
        }
        finally
        {
            if (hMenuAddRef)
            {
                hMenu.DangerousRelease();
            }
        }
    }
}
