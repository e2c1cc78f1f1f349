/*
 * Two dialog modes with explicit hexadecimal values, zero for the web view.
 */
namespace NativeDialogModes
{
    public enum eModes
    {
        WEBVIEW_DIALOG_MODE = 0x00000000,
        FAST_APP_SWITCH_SHARE_DIALOG = 0x00000001,
    }

}
