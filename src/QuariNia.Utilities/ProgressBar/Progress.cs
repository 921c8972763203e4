/*
 * Keeps a static flag, true at start, that HideCancelButton clears for good.
 */
namespace QuariNia.ProgressBar;

public static class Progress
{
    public static bool IsCancelButtonVisible { get; private set; } = true;

    public static void HideCancelButton()
    {
        IsCancelButtonVisible = false;
    }
}
