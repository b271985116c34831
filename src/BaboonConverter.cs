using System;
using System.Globalization;
using System.Windows.Data;
using BaboonApp.Interop;

namespace BaboonApp
{
    //The converter BaboonProvider attaches to its Binding: the bound text goes through the native
    //library and comes back as baboon text. The binding is one way, so there is no way back.
    public class BaboonConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return NativeBaboonWrapper.ConvertToBaboon((string)value);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
