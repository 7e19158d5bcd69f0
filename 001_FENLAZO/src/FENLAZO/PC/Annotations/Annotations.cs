using System;

namespace FENLAZO.PC.Annotations
{
  /// <summary>
  /// Indicates that the value of the marked type (or its derivatives)
  /// cannot be <c>null</c>.
  /// </summary>
  // Joined with MELLERO's half (MELLERO/Annotations/Annotations.cs), which carries its AttributeUsage.
  public sealed partial class ImplicitNotNullAttribute : Attribute { }

  /// <summary>
  /// Indicates that the function argument should be string literal and match one 
  /// of the parameters of the caller function. For example, <see cref="ArgumentNullException"/>
  /// has such parameter.
  /// </summary>
  public sealed partial class InvokerParameterNameAttribute : Attribute { }

  [AttributeUsage(AttributeTargets.All)]
  public sealed class LocalizationRequiredAttribute : Attribute
  {
    public LocalizationRequiredAttribute() : this(true) { }
    public LocalizationRequiredAttribute(bool required) { Required = required; }
    /// <summary>Localization is required if true, otherwise localization is unnecessary.</summary>
    public bool Required { get; private set; }
  }

  [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Interface)]
  public sealed class CannotApplyEqualityOperatorAttribute : Attribute { }

  [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
  [BaseTypeRequired(typeof(Attribute))]
  public sealed class BaseTypeRequiredAttribute : Attribute
  {
    public BaseTypeRequiredAttribute([NotNull] Type baseType)
    {
      BaseType = baseType;
    }
    [NotNull] public Type BaseType { get; private set; }
  }

  [AttributeUsage(AttributeTargets.Parameter)]
  public sealed class InstantHandleAttribute : Attribute { }

  /// <summary>
  /// Indicates that the marked method is pure, e.g. it has no side-effects.
  /// </summary>
  [AttributeUsage(AttributeTargets.Method)]
  public sealed class PureAttribute : Attribute { }

  [AttributeUsage(AttributeTargets.Method)]
  public sealed class SourceTemplateAttribute : Attribute
  {
  }

  [AttributeUsage(AttributeTargets.Method | AttributeTargets.Parameter, AllowMultiple = true)]
  public sealed class MacroAttribute : Attribute
  {
    public string Expression { get; set; }

    public int Editable { get; set; }

    public string Target { get; set; }
  }

  [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
  public sealed class AspMvcMasterLocationFormatAttribute : Attribute
  {
    public AspMvcMasterLocationFormatAttribute(string format)
    {
      Format = format;
    }

    public string Format { get; private set; }
  }

  /// <summary>
  /// ASP.NET MVC attribute. If applied to a parameter, indicates that the parameter is an MVC master, so
  /// the name string supports MacroMvcMaster macro expression.
  /// </summary>
  [AttributeUsage(AttributeTargets.Parameter)]
  public sealed class AspMvcMasterAttribute : Attribute { }

  [AttributeUsage(AttributeTargets.Parameter)]
  public sealed class AspMvcModelTypeAttribute : Attribute { }

  /// <summary>
  /// ASP.NET MVC attribute. If applied to a parameter, indicates that the parameter is an MVC partial view, so
  /// the name string supports RAZOR Partial view resolving macro. Use this attribute for custom wrappers similar to
  /// <c>System.Web.WebPages.WebPageBase.RenderPartial(String, Object)</c>
  /// <c>Html.RenderPartial</c>
  /// </summary>
  [AttributeUsage(AttributeTargets.Method | AttributeTargets.Parameter)]
  public sealed class AspMvcPartialViewAttribute : Attribute { }

  [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method)]
  public sealed class AspMvcSuppressViewErrorAttribute : Attribute { }

  /// <summary>
  /// Indicates that the method raises INotifyPropertyChanged.PropertyChanged for the property it is given.
  /// </summary>
  [AttributeUsage(AttributeTargets.Method)]
  public sealed class NotifyPropertyChangedInvocatorAttribute : Attribute { }
}
