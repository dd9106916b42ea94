using System;

namespace Sellevia.DataIntegrity.GenericDataSource
{
    /// <summary>
    /// Applies only to classes; the attribute is not inherited-restricted here, and a class may
    /// carry it at most once by default.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class DataSourceReaderAttribute : Attribute
    {
        public DataSourceReaderAttribute(string name)
        {
            this.Name = name;
        }

        public string Name { get; }
    }
}
