using System;
using System.Windows.Data;
using System.Windows.Markup;
using System.Windows.Media.Imaging;
using System.Windows;

namespace BaboonApp
{
    //This is an example of a class that implements MarkupExtension by inheriting from it.
    //When this class is in use in XAML, and the XAML loader encounters it, the overidden ProvideValue method will get 
    //the chance to run. Within ProvideValue this class either returns the example image (when an image is required)
    //or defers to a Binding object, with a converter attached, to listen for and provide values.
    //There are a few example properties defined to illustrate how you would pass data into the inhereted class
    public class BaboonProvider : MarkupExtension
    {
        public Binding BoundDataContext { get; set; }
        public bool RequiresImage { get; set; }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            // A Binding must be set whenever RequiresImage is false, because the converter is set
            // on it directly.
            if (!RequiresImage)
            {
                // Setting the converter changes the Binding object given in XAML, so any earlier
                // converter on it is replaced.
                BoundDataContext.Converter = new BaboonConverter();
                return BoundDataContext.ProvideValue(serviceProvider);
            }
            // The image path is relative, so it is resolved against the current base location.
            return new BitmapImage(new Uri("../../Images/baboon.jpg", UriKind.RelativeOrAbsolute));
        }
    }
}
