/*
 * Renders one avatar inside a templated control. It can show a picture, an embedded character
 * image, text initials, custom content, or a group of up to three entries, and whichever it builds
 * goes into the template's ContentPresenter named contentPresenter inside the Border named
 * rootBorder. OnApplyTemplate finds those two parts and runs UpdateControl, which builds the
 * content first, then sizes the border, then rounds its corners from that size. Every dependency
 * property has a static change callback that casts the sender and forwards to an instance handler,
 * and that handler redoes only the affected piece, usually gated on the current ContentType. Until
 * the template is applied, most visual effects are skipped because both part fields are still
 * null.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using System;
using System.Collections;
using System.Collections.Specialized;
using System.IO;
using System.Reflection;
using Windows.Storage.Streams;
using Syncfusion.Core.WinUI;
using Windows.Storage;
using Microsoft.UI.Xaml.Media.Imaging;

namespace Syncfusion.UI.Xaml.Core
{
	/// <summary>
	/// Fields hold the elements built for the current content so later property changes can reach
	/// them; imageView and groupViewGrid are reused across rebuilds, while text blocks and group
	/// borders are recreated.
	/// </summary>
	public class SfAvatarView : Control
	{
        #region Constructor
        /// <summary>
        /// Initializes a new instance of <see cref="SfAvatarView"/> class. 
        /// </summary>
        public SfAvatarView()
        {
            // The default style looked up by this key supplies the template that must contain the
            // rootBorder and contentPresenter parts.
            this.DefaultStyleKey = typeof(SfAvatarView);
            // The handler only calls LicenseHelper.ValidateLicense with this control's XamlRoot,
            // which exists once the control is in a visual tree.
            this.Loaded += SfAvatarView_Loaded;
        }
        #endregion

        #region Fields  
        /// <summary>
        /// Template parts stay null until OnApplyTemplate; every method that touches them checks
        /// for null first.
        /// </summary>
        private Border? rootBorder;
        private ContentPresenter? contentPresenter;
        /// <summary>
        /// SetInitials replaces this on each call, while OnInitialsTypePropertyChanged and
        /// OnFontSizePropertyChanged update the most recent instance in place.
        /// </summary>
        private TextBlock? initialsView;
        /// <summary>
        /// Created lazily once and shared by SetImage, SetAvatarImage and
        /// OnImageSourcePropertyChanged, so custom pictures and character images reuse one Image
        /// element.
        /// </summary>
        private Image? imageView;
        /// <summary>
        /// One text block per group slot, recreated for each filled slot on every group rebuild and
        /// kept so OnFontSizePropertyChanged can resize group initials.
        /// </summary>
        private TextBlock? primaryTextBlock;
        private TextBlock? secondaryTextBlock;
        private TextBlock? tertiatyTextBlock;
        /// <summary>
        /// Reused across group rebuilds: SetGroupView clears its children, columns and rows rather
        /// than creating a new grid.
        /// </summary>
        private Grid? groupViewGrid;
        /// <summary>
        /// One border per group slot, in item order: primary holds the first item, secondary the
        /// second, tertairy the third.
        /// </summary>
        private Border? primaryBorder;
        private Border? secondaryBorder;
        private Border? tertairyBorder;
        /// <summary>
        /// Prefix of the embedded resource names; the AvatarCharacter member name and ".png" are
        /// appended, so Avatar1 gives this prefix followed by "Avatar1.png".
        /// </summary>
        private readonly string imagePath = "Syncfusion.Core.WinUI.Controls.AvatarView.AvatarCharacterImages.";

        #endregion

        #region Overrides

        /// <summary>
        /// Invoked whenever application code or internal processes (such as a rebuilding layout pass) call <see cref="Control.ApplyTemplate()"/>.
        /// </summary>
        protected override void OnApplyTemplate()
        {
            // The base call runs first so the template is in place before GetTemplateChild
            // searches it.
            base.OnApplyTemplate();

            // The "as" casts yield null when a part is missing or of another type, which later
            // code tolerates.
            rootBorder = GetTemplateChild("rootBorder") as Border;
            contentPresenter = GetTemplateChild("contentPresenter") as ContentPresenter;
            // Property callbacks that fired before the template existed could not touch the parts,
            // so all current values are applied here in one pass.
            UpdateControl();
        }

        #endregion

        #region Interface Dependency Property Registration
        public static readonly DependencyProperty ImageSourceProperty = DependencyProperty.Register(nameof(ImageSource), typeof(ImageSource), typeof(SfAvatarView), new PropertyMetadata(null, OnImageSourcePropertyChanged));
        public static readonly DependencyProperty AvatarShapeProperty = DependencyProperty.Register(nameof(AvatarShape), typeof(AvatarShape), typeof(SfAvatarView), new PropertyMetadata(AvatarShape.Circle, OnAvatarShapePropertyChanged));
        public static readonly DependencyProperty AvatarSizeProperty = DependencyProperty.Register(nameof(AvatarSize), typeof(AvatarSize), typeof(SfAvatarView), new PropertyMetadata(AvatarSize.Small, OnAvatarSizePropertyChanged));
        /// <summary>
        /// Only used when AvatarShape is Custom; the other shapes take their radius from the size
        /// of rootBorder or from the size table.
        /// </summary>
        public static readonly DependencyProperty CornerRadiusProperty = DependencyProperty.Register(nameof(CornerRadius), typeof(CornerRadius), typeof(SfAvatarView), new PropertyMetadata(new CornerRadius(0), OnCornerRadiusPropertyChanged));
        /// <summary>
        /// Height and Width are declared on this class with the base FrameworkElement names, so
        /// code typed as SfAvatarView reaches these; they size rootBorder only when AvatarShape is
        /// Custom, and the default of 0 gives a zero-size border until set.
        /// </summary>
        public static readonly DependencyProperty HeightProperty = DependencyProperty.Register(nameof(Height), typeof(double), typeof(SfAvatarView), new PropertyMetadata((double)0, OnHeightPropertyChanged));
        public static readonly DependencyProperty WidthProperty = DependencyProperty.Register(nameof(Width), typeof(double), typeof(SfAvatarView), new PropertyMetadata((double)0, OnWidthPropertyChanged));
        /// <summary>
        /// The 18.0 default is used only when AvatarShape is Custom; every other shape takes its
        /// font size from the size table by AvatarSize.
        /// </summary>
        public static readonly DependencyProperty FontSizeProperty = DependencyProperty.Register(nameof(FontSize), typeof(double), typeof(SfAvatarView), new PropertyMetadata(18.0, OnFontSizePropertyChanged));
        public static readonly DependencyProperty ContentTypeProperty = DependencyProperty.Register(nameof(ContentType), typeof(AvatarContentType), typeof(SfAvatarView), new PropertyMetadata(AvatarContentType.Default, OnContentTypePropertyChanged));
        /// <summary>
        /// AvatarName shares the InitialsType callback, because either change means the initials
        /// text must be recomputed.
        /// </summary>
        public static readonly DependencyProperty AvatarNameProperty = DependencyProperty.Register(nameof(AvatarName), typeof(string), typeof(SfAvatarView), new PropertyMetadata(string.Empty, OnInitialsTypePropertyChanged));
        public static readonly DependencyProperty InitialsTypeProperty = DependencyProperty.Register(nameof(InitialsType), typeof(AvatarInitialsType), typeof(SfAvatarView), new PropertyMetadata(AvatarInitialsType.SingleCharacter, OnInitialsTypePropertyChanged));
        public static readonly DependencyProperty AvatarCharacterProperty = DependencyProperty.Register(nameof(AvatarCharacter), typeof(AvatarCharacter), typeof(SfAvatarView), new PropertyMetadata(AvatarCharacter.Avatar1, OnAvatarCharacterPropertyChanged));
        /// <summary>
        /// GroupSource and the four member paths below share one callback, so changing any path
        /// also rebuilds the group.
        /// </summary>
        public static readonly DependencyProperty GroupSourceProperty = DependencyProperty.Register(nameof(GroupSource), typeof(IEnumerable), typeof(SfAvatarView), new PropertyMetadata(null, OnGroupSourcePropertyChanged));
        public static readonly DependencyProperty BackgroundColorMemberPathProperty = DependencyProperty.Register(nameof(BackgroundColorMemberPath), typeof(string), typeof(SfAvatarView), new PropertyMetadata(string.Empty, OnGroupSourcePropertyChanged));
        public static readonly DependencyProperty InitialsColorMemberPathProperty = DependencyProperty.Register(nameof(InitialsColorMemberPath), typeof(string), typeof(SfAvatarView), new PropertyMetadata(string.Empty, OnGroupSourcePropertyChanged));
        public static readonly DependencyProperty InitialsMemberPathProperty = DependencyProperty.Register(nameof(InitialsMemberPath), typeof(string), typeof(SfAvatarView), new PropertyMetadata(string.Empty, OnGroupSourcePropertyChanged));
        public static readonly DependencyProperty ImageSourceMemberPathProperty = DependencyProperty.Register(nameof(ImageSourceMemberPath), typeof(string), typeof(SfAvatarView), new PropertyMetadata(string.Empty, OnGroupSourcePropertyChanged));
        /// <summary>
        /// ContentMemberPath has no change callback, so a new value appears only at the next group
        /// rebuild.
        /// </summary>
        public static readonly DependencyProperty ContentMemberPathProperty = DependencyProperty.Register(nameof(ContentMemberPath), typeof(string), typeof(SfAvatarView), new PropertyMetadata(string.Empty));
        /// <summary>
        /// Content and ContentTemplate share OnContentChanged, which re-shows them for
        /// CustomContent or re-runs the Default priority.
        /// </summary>
        public static readonly DependencyProperty ContentProperty = DependencyProperty.Register(nameof(Content), typeof(Object), typeof(SfAvatarView), new PropertyMetadata(null, OnContentChanged));
        public static readonly DependencyProperty ContentTemplateProperty = DependencyProperty.Register(nameof(ContentTemplate), typeof(DataTemplate), typeof(SfAvatarView), new PropertyMetadata(null, OnContentChanged));
        #endregion

        #region Interface Properties

        /// <summary>
        /// Gets or sets ContentMemberPath.
        /// </summary>
        public string ContentMemberPath
        {
            get { return (string)GetValue(ContentMemberPathProperty); }
            set { SetValue(ContentMemberPathProperty, value); }
        }

        /// <summary>
        /// Gets or sets ImageSourceMemberPath.
        /// </summary>
        public string ImageSourceMemberPath
        {
            get { return (string)GetValue(ImageSourceMemberPathProperty); }
            set { SetValue(ImageSourceMemberPathProperty, value); }
        }

        /// <summary>
        /// Gets or sets InitialsMemberPath.
        /// </summary>
        public string InitialsMemberPath
        {
            get { return (string)GetValue(InitialsMemberPathProperty); }
            set { SetValue(InitialsMemberPathProperty, value); }
        }

        /// <summary>
        /// Gets or sets InitialsColorMemberPath.
        /// </summary>
        public string InitialsColorMemberPath
        {
            get { return (string)GetValue(InitialsColorMemberPathProperty); }
            set { SetValue(InitialsColorMemberPathProperty, value); }
        }

        /// <summary>
        /// Gets or sets BackgroundColorMemberPath.
        /// </summary>
        public string BackgroundColorMemberPath
        {
            get { return (string)GetValue(BackgroundColorMemberPathProperty); }
            set { SetValue(BackgroundColorMemberPathProperty, value); }
        }

        /// <summary>
        /// Gets or sets GroupSource.
        /// </summary>
        public IEnumerable GroupSource
        {
            get { return (IEnumerable)GetValue(GroupSourceProperty); }
            set { SetValue(GroupSourceProperty, value); }
        }

        /// <summary>
        /// Gets or sets ContentType.
        /// </summary>
        public AvatarContentType ContentType
        {
            get { return (AvatarContentType)GetValue(ContentTypeProperty); }
            set { SetValue(ContentTypeProperty, value); }
        }

        /// <summary>
        /// Gets or sets AvatarCharacter.
        /// </summary>
        public AvatarCharacter AvatarCharacter
        {
            get { return (AvatarCharacter)GetValue(AvatarCharacterProperty); }
            set { SetValue(AvatarCharacterProperty, value); }
        }

        /// <summary>
        /// Gets or sets AvatarName.
        /// </summary>
        public string AvatarName
        {
            get { return (string)GetValue(AvatarNameProperty); }
            set { SetValue(AvatarNameProperty, value); }
        }

        /// <summary>
        /// Gets or sets InitialsType.
        /// </summary>
        public AvatarInitialsType InitialsType
        {
            get { return (AvatarInitialsType)GetValue(InitialsTypeProperty); }
            set { SetValue(InitialsTypeProperty, value); }
        }

        /// <summary>
        /// Gets or sets ImageSource.
        /// </summary>
        public ImageSource ImageSource
        {
            get { return (ImageSource)GetValue(ImageSourceProperty); }
            set { SetValue(ImageSourceProperty, value); }
        }

        /// <summary>
        /// Gets or sets AvatarShape.
        /// </summary>
        public AvatarShape AvatarShape
        {
            get { return (AvatarShape)GetValue(AvatarShapeProperty); }
            set { SetValue(AvatarShapeProperty, value); }
        }

        /// <summary>
        /// Gets or sets AvatarSize.
        /// </summary>
        public AvatarSize AvatarSize
        {
            get { return (AvatarSize)GetValue(AvatarSizeProperty); }
            set { SetValue(AvatarSizeProperty, value); }
        }

        /// <summary>
        /// Gets or sets CornerRadius.
        /// </summary>
        public CornerRadius CornerRadius
        {
            get { return (CornerRadius)GetValue(CornerRadiusProperty); }
            set { SetValue(CornerRadiusProperty, value); }
        }

        /// <summary>
        /// Gets or sets Height.
        /// </summary>
        public double Height
        {
            get { return (double)GetValue(HeightProperty); }
            set { SetValue(HeightProperty, value); }
        }

        /// <summary>
        /// Gets or sets Width.
        /// </summary>
        public double Width
        {
            get { return (double)GetValue(WidthProperty); }
            set { SetValue(WidthProperty, value); }
        }

        /// <summary>
        /// Gets or sets FontSize.
        /// </summary>
        public double FontSize
        {
            get { return (double)GetValue(FontSizeProperty); }
            set { SetValue(FontSizeProperty, value); }
        }

        /// <summary>
        /// Gets or sets Content.
        /// </summary>
        public Object Content
        {
            get { return GetValue(ContentProperty); }
            set { SetValue(ContentProperty, value); }
        }

        /// <summary>
        /// Gets or sets ContentTemplate.
        /// </summary>
        public DataTemplate ContentTemplate
        {
            get { return (DataTemplate)GetValue(ContentTemplateProperty); }
            set { SetValue(ContentTemplateProperty, value); }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Runs on every Loaded event, so it repeats each time the control re-enters the visual
        /// tree.
        /// </summary>
        private void SfAvatarView_Loaded(object sender, RoutedEventArgs e)
        {
            LicenseHelper.ValidateLicense(this.XamlRoot, false);
        }

        /// <summary>
        /// Update all the controls.
        /// </summary>
        private void UpdateControl()
        {
            // The order matters: content is built first, then UpdateAvatarSize sets
            // rootBorder.Height, which UpdateAvatarShape reads for the Circle radius.
            UpdateAvatarContentType();
            UpdateAvatarSize();
            UpdateAvatarShape();
        }

        /// <summary>
        /// Updates the shape of the avatar.
        /// </summary>
        private void UpdateAvatarShape()
        {
            if (rootBorder != null)
                switch (AvatarShape)
                {
                    case AvatarShape.Circle:
                        // Half the border height, truncated to an int: a height of 41 gives a
                        // uniform radius of 20, which makes a square border a circle.
                        rootBorder.CornerRadius = new CornerRadius((int)(rootBorder.Height / 2));
                        break;
                    case AvatarShape.Square:
                        rootBorder.CornerRadius = new CornerRadius(AvatarViewSizeTable.SquareAvatarStyleCornerRadius);
                        break;
                    case AvatarShape.Custom:
                        rootBorder.CornerRadius = this.CornerRadius;
                        break;
                }
        }

        /// <summary>
        /// Updates the size of the avatar.
        /// </summary>
        private void UpdateAvatarSize()
        {
            if (rootBorder != null)
            {
                // Non-Custom shapes take a square size from the table by AvatarSize; Custom uses
                // this control's Height and Width, which may differ.
                if (AvatarShape != AvatarShape.Custom)
                {
                    switch (AvatarSize)
                    {
                        case AvatarSize.ExtraLarge:
                            rootBorder.Height = AvatarViewSizeTable.ExtraLargeSize;
                            rootBorder.Width = AvatarViewSizeTable.ExtraLargeSize;
                            break;
                        case AvatarSize.Large:
                            rootBorder.Height = AvatarViewSizeTable.LargeSize;
                            rootBorder.Width = AvatarViewSizeTable.LargeSize;
                            break;
                        case AvatarSize.Medium:
                            rootBorder.Height = AvatarViewSizeTable.MediumSize;
                            rootBorder.Width = AvatarViewSizeTable.MediumSize;
                            break;
                        case AvatarSize.Small:
                            rootBorder.Height = AvatarViewSizeTable.SmallSize;
                            rootBorder.Width = AvatarViewSizeTable.SmallSize;
                            break;
                        case AvatarSize.ExtraSmall:
                            rootBorder.Height = AvatarViewSizeTable.ExtraSmallSize;
                            rootBorder.Width = AvatarViewSizeTable.ExtraSmallSize;
                            break;
                    }
                }
                else
                {
                    rootBorder.Height = Height;
                    rootBorder.Width = Width;
                }
            }
        }

        /// <summary>
        /// Updates the content type of the avatar.
        /// </summary>
        private void UpdateAvatarContentType()
        {
            // Each branch replaces whatever contentPresenter showed before with the content for
            // the selected type.
            switch (ContentType)
            {
                case AvatarContentType.Group:
                    SetGroupView();
                    break;

                case AvatarContentType.CustomImage:
                    SetImage(ImageSource);
                    break;

                case AvatarContentType.Initials:
                    SetInitials();
                    break;

                case AvatarContentType.AvatarCharacter:
                    SetAvatarCharacter();
                    break;

                case AvatarContentType.CustomContent:
                    SetCustomContent();
                    break;

                case AvatarContentType.Default:
                    SetDefault();
                    break;
            }
        }

        private void SetCustomContent()
        {
            if (contentPresenter != null)
            {
                // Both are assigned together so a template can render the content; a null template
                // shows the content as is.
                contentPresenter.Content = Content;
                contentPresenter.ContentTemplate = ContentTemplate;
            }
        }

        private void SetDefault()
        {
            // Default walks a priority list: group source, then custom content or template, then
            // ImageSource, then AvatarName initials, then the built-in first character image.
            if (GroupSource!=null)
                SetGroupView();
            else if (Content!=null||ContentTemplate!=null)
            {
                SetCustomContent();
            }
            else
            if (ImageSource != null)
            {
                SetImage(ImageSource);
            }
            else
            if (!string.IsNullOrEmpty(AvatarName))
            {
                SetInitials();
            }
            else
            {
                SetDefaultImage();
            }
        }

        private void SetDefaultImage()
        {
            // Always the Avatar1 resource, whatever AvatarCharacter is set to; this is the
            // fallback shown for missing images, names and group sources.
            Stream stream = this.GetType().GetTypeInfo().Assembly.GetManifestResourceStream(imagePath + AvatarCharacter.Avatar1.ToString() + ".png");
            SetAvatarImage(stream);
        }

        private void SetAvatarCharacter()
        {
            // The enum member name selects the resource; when no resource has that name,
            // GetManifestResourceStream returns null and SetAvatarImage leaves the current content
            // unchanged.
            Stream stream = this.GetType().GetTypeInfo().Assembly.GetManifestResourceStream(imagePath + AvatarCharacter.ToString() + ".png");
            SetAvatarImage(stream);
        }

        private void SetAvatarImage(Stream stream)
        {
            if (stream != null)
            {
                // A fresh BitmapImage per call; AsRandomAccessStream adapts the .NET stream to the
                // WinRT stream type SetSource accepts.
                BitmapImage source = new BitmapImage();
                source.SetSource(stream.AsRandomAccessStream());
                if (contentPresenter != null)
                {
                    if (imageView == null)
                        imageView = new Image();
                    imageView.Source = source;
                    // UniformToFill keeps the aspect ratio and crops to cover the border, so the
                    // image fills both the circle and the square shapes.
                    imageView.Stretch = Stretch.UniformToFill;
                    contentPresenter.Content = imageView;
                    // Clearing the template makes the presenter show the Image element itself
                    // rather than applying a template left over from custom content.
                    contentPresenter.ContentTemplate = null;
                }
            }
        }

        private void SetImage(ImageSource imageSource)
        {
            if (contentPresenter != null)
            {
                if (imageView == null)
                    imageView = new Image();
                // A null source falls back to the default character image, so the avatar is never
                // left showing an empty Image.
                if (imageSource != null)
                {
                    imageView.Source = imageSource;
                    imageView.Stretch = Stretch.UniformToFill;
                    contentPresenter.Content = imageView;
                    contentPresenter.ContentTemplate = null;
                }
                else
                {
                    SetDefaultImage();
                }
            }
        }

        private void SetInitials()
        {
            if (contentPresenter != null)
            {
                // A new text block is built each time, sized from GetFontSize, which reads the
                // table unless AvatarShape is Custom.
                initialsView = new TextBlock();
                initialsView.FontSize = GetFontSize();
                initialsView.VerticalAlignment = Microsoft.UI.Xaml.VerticalAlignment.Center;
                initialsView.HorizontalAlignment = Microsoft.UI.Xaml.HorizontalAlignment.Center;
                // Only a non-empty name reaches GetInitials, which indexes its first character.
                if (!string.IsNullOrEmpty(AvatarName))
                {
                    initialsView.Text = GetInitials(AvatarName);
                    contentPresenter.Content = initialsView;
                    contentPresenter.ContentTemplate = null;
                }
                else
                {
                    SetDefaultImage();
                }
            }
        }

        /// <summary>
        /// Reads at most the first three items of GroupSource and lays them out as one, two or
        /// three tiles in a single grid.
        /// </summary>
        private void SetGroupView()
        {
            if (GroupSource != null)
            {
                if (groupViewGrid != null)
                {
                    groupViewGrid.Children.Clear();
                    groupViewGrid.ColumnDefinitions.Clear();
                    groupViewGrid.RowDefinitions.Clear();
                }
                else
                {
                    groupViewGrid = new Grid();
                }

                // Counts items taken; zero items leave it at 0, so no arrange method runs and an
                // empty grid is still shown.
                int i = 0;
                foreach (var item in GroupSource)
                {
                    // Each lookup returns null when its member path is empty or the item has no
                    // public property of that name, and AddContent skips null values.
                    var background = GetPropertyValue(BackgroundColorMemberPath, item);
                    var initialsColor = GetPropertyValue(InitialsColorMemberPath, item);
                    var nameSource = GetPropertyValue(InitialsMemberPath, item);
                    var imageSource = GetPropertyValue(ImageSourceMemberPath, item);
                    var content = GetPropertyValue(ContentMemberPath, item);
                    // The counter is bumped before the switch, so the first item lands in case 1
                    // and fills the primary slot.
                    switch (++i)
                    {
                        case 1:
                            primaryBorder = new Border();
                            primaryTextBlock = new TextBlock();
                            AddContent(primaryBorder, primaryTextBlock, nameSource, background, content, imageSource, initialsColor);
                            break;
                        case 2:
                            secondaryBorder = new Border();
                            secondaryTextBlock = new TextBlock();
                            AddContent(secondaryBorder, secondaryTextBlock, nameSource, background, content, imageSource, initialsColor);
                            break;
                        case 3:
                            tertairyBorder = new Border();
                            tertiatyTextBlock = new TextBlock();
                            AddContent(tertairyBorder, tertiatyTextBlock, nameSource, background, content, imageSource, initialsColor);
                            break;
                    }

                    // Stops reading after the third item, so for a collection of ten only the
                    // first three appear.
                    if (i == 3)
                    {
                        break;
                    }
                }

                // The final count picks the layout: 1 fills the grid, 2 splits it into columns, 3
                // gives one tall tile and two stacked ones.
                if (i == 1)
                    ArrangeElementsForOneViewInGroup();
                else if (i == 2)
                    ArrangeElementsForTwoViewsInGroup();
                else if (i == 3)
                    ArrangeElementsForThreeViewsInGroup();

                if (contentPresenter != null)
                {
                    contentPresenter.Content = groupViewGrid;
                    contentPresenter.ContentTemplate = null;
                }
            }
            else
            {
                SetDefaultImage();
            }
        }

        private void ArrangeElementsForOneViewInGroup()
        {
            if (groupViewGrid != null)
            {
                // No rows or columns are defined, so the single border fills the whole grid.
                groupViewGrid.Children.Add(primaryBorder);
            }
        }

        private void ArrangeElementsForTwoViewsInGroup()
        {
            if (groupViewGrid != null)
            {
                // Two star columns of weight 1 split the width in half, one tile in each.
                groupViewGrid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Star) });
                groupViewGrid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Star) });
                //For avoiding black line in rendering
                groupViewGrid.ColumnSpacing = 1;
                
                // assigning column to elements
                Grid.SetColumn(primaryBorder, 0);
                // Secondary is added before primary, so primary is drawn on top wherever the two
                // overlap.
                Grid.SetColumn(secondaryBorder, 1);

                groupViewGrid.Children.Add(secondaryBorder); // Background of group view
                groupViewGrid.Children.Add(primaryBorder);
            }
        }

        private void ArrangeElementsForThreeViewsInGroup()
        {
            if (groupViewGrid != null)
            {
                // Two equal columns and two equal rows form a 2 by 2 grid.
                groupViewGrid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Star) });
                groupViewGrid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Star) });
                groupViewGrid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(1, GridUnitType.Star) });
                groupViewGrid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(1, GridUnitType.Star) });
                //For avoiding black line in rendering
                groupViewGrid.RowSpacing = groupViewGrid.ColumnSpacing = 1;

                groupViewGrid.Children.Add(secondaryBorder);// Background of group view
                groupViewGrid.Children.Add(tertairyBorder); // Background of group view
                groupViewGrid.Children.Add(primaryBorder);

                //for assigning row and columns to elements.
                Grid.SetColumn(primaryBorder, 0);
                // Primary sits in the left column spanning both rows; secondary takes the top
                // right cell and tertairy the bottom right cell.
                Grid.SetRowSpan(primaryBorder, 2);

                Grid.SetRow(secondaryBorder, 0);
                Grid.SetColumn(secondaryBorder, 1);

                Grid.SetColumn(tertairyBorder, 1);
                Grid.SetRow(tertairyBorder, 1);
            }
        }

        /// <summary>
        /// Fills one group tile using the first non-null of content, image path and name, in that
        /// order; the background color is applied whatever the child is.
        /// </summary>
        private void AddContent(Border border, TextBlock textBlock, object nameSource, object background, object content, object imagePath, object initialsColor)
        {

            if (content != null)
            {
                // A ContentPresenter wraps the raw value, so a string or any object the presenter
                // can display is shown directly.
                border.Child = new ContentPresenter() { Content = content };
            }
            else
            if (imagePath != null)
            {
                Image image = new Image();
                image.Source = new Microsoft.UI.Xaml.Media.Imaging.BitmapImage(new Uri("ms-appx:///" + imagePath.ToString()));
                image.HorizontalAlignment = Microsoft.UI.Xaml.HorizontalAlignment.Center;
                image.VerticalAlignment = Microsoft.UI.Xaml.VerticalAlignment.Center;
                image.Stretch = Stretch.UniformToFill;
                border.Child = image;
            }
            else
            if (nameSource != null)
            {
                // A name gets the same table-based or Custom font size as single-avatar initials.
                textBlock.FontSize = GetFontSize();
                textBlock.HorizontalAlignment = Microsoft.UI.Xaml.HorizontalAlignment.Center;
                textBlock.VerticalAlignment = Microsoft.UI.Xaml.VerticalAlignment.Center;
                string name = nameSource.ToString();
                // An empty name leaves the text block without text, and no GetInitials call
                // indexes into it.
                if (!string.IsNullOrEmpty(name))
                    textBlock.Text = GetInitials(name);

                //Foreground color
                border.Child = textBlock;
                // Only a value whose runtime type is exactly Windows.UI.Color becomes a brush; a
                // Brush, a string or any other type is ignored and the default foreground stays.
                if (initialsColor != null && initialsColor.GetType() == typeof(Windows.UI.Color))
                    textBlock.Foreground = new SolidColorBrush((Windows.UI.Color)initialsColor);
            }

            // Set Background
            if (background != null && background.GetType() == typeof(Windows.UI.Color))
            {
                border.Background = new SolidColorBrush((Windows.UI.Color)background);
            }
        }

        private object? GetPropertyValue(string propertyName, object item)
        {
            // Empty paths and null items return null without reflection, which is how an unset
            // member path contributes nothing to a tile.
            if (string.IsNullOrEmpty(propertyName) || item == null) return null;

            object? value = null;

            var type = item.GetType();

            // The path is one public property name looked up on the item's runtime type; a dotted
            // path such as "Person.Name" matches no property and yields null.
            PropertyInfo? prop = type.GetProperty(propertyName);

            if(prop != null) value = prop.GetValue(item);

            return value;
        }

        /// <summary>
        /// Get the initials to draw as text on avatar view.
        /// </summary>
        /// <param name="avatarName"> Name or text from which the initials is to extracted and shown on avatar view. </param>
        /// <returns> Singlecharacter or doublecharacter initials. </returns>
        private string GetInitials(string avatarName)
        {
            // Callers only pass non-empty names, so index 0 exists; the name is not trimmed here,
            // so " anna" yields a space rather than "A".
            if (InitialsType == AvatarInitialsType.SingleCharacter)
            {
                return avatarName[0].ToString().ToUpper();
            }
            else
            {
                // Trimming first means "  a  " has length 1 and returns "A" before any splitting.
                string name = avatarName.Trim();

                if (name.Length == 1)
                    return name.ToUpper();

                string initials = "";

                // A null separator array splits on whitespace, and RemoveEmptyEntries drops the
                // empty pieces left by runs of spaces.
                string[] names = name.Split((char[]?)null, StringSplitOptions.RemoveEmptyEntries);

                string firstname = names.Length > 0 ? names[0] : string.Empty;

                // A single word gives its first and last letters, so "john" becomes "JN"; several
                // words give the first letters of the first two, so "mary ann lee" becomes "MA"; a
                // name of only whitespace gives "".
                if (names.Length == 1 && !string.IsNullOrEmpty(firstname))
                {
                    initials += firstname[0].ToString().ToUpper();
                    initials += firstname[firstname.Length-1].ToString().ToUpper();
                }
                else if (names.Length > 1)
                {
                    string lastName = names[1];
                    initials += firstname[0].ToString().ToUpper();
                    initials += lastName[0].ToString().ToUpper();
                }

                return initials;
            }
        }

        private double GetFontSize()
        {
            // Every non-Custom shape takes its font size from the table by AvatarSize, so FontSize
            // only matters when the shape is Custom.
            if (AvatarShape != AvatarShape.Custom)
            {
                switch (AvatarSize)
                {
                    case AvatarSize.ExtraLarge:
                        return AvatarViewSizeTable.ExtraLargeFontSize;
                    case AvatarSize.Large:
                        return AvatarViewSizeTable.LargeFontSize;
                    case AvatarSize.Medium:
                        return AvatarViewSizeTable.MediumFontSize;
                    case AvatarSize.Small:
                        return AvatarViewSizeTable.SmallFontSize;
                    case AvatarSize.ExtraSmall:
                        return AvatarViewSizeTable.ExtraSmallFontSize;
                }
            }
            return FontSize;
        }
        
        private void HookCollectionChangedEvent()
        {
            // Removing before adding keeps one subscription even when this runs again for the same
            // collection.
            if (GroupSource is INotifyCollectionChanged collection)
            {
                collection.CollectionChanged -= SfAvatarView_CollectionChanged;
                collection.CollectionChanged += SfAvatarView_CollectionChanged;
            }
        }

        private void SfAvatarView_CollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
        {
            // Any add, remove, move, replace or reset rebuilds the whole group, which then shows
            // the first three items after the change.
            SetGroupView();
        }

        #endregion

        #region Property changed methods

        private static void OnImageSourcePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            SfAvatarView avatarView = (SfAvatarView)d;

            avatarView.OnImageSourcePropertyChanged();
        }

        private static void OnAvatarShapePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            SfAvatarView avatarView = (SfAvatarView)d;

            avatarView.OnAvatarShapeOrSizeChanged();
        }

        private static void OnAvatarSizePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            SfAvatarView avatarView = (SfAvatarView)d;

            avatarView.OnAvatarShapeOrSizeChanged();
        }

        private static void OnCornerRadiusPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            SfAvatarView avatarView = (SfAvatarView)d;

            avatarView.OnCornerRadiusPropertyChanged();
        }

        private static void OnHeightPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            SfAvatarView avatarView = (SfAvatarView)d;

            avatarView.OnHeightOrWidthChanged();
        }

        private static void OnWidthPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            SfAvatarView avatarView = (SfAvatarView)d;

            avatarView.OnHeightOrWidthChanged();
        }

        private static void OnContentTypePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            SfAvatarView avatarView = (SfAvatarView)d;

            avatarView.OnContentTypePropertyChanged();
        }

        private static void OnInitialsTypePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            SfAvatarView avatarView = (SfAvatarView)d;

            avatarView.OnInitialsTypePropertyChanged();
        }

        private static void OnFontSizePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            SfAvatarView avatarView = (SfAvatarView)d;

            avatarView.OnFontSizePropertyChanged();
        }

        private static void OnAvatarCharacterPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            SfAvatarView avatarView = (SfAvatarView)d;

            avatarView.OnAvatarCharacterPropertyChanged();
        }

        private static void OnGroupSourcePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            SfAvatarView avatarView = (SfAvatarView)d;

            // Only a GroupSource change has a collection as its old value; the member-path
            // properties share this callback but hold strings, so they detach nothing.
            if (e.Property == GroupSourceProperty && e.OldValue is INotifyCollectionChanged oldCollection)
                oldCollection.CollectionChanged -= avatarView.SfAvatarView_CollectionChanged;
            avatarView.OnGroupSourcePropertyChanged();
        }

        private static void OnContentChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // The "as" cast with a null check means a non-SfAvatarView sender is ignored rather
            // than throwing.
            SfAvatarView? avatarView = d as SfAvatarView;
            if (avatarView != null)
            {
                avatarView.OnContentPropertyChanged();
            }
        }

        private void OnCornerRadiusPropertyChanged()
        {
            // For other shapes the radius comes from UpdateAvatarShape, so CornerRadius is ignored
            // until the shape becomes Custom.
            if (rootBorder != null && AvatarShape == AvatarShape.Custom)
                rootBorder.CornerRadius = this.CornerRadius;
        }

        private void OnHeightOrWidthChanged()
        {
            // Non-Custom shapes keep their table sizes, so Height and Width take effect only once
            // the shape is Custom.
            if (rootBorder != null && AvatarShape == AvatarShape.Custom)
            {
                rootBorder.Height = Height;
                rootBorder.Width = Width;
            }
        }

        private void OnAvatarShapeOrSizeChanged()
        {
            // Size is set before shape because the Circle radius reads rootBorder.Height; font
            // size follows because GetFontSize also depends on shape and size.
            UpdateAvatarSize();
            UpdateAvatarShape();
            OnFontSizePropertyChanged();
        }

        private void OnContentPropertyChanged()
        {
            // CustomContent shows the content directly. Default with no GroupSource re-applies the
            // Default priority.
            if (ContentType == AvatarContentType.CustomContent)
            {
                SetCustomContent();
            }
            else if (ContentType == AvatarContentType.Default && GroupSource == null)
            {
                SetDefault();
            }
        }
        
        private void OnImageSourcePropertyChanged()
        {
            // The image is applied for CustomImage, or for Default only when no group source,
            // content or template outranks ImageSource in the Default priority.
            if (ContentType == AvatarContentType.CustomImage || (ContentType == AvatarContentType.Default && Content == null && ContentTemplate == null && GroupSource == null))
            {
                if (ImageSource != null)
                {
                    // When the Image element already exists, only its source is swapped; its
                    // Stretch was set when it was first used.
                    if (imageView != null && contentPresenter != null)
                    {
                        imageView.Source = ImageSource;
                        contentPresenter.Content = imageView;
                        contentPresenter.ContentTemplate = null;
                    }
                    else
                    {
                        SetImage(ImageSource);
                    }
                }
                else
                {
                    SetDefaultImage();
                }
            }
        }

        private void OnFontSizePropertyChanged()
        {
            // Initials, and Default without a group source, resize the single initials text block;
            // Group, and Default with a group source, resize the group text blocks instead.
            if (ContentType == AvatarContentType.Initials || ((ContentType == AvatarContentType.Default) && GroupSource == null))
            {
                if (initialsView != null)
                    initialsView.FontSize = GetFontSize();
            }
            else
            if (ContentType == AvatarContentType.Group || ContentType == AvatarContentType.Default)
            {
                // One size is computed and applied to each group text block that exists, leaving
                // the rest of the group unchanged.
                double fontSize = GetFontSize();
                if (primaryTextBlock != null)
                    primaryTextBlock.FontSize = fontSize;

                if (secondaryTextBlock != null)
                    secondaryTextBlock.FontSize = fontSize;

                if (tertiatyTextBlock != null)
                    tertiatyTextBlock.FontSize = fontSize;
            }
        }

        private void OnInitialsTypePropertyChanged()
        {
            // For Default, this runs only when nothing that outranks the name in the Default
            // priority is set, matching SetDefault.
            if (ContentType == AvatarContentType.Initials || (ContentType == AvatarContentType.Default && Content == null && ContentTemplate == null && ImageSource == null && GroupSource == null))
            {
                // Treats a null name like an empty one.
                if (!string.IsNullOrEmpty(AvatarName))
                {
                    // When an initials text block already exists, its text is replaced in place;
                    // otherwise SetInitials builds a new one.
                    if (initialsView != null && contentPresenter != null)
                    {
                        initialsView.Text = GetInitials(AvatarName);
                        contentPresenter.Content = initialsView;
                        contentPresenter.ContentTemplate = null;
                    }
                    else
                    {
                        SetInitials();
                    }
                }
                else
                {
                    SetDefaultImage();
                }
            }
        }

        private void OnAvatarCharacterPropertyChanged()
        {
            // Only the AvatarCharacter type shows the selected character, so the change is ignored
            // for every other content type.
            if ((ContentType == AvatarContentType.AvatarCharacter))
            {
                SetAvatarCharacter();
            }
        }

        private void OnContentTypePropertyChanged()
        {
            // Rebuilds the content for the new type but does not touch size or shape, which do not
            // depend on the content type.
            UpdateAvatarContentType();
        }

        private void OnGroupSourcePropertyChanged()
        {
            // Applies only to Group and Default; the collection hook comes before the rebuild, and
            // a null source falls back to the default character image.
            if (ContentType == AvatarContentType.Group || (ContentType == AvatarContentType.Default))
            {
                HookCollectionChangedEvent();
                if (GroupSource != null)
                    SetGroupView();
                else
                    SetDefaultImage();
            }
        }

        #endregion
    }
}
