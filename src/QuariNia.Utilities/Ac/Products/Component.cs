/*
 * A component holds an ordered list of string key/value parameters, created with it and never
 * replaced. Nothing stops keys from repeating.
 */
using System.Collections.Generic;

namespace Ac.Products
{
    public class Component
    {
        public List<ComponentParameter> Parameters { get; } = new List<ComponentParameter>();
    }

    public class ComponentParameter
    {
        public ComponentParameter(string key, string value)
        {
            Key = key;
            Value = value;
        }

        public string Key { get; }

        public string Value { get; }
    }
}
