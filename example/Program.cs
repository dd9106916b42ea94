// Example host: finds a reader by its DataSourceReader name, drives it in order and prints its rows.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Sellevia.DataIntegrity.GenericDataSource;

public static class Host
{
    public static void Main(string[] args) => Run(args, Console.Out);

    public static void Run(string[] args, TextWriter output)
    {
        // First throws when no type carries a matching name, and args[0] throws when no arguments
        // are given.
        var type = typeof(Host).Assembly.GetTypes().First(t => t.GetCustomAttribute<DataSourceReaderAttribute>()?.Name == args[0]);
        var reader = (ICustomDataReader)Activator.CreateInstance(type);
        // Each later argument splits at its first '=' only, so "path=a=b" gives value "a=b"; a
        // missing '=' or repeated key throws.
        reader.Initialize(args.Skip(1).Select(a => a.Split('=', 2)).ToDictionary(p => p[0], p => p[1]));
        // Ctrl+C keeps the process alive and only sets the flag, so the loop stops at its next
        // HasMoreRows check.
        Console.CancelKeyPress += (sender, e) => { e.Cancel = true; reader.Cancel(); };
        reader.Connect();
        output.WriteLine(string.Join(",", reader.GetColumnNames()));
        while (reader.HasMoreRows())
            output.WriteLine(string.Join(",", reader.GetNextRow()));
        reader.Disconnect();
    }
}

[DataSourceReader("csv")]
public class CsvReader : ICustomDataReader
{
    private string path;
    private StreamReader file;
    private volatile bool cancelled;

    public void Initialize(IDictionary<string, string> parameters) => this.path = parameters["path"];

    public void Connect() => this.file = File.OpenText(this.path);

    /// <summary>
    /// The header is the file's first line, so this must run once, after Connect and before any
    /// row.
    /// </summary>
    public string[] GetColumnNames() => this.GetNextRow();

    public bool HasMoreRows() => !this.cancelled && this.file.Peek() >= 0;

    /// <summary>
    /// Splits on every comma; quoted fields are not handled.
    /// </summary>
    public string[] GetNextRow() => this.file.ReadLine().Split(',');

    public void Cancel() => this.cancelled = true;

    public void Disconnect() => this.file.Dispose();
}
