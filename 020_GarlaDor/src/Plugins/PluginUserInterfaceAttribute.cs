/*
 * Defines a class-only attribute that stores a description string from its constructor and exposes
 * it read-only.
 */
using System;

namespace GarlaDor.Plugins
{
    /// <summary>
    /// AllowMultiple keeps its default of false, so a class can carry this attribute at most once.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class PluginUserInterfaceAttribute : Attribute
    { 
        private string description;
    
        public PluginUserInterfaceAttribute(string description)
        {
            this.description=description;
        }
        public string Description { get { return description; } }
    }
}
