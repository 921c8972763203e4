// Replaces PlaySoundAction of the Microsoft.Xaml.Behaviors.Wpf package, which the registry does not serve: only what this code calls.
namespace Microsoft.Xaml.Behaviors.Media
{
    public class PlaySoundAction
    {
    }
}
