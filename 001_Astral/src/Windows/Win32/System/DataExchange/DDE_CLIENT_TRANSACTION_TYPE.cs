using System.CodeDom.Compiler;

namespace Windows.Win32.System.DataExchange;

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.183+73e6125f79.RR")]
internal enum DDE_CLIENT_TRANSACTION_TYPE : uint
{
    XTYP_ADVSTART = 0x1030u,
    XTYP_ADVSTOP = 0x8040u,
    XTYP_EXECUTE = 0x4050u,
    XTYP_POKE = 0x4090u,
    XTYP_REQUEST = 0x20b0u,
    XTYP_ADVDATA = 0x4010u,
    XTYP_ADVREQ = 0x2022u,
    XTYP_CONNECT = 0x1062u,
    XTYP_CONNECT_CONFIRM = 0x8072u,
    XTYP_DISCONNECT = 0x80c2u,
    XTYP_MONITOR = 0x80f2u,
    XTYP_REGISTER = 0x80a2u,
    XTYP_UNREGISTER = 0x80d2u,
    XTYP_WILDCONNECT = 0x20e2u,
    XTYP_XACT_COMPLETE = 0x8080u,
}
