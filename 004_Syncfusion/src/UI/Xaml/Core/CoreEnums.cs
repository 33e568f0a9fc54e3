namespace Syncfusion.UI.Xaml.Core
{
    /// <summary>
    /// The built-in layouts of <see cref="SfShimmer"/>; Custom shows its CustomLayout.
    /// </summary>
    public enum ShimmerType
    {
        CirclePersona,
        SquarePersona,
        Profile,
        Article,
        Video,
        Feed,
        Shopping,
        Custom
    }

    public enum ShimmerWaveDirection
    {
        Default,
        LeftToRight,
        TopToBottom,
        RightToLeft,
        BottomToTop
    }

    /// <summary>
    /// The built-in avatar pictures of <see cref="SfAvatarView"/>.
    /// </summary>
    public enum AvatarCharacter
    {
        Avatar1
    }

    public enum AvatarContentType
    {
        Default,
        Initials,
        AvatarCharacter,
        CustomImage,
        Group,
        CustomContent
    }

    public enum AvatarInitialsType
    {
        SingleCharacter,
        DoubleCharacter
    }

    public enum AvatarShape
    {
        Circle,
        Square,
        Custom
    }

    public enum AvatarSize
    {
        ExtraSmall,
        Small,
        Medium,
        Large,
        ExtraLarge
    }

    /// <summary>
    /// Sizes of the preset <see cref="AvatarSize"/> values, in pixels.
    /// </summary>
    internal static class AvatarViewSizeTable
    {
        internal const double ExtraSmallSize = 24;
        internal const double SmallSize = 32;
        internal const double MediumSize = 40;
        internal const double LargeSize = 48;
        internal const double ExtraLargeSize = 64;
        internal const double ExtraSmallFontSize = 10;
        internal const double SmallFontSize = 12;
        internal const double MediumFontSize = 16;
        internal const double LargeFontSize = 18;
        internal const double ExtraLargeFontSize = 24;
        internal const double SquareAvatarStyleCornerRadius = 4;
    }
}
