using System;

namespace WelveLio.Common
{
    /// <summary>
    /// A value of another enum that an enum value stands for, e.g. the file category and the kind of linked file
    /// of a web resource type. A value can carry one of each enum; read them with
    /// <c>FileHelper.EnumHelper&lt;T&gt;.GetAttributeOfType&lt;TValue&gt;</c>.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public sealed class MapsToAttribute : Attribute
    {
        public MapsToAttribute(object value)
        {
            Value = value;
        }

        public object Value { get; }
    }
}
