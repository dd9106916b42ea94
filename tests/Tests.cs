/*
 * Checks end to end that Host.Run selects the csv reader by name and prints header then rows, and
 * that the reader attribute allows one use per class.
 */
using System;
using System.IO;
using Sellevia.DataIntegrity.GenericDataSource;
using Xunit;

public class Tests
{
    [Fact]
    public void HostFindsCsvReaderAndPrintsHeaderThenRows()
    {
        var path = Path.GetTempFileName();
        File.WriteAllText(path, "id,name\n1,a\n2,b\n");
        // Setting NewLine to "\n" keeps the expected text the same on every platform.
        var output = new StringWriter { NewLine = "\n" };
        Host.Run(new[] { "csv", "path=" + path }, output);
        Assert.Equal("id,name\n1,a\n2,b\n", output.ToString());
        File.Delete(path);
    }

    [Fact]
    public void ReaderAttributeIsClassOnlyAndOncePerClass()
    {
        var usage = (AttributeUsageAttribute)Attribute.GetCustomAttribute(typeof(DataSourceReaderAttribute), typeof(AttributeUsageAttribute));
        Assert.Equal(AttributeTargets.Class, usage.ValidOn);
        Assert.False(usage.AllowMultiple);
    }
}
