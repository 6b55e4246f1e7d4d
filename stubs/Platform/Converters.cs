// Stand-in for the platform's property-grid converter base for indicators: it lists the indicator's
// browsable properties, which the scripts' converters then filter.
using System;
using System.ComponentModel;

namespace NinjaTrader.NinjaScript
{
	public class IndicatorBaseConverter : TypeConverter
	{
		public override bool GetPropertiesSupported(ITypeDescriptorContext context) { return true; }

		public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
		{
			return TypeDescriptor.GetProperties(value, attributes ?? new Attribute[] { new BrowsableAttribute(true) });
		}
	}
}
