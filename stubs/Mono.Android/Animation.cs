// Stand-in for Android's StateListAnimator (Android.Animation): the animations a view runs as its state changes; an empty one runs none.
namespace Android.Animation
{
    public class StateListAnimator
    {
    }
}
