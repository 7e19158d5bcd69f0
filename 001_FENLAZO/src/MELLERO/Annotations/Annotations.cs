/*
 * Declares marker attributes that describe nullability, format-string methods and parameter-name
 * arguments for code analysis. They carry no runtime behaviour beyond storing a constructor
 * argument. Each AttributeUsage limits where the attribute may be applied, so placing one on
 * another kind of element is a compile error.
 */
using System;
namespace FENLAZO.PC.Annotations
{
    /// <summary>
    /// Indicates that the value of the marked element could be <c>null</c> sometimes,
    /// so checking for <c>null</c> is required before its usage
    /// </summary>
    [AttributeUsage(
        AttributeTargets.Method | AttributeTargets.Parameter | AttributeTargets.Property |
        AttributeTargets.Delegate | AttributeTargets.Field | AttributeTargets.Event |
        AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.GenericParameter)]
    public sealed class CanBeNullAttribute : Attribute { }
    
    /// <summary>
    /// Indicates that the value of the marked element could never be <c>null</c>
    /// </summary>
    [AttributeUsage(
        AttributeTargets.Method | AttributeTargets.Parameter | AttributeTargets.Property |
        AttributeTargets.Delegate | AttributeTargets.Field | AttributeTargets.Event |
        AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.GenericParameter)]
    public sealed class NotNullAttribute : Attribute { }

    /// <summary>
    /// Indicates that collection or enumerable value does not contain null elements
    /// </summary>
    [AttributeUsage(
        AttributeTargets.Method | AttributeTargets.Parameter | AttributeTargets.Property |
        AttributeTargets.Field | AttributeTargets.Delegate)]
    public sealed class ItemNotNullAttribute : Attribute { }

    /// <summary>
    /// Indicates that collection or enumerable value can contain null elements
    /// </summary>
    [AttributeUsage(
        AttributeTargets.Method | AttributeTargets.Parameter | AttributeTargets.Property |
        AttributeTargets.Field | AttributeTargets.Delegate)]
    public sealed class ItemCanBeNullAttribute : Attribute { }

    /// <summary>
    /// Indicates that the marked entity is never <c>null</c>
    /// </summary>
    [AttributeUsage(
        AttributeTargets.Assembly | AttributeTargets.Class | AttributeTargets.Struct |
        AttributeTargets.Interface)]
    public sealed partial class ImplicitNotNullAttribute : Attribute { }

    /// <summary>
    /// Indicates that marked method builds string by format pattern and (optional) arguments
    /// </summary>
    [AttributeUsage(AttributeTargets.Constructor | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Delegate)]
    public sealed class StringFormatMethodAttribute : Attribute
    {
        /// <summary>
        /// Stores the name of the method's parameter that holds the format pattern; the setter is
        /// private, so the name is fixed at construction.
        /// </summary>
        public StringFormatMethodAttribute([NotNull] string formatParameterName)
        {
            FormatParameterName = formatParameterName;
        }

        /// <summary>
        /// This [NotNull] is itself one of the markers above and does not check the value; a null
        /// passed to the constructor is stored as is.
        /// </summary>
        [NotNull]
        public string FormatParameterName { get; private set; }
    }
    
    /// <summary>
    /// Applies only to properties, fields and parameters, and records a single name given at
    /// construction.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Parameter)]
    public sealed class ValueProviderAttribute : Attribute
    {
        public ValueProviderAttribute([NotNull] string name)
        {
            Name = name;
        }

        [NotNull]
        public string Name { get; private set; }
    }
    
    /// <summary>
    /// Only parameters can carry it, and it has no members, so its presence alone is the
    /// information.
    /// </summary>
    [AttributeUsage(AttributeTargets.Parameter)]
    public sealed partial class InvokerParameterNameAttribute : Attribute { }
}
