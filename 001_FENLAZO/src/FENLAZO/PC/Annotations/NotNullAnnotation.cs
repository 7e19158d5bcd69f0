/*
 * Declares attribute classes that hold no logic of their own. Each one only records, through its
 * AttributeUsage, which kinds of members it may be placed on. Three of them also keep one value
 * passed to their constructor and expose it read-only. Nothing here reads the attributes back, so
 * any effect comes from code that inspects them by reflection. AllowMultiple is never set, so each
 * attribute can appear at most once on a given target.
 */
using System;
using System.Linq;

namespace FENLAZO.PC.Annotations
{
    [global::System.AttributeUsage(AttributeTargets.Parameter, Inherited = true)]
    public sealed class AspMvcDisplayTemplateAttribute : Attribute
    {
        public AspMvcDisplayTemplateAttribute()
        { }
    }

    [global::System.AttributeUsage(AttributeTargets.Parameter, Inherited = true)]
    public sealed class AspMvcEditorTemplateAttribute : Attribute
    {
        public AspMvcEditorTemplateAttribute()
        { }
    }

    [global::System.AttributeUsage(AttributeTargets.Parameter, Inherited = true)]
    public sealed class AspMvcTemplateAttribute : Attribute
    {
        public AspMvcTemplateAttribute()
        { }
    }

    /// <summary>
    /// Allowed on methods as well as parameters, unlike the three template attributes above, which
    /// accept parameters only.
    /// </summary>
    [global::System.AttributeUsage(AttributeTargets.Method | AttributeTargets.Parameter, Inherited = true)]
    public sealed class AspMvcViewAttribute : Attribute
    {
        public AspMvcViewAttribute()
        { }
    }

    [global::System.AttributeUsage(AttributeTargets.Parameter, Inherited = true)]
    public sealed class AspMvcViewComponentAttribute : Attribute
    {
        public AspMvcViewComponentAttribute()
        { }
    }

    [global::System.AttributeUsage(AttributeTargets.Method | AttributeTargets.Parameter, Inherited = true)]
    public sealed class AspMvcViewComponentViewAttribute : Attribute
    {
        public AspMvcViewComponentViewAttribute()
        { }
    }

    /// <summary>
    /// Accepts properties and parameters but not methods.
    /// </summary>
    [global::System.AttributeUsage(AttributeTargets.Property | AttributeTargets.Parameter, Inherited = true)]
    public sealed class AspMvcActionSelectorAttribute : Attribute
    {
        public AspMvcActionSelectorAttribute()
        { }
    }

    [global::System.AttributeUsage(AttributeTargets.Method | AttributeTargets.Parameter, Inherited = true)]
    public sealed class RazorSectionAttribute : Attribute
    {
        public RazorSectionAttribute()
        { }
    }

    /// <summary>
    /// One of the few attributes here that takes data: the value given to its constructor is kept
    /// for anyone reading the attribute.
    /// </summary>
    [global::System.AttributeUsage(AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Constructor,
        Inherited = true)]
    public sealed class CollectionAccessAttribute : Attribute
    {
        public CollectionAccessAttribute(CollectionAccessType collectionAccessType)
        {
            CollectionAccessType = collectionAccessType;
        }

        /// <summary>
        /// The private setter means the value is fixed once the attribute instance is built.
        /// </summary>
        public CollectionAccessType CollectionAccessType { get; private set; }
    }

    [global::System.AttributeUsage(AttributeTargets.Method, Inherited = true)]
    public sealed class AssertionMethodAttribute : Attribute
    {
    }

    [global::System.AttributeUsage(AttributeTargets.Parameter)]
    public sealed class AssertionConditionAttribute : Attribute
    {
        /// <summary>
        /// The condition type given here is the only data the attribute carries, and ConditionType
        /// cannot be changed afterwards.
        /// </summary>
        public AssertionConditionAttribute(AssertionConditionType conditionType)
        {
            ConditionType = conditionType;
        }

        public AssertionConditionType ConditionType { get; private set; }
    }

    [global::System.AttributeUsage(AttributeTargets.Method, Inherited = true)]
    [Obsolete("Use [ContractAnnotation('=> halt')] instead")]
    public sealed class TerminatesProgramAttribute : Attribute
    {
    }

    [global::System.AttributeUsage(AttributeTargets.Method, Inherited = true)]
    public sealed class LinqTunnelAttribute : Attribute
    {
    }

    /// <summary>
    /// LinqTunnelAttribute, NoEnumerationAttribute and RegexPatternAttribute are pure markers with
    /// no constructor arguments or properties.
    /// </summary>
    [global::System.AttributeUsage(AttributeTargets.Parameter, Inherited = true)]
    public sealed class NoEnumerationAttribute : Attribute
    {
    }

    [global::System.AttributeUsage(AttributeTargets.Parameter, Inherited = true)]
    public sealed class RegexPatternAttribute : Attribute
    {
    }

    /// <summary>
    /// Restricted to classes, while XamlItemBindingOfItemsControlAttribute below is restricted to
    /// properties.
    /// </summary>
    [global::System.AttributeUsage(AttributeTargets.Class)]
    public sealed class XamlItemsControlAttribute : Attribute
    {
    }

    [global::System.AttributeUsage(AttributeTargets.Property)]
    public sealed class XamlItemBindingOfItemsControlAttribute : Attribute
    {
    }

    [global::System.AttributeUsage(AttributeTargets.Method | AttributeTargets.Property)]
    public sealed class AspDataFieldAttribute : Attribute
    {
    }

    [global::System.AttributeUsage(AttributeTargets.Method | AttributeTargets.Property)]
    public sealed class AspDataFieldsAttribute : Attribute
    {
    }

    [global::System.AttributeUsage(AttributeTargets.Property)]
    public sealed class AspMethodPropertyAttribute : Attribute
    {
    }

    [global::System.AttributeUsage(AttributeTargets.Property)]
    public sealed class AspTypePropertyAttribute : Attribute
    {
        /// <summary>
        /// The flag passed here is stored in CreateConstructorReferences and is read-only from then
        /// on.
        /// </summary>
        public AspTypePropertyAttribute(bool createConstructorReferences)
        {
            CreateConstructorReferences = createConstructorReferences;
        }

        public bool CreateConstructorReferences { get; private set; }
    }

    [global::System.AttributeUsage(AttributeTargets.Method, Inherited = true)]
    public sealed class RazorHelperCommonAttribute : Attribute
    {
    }

    [global::System.AttributeUsage(AttributeTargets.Property)]
    public sealed class RazorLayoutAttribute : Attribute
    {
    }

    [global::System.AttributeUsage(AttributeTargets.Method)]
    public sealed class RazorWriteLiteralMethodAttribute : Attribute
    {
    }

    [global::System.AttributeUsage(AttributeTargets.Method)]
    public sealed class RazorWriteMethodAttribute : Attribute
    {
    }

    [global::System.AttributeUsage(AttributeTargets.Parameter)]
    public sealed class RazorWriteMethodParameterAttribute : Attribute
    {
    }

    /// <summary>
    /// Unlike the others, its name has no Attribute suffix, so it is written as [NoReorder]. It may
    /// mark any kind of target.
    /// </summary>
    [global::System.AttributeUsage(AttributeTargets.All)]
    public sealed class NoReorder : Attribute
    {
    }
}
