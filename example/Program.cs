/*
 * Runs a syntax checker plugin the way a host would: the arguments name XML files, each is
 * deserialized into element data and passed to the plugin, and the plugin's collected findings are
 * printed as XML. The plugin keeps one list of findings that Initialize clears, CheckElement
 * appends to and CheckSummary copies out, so the calls must come in that order. The exit code is 2
 * without arguments, 0 when no finding reached Error and 1 otherwise.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

namespace Vector.ODXStudio.PluginInterfaces.Example
{
  /// <summary>
  /// A small syntax checker plugin: reports every element property whose value is empty as an error.
  /// </summary>
  public class EmptyValueSyntaxChecker : ISyntaxCheckerPlugin
  {
    /// <summary>
    /// Holds findings from every CheckElement call since the last Initialize or Dispose; nothing
    /// clears it between elements, so one summary covers all files of a run.
    /// </summary>
    private readonly List<SyntaxCheckSummaryItem> mItems = new List<SyntaxCheckSummaryItem>();

    public string Name { get { return "Empty value checker"; } }
    public string Description { get { return "Reports element properties with an empty value"; } }
    public string Author { get { return "Example"; } }
    public string Version { get { return "1.0"; } }

    public void Initialize(string languageCode)
    {
      mItems.Clear();
    }

    public void Dispose()
    {
      mItems.Clear();
    }

    public string GetLastError()
    {
      return "";
    }

    /// <summary>
    /// Every property is checked, so nothing is de-registered.
    /// </summary>
    public void Configure(out SyntaxCheckDeRegisterInfo deRegisterInfo)
    {
      deRegisterInfo = new SyntaxCheckDeRegisterInfo { SyntaxCheckDeRegisterItems = new SyntaxCheckDeRegisterItem[0] };
    }

    public bool CheckElement(SyntaxCheckElementData syntaxCheckElementData)
    {
      // A null property array counts as no properties, so such an element adds no findings.
      foreach (var property in syntaxCheckElementData.SyntaxCheckElementProperties ?? new SyntaxCheckElementProperty[0])
      {
        // Null and empty both count; the element data test shows that an empty <Value /> reads
        // back as an empty string.
        if (string.IsNullOrEmpty(property.Value))
        {
          mItems.Add(new SyntaxCheckSummaryItem
          {
            Severity = SyntaxCheckSummaryItem.ItemSeverity.Error,
            Category = property.Name,
            Context = syntaxCheckElementData.ElementPath,
            Summary = "Empty value"
          });
        }
      }
      // Findings reach the host only through CheckSummary, so each element is answered with true.
      return true;
    }

    public bool CheckSummary(out SyntaxCheckSummary checkSummaryData, out bool logCheckResult)
    {
      // ToArray copies the list, so later additions to mItems do not change this summary.
      checkSummaryData = new SyntaxCheckSummary { SyntaxCheckSummaryItems = mItems.ToArray() };
      logCheckResult = false;
      // Each finding added here is Error, so this is true exactly when no finding exists, since
      // All over an empty list yields true; one empty LONG-NAME gives one Error item and false.
      return mItems.All(item => item.Severity < SyntaxCheckSummaryItem.ItemSeverity.Error);
    }
  }

  /// <summary>
  /// Does the host's part: hands each element data file to the plugin and prints what comes back.
  /// </summary>
  public static class Program
  {
    public static int Main(string[] args)
    {
      if (args.Length == 0)
      {
        Console.Error.WriteLine("usage: dotnet run --project example -- SYNTAX-CHECK-ELEMENT-DATA.xml...");
        return 2;
      }

      ISyntaxCheckerPlugin plugin = new EmptyValueSyntaxChecker();
      plugin.Initialize("en");
      plugin.Configure(out SyntaxCheckDeRegisterInfo deRegisterInfo);
      Print(deRegisterInfo);

      var reader = new XmlSerializer(typeof(SyntaxCheckElementData));
      foreach (string file in args)
      {
        using (var stream = File.OpenRead(file))
        {
          // An unreadable file makes Deserialize throw, which ends the run before any summary is
          // printed.
          plugin.CheckElement((SyntaxCheckElementData)reader.Deserialize(stream));
        }
      }

      // The log flag is discarded; only the pass result decides the exit code.
      bool passed = plugin.CheckSummary(out SyntaxCheckSummary summary, out _);
      Print(summary);
      plugin.Dispose();
      return passed ? 0 : 1;
    }

    /// <summary>
    /// Serializes with the static type T, so the root element is that contract's own element; the
    /// WriteLine puts each printed document on its own line.
    /// </summary>
    private static void Print<T>(T value)
    {
      new XmlSerializer(typeof(T)).Serialize(Console.Out, value);
      Console.WriteLine();
    }
  }
}
