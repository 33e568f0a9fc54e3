using System.CodeDom.Compiler;
using System.Runtime.InteropServices;
using Windows.Win32.Foundation;

namespace Windows.Win32.System.DataExchange;

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.183+73e6125f79.RR")]
[StructLayout(LayoutKind.Sequential)]
internal partial struct CONVINFO
{
    internal uint cb;
    internal nuint hUser;
    internal HCONV hConvPartner;
    internal HSZ hszSvcPartner;
    internal HSZ hszServiceReq;
    internal HSZ hszTopic;
    internal HSZ hszItem;
    internal uint wFmt;
    internal DDE_CLIENT_TRANSACTION_TYPE wType;
    internal CONVINFO_STATUS wStatus;
    internal CONVINFO_CONVERSATION_STATE wConvst;
    internal uint wLastError;
    internal HCONVLIST hConvList;
    internal CONVCONTEXT ConvCtxt;
    internal HWND hwnd;
    internal HWND hwndPartner;
}
