using System;

namespace Telnelin.FDT.StdCommUI.Annotations
{
    /// <summary>
    /// Marks a method that raises PropertyChanged for the property named in its argument (a code
    /// analysis hint; it changes nothing at run time).
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class NotifyPropertyChangedInvocatorAttribute : Attribute
    {
        public NotifyPropertyChangedInvocatorAttribute()
        {
        }

        public NotifyPropertyChangedInvocatorAttribute(string parameterName)
        {
            ParameterName = parameterName;
        }

        public string ParameterName { get; private set; }
    }
}
