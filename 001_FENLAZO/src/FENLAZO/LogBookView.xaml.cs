/*
 * Defines a list cell with four string bindable properties, so a list's item template can bind a
 * date, a reading date, a reading time and a reading value into it. Each property is registered
 * once as a static field and wrapped by a property that reads and writes through GetValue and
 * SetValue, so bindings and code share one stored value.
 */
using Xamarin.Forms;

namespace FENLAZO
{
    public class LogBookCell : ViewCell
    {
		/// <summary>
		/// Registered as one-way with a null default, so the cell only takes values from its
		/// binding source and shows nothing until one arrives.
		/// </summary>
		public static readonly BindableProperty DateProperty =
			BindableProperty.Create(propertyName: "Date",
				returnType: typeof(string),
				declaringType: typeof(LogBookCell),
				defaultValue: default(string),
				defaultBindingMode: BindingMode.OneWay);

		public static readonly BindableProperty ReadingDateProperty =
			BindableProperty.Create(propertyName: "ReadingDate",
				returnType: typeof(string),
				declaringType: typeof(LogBookCell),
				defaultValue: default(string),
				defaultBindingMode: BindingMode.OneWay);

		public static readonly BindableProperty ReadingTimeProperty =
			BindableProperty.Create(propertyName: "ReadingTime",
				returnType: typeof(string),
				declaringType: typeof(LogBookCell),
				defaultValue: default(string),
				defaultBindingMode: BindingMode.OneWay);

		public static readonly BindableProperty ReadingProperty =
			BindableProperty.Create(propertyName: "Reading",
				returnType: typeof(string),
				declaringType: typeof(LogBookCell),
				defaultValue: default(string),
				defaultBindingMode: BindingMode.OneWay);

		public string Date 
		{
			get { return (string)GetValue(DateProperty); }
			set { SetValue(DateProperty, value); }
		}

		public string ReadingDate
		{
			get { return (string)GetValue(ReadingDateProperty); }
			set { SetValue(ReadingDateProperty, value); }
		}

		public string ReadingTime
		{
			get { return (string)GetValue(ReadingTimeProperty); }
			set { SetValue(ReadingTimeProperty, value); }
		}

		public string Reading
		{
			get { return (string)GetValue(ReadingProperty); }
			set { SetValue(ReadingProperty, value); }
		}
    }
}
