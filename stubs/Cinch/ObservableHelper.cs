// Stand-in for the Cinch library's ObservableHelper: only the members BaboonApp calls.
using System;
using System.ComponentModel;
using System.Linq.Expressions;

namespace Cinch
{
    public static class ObservableHelper
    {
        //Builds the change args for the property named in x => x.Property
        public static PropertyChangedEventArgs CreateArgs<T>(Expression<Func<T, object>> propertyExpression)
        {
            return new PropertyChangedEventArgs(((MemberExpression)propertyExpression.Body).Member.Name);
        }
    }
}
