/*
 * Defines a list cell exposing Name and Type as one-way string bindable properties, each stored
 * through GetValue and SetValue so item-template bindings and code share one value.
 */
using System;

using Xamarin.Forms;

namespace FENLAZO
{
    public class MemberCell : ViewCell
    {
        /// <summary>
        /// Defaults to an empty string rather than null, so an unbound cell shows blank text.
        /// </summary>
        public static readonly BindableProperty NameProperty =
            BindableProperty.Create(propertyName: "Name",
                returnType: typeof(string),
                declaringType: typeof(MemberCell),
				defaultValue: "",
                defaultBindingMode: BindingMode.OneWay);

		public static readonly BindableProperty TypeProperty =
            BindableProperty.Create(propertyName: "Type",
                returnType: typeof(string),
                declaringType: typeof(MemberCell),
				defaultValue: "",
                defaultBindingMode: BindingMode.OneWay);

        public string Name 
        {
			get { return (string)GetValue(NameProperty); }
			set { SetValue(NameProperty, value); }
        }

		public string Type
		{
			get { return (string)GetValue(TypeProperty); }
			set 
			{ 
				SetValue(TypeProperty, value); 
			}
		}
    }
}
