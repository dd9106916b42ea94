using System;

namespace Sellevia.DataIntegrity.GenericDataSource
{
    /// <summary>
    /// Names a reader class, so that a host finds it by that name; classes only, once each.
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
