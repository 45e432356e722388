/*
 * Lets a property grid expand a ColorStructFor4LevelLinearGradientNoBorder value into
 * sub-properties. GetProperties returns that type's properties filtered by the given attributes,
 * whatever the instance passed in.
 */
using System;
using System.ComponentModel;

namespace ElraTra.Common.UI
{
    public class ColorStructFor4LevelLinearGradientNoBorderConverter : TypeConverter
    {
        public override bool GetPropertiesSupported(ITypeDescriptorContext context)
        {
            return true;
        }


        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
        {
            PropertyDescriptorCollection propRetValue = TypeDescriptor.GetProperties
            (typeof(ColorStructFor4LevelLinearGradientNoBorder), attributes);
            return propRetValue;
        }

    }
}
