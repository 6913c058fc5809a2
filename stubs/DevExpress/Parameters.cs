// Stands in for the report parameters of the DevExpress report engine 17.2
// (DevExpress.XtraReports.Parameters). Written from the calls in this repository only.
using System;
using System.ComponentModel;
using System.Globalization;

namespace DevExpress.XtraReports.Parameters
{
    public partial class Parameter : Component
    {
        string valueInfo;
        public Parameter() { Visible = true; }
        public string Name { get; set; }
        public string Description { get; set; }
        public Type Type { get; set; }
        public object Value { get; set; }
        public bool Visible { get; set; }

        /// <summary>
        /// The designer's default value as text; setting it sets Value, read as Type (an empty text
        /// gives the type's default).
        /// </summary>
        public string ValueInfo
        {
            get { return valueInfo; }
            set
            {
                valueInfo = value;
                if (Type == null || Type == typeof(string) || value == null)
                    Value = value;
                else if (value.Length == 0)
                    Value = Type.IsValueType ? Activator.CreateInstance(Type) : null;
                else
                    Value = Convert.ChangeType(value, Type, CultureInfo.InvariantCulture);
            }
        }

        public override string ToString() { return Convert.ToString(Value); }
    }

    /// <summary>The report's parameters; looking up a name that is not there gives null.</summary>
    public partial class ParameterCollection : System.Collections.ObjectModel.Collection<Parameter>
    {
        public void AddRange(Parameter[] items) { foreach (Parameter p in items) Add(p); }

        public Parameter this[string name]
        {
            get
            {
                foreach (Parameter p in this)
                    if (string.Equals(p.Name, name, StringComparison.Ordinal)) return p;
                return null;
            }
        }
    }
}
