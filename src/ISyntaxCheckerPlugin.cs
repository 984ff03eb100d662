namespace Vector.ODXStudio.PluginInterfaces
{
  /// <summary>
  /// Syntax Checker plugins extend the functionality of the <see cref="Core.Common.SyntaxCheckManager"/>
  /// </summary>
  public interface ISyntaxCheckerPlugin:IPlugin
  {
    /// <summary>
    /// Allows to deregister from specific syntax check events for the plugin's instance
    /// This function is called right after the <see cref="ISyntaxCheckerPlugin.Initialize"/> function
    /// has returned and allows deregistration from specfic element types, attribute names and elements.
    /// This can be used to perform performance optimizations to the syntax checker, e.g. a syntax check
    /// for all attribute names of property "SHORT-NAME" can be de-registered if it is known that these
    /// entries will never be checked.
    /// </summary>
    /// <param name="deRegisterInfo">Elements and attributes to de-register</param>
    void Configure(out SyntaxCheckDeRegisterInfo deRegisterInfo);

    /// <summary>
    /// Syntax Check event that is fired when ODX elements have been changed. The Syntax Checker can retrieve
    /// all required data from the provided data structure.
    /// </summary>
    /// <param name="syntaxCheckElementData">The serialized element data to check</param>
    /// <returns>True if the check result could be retrieved by <see cref="ISyntaxCheckerPlugin.CheckSummary"/></returns>
    bool CheckElement(SyntaxCheckElementData syntaxCheckElementData);

    /// <summary>
    /// Syntax check summary event that is fired after all elements to check for that specific plugin have been
    /// passed by <see cref="ISyntaxCheckerPlugin.CheckElement"/>
    /// </summary>
    /// <param name="checkSummaryData">The summarized check result</param>
    /// <param name="logCheckResult">
    /// <para>True: Check results returned by <paramref name="checkSummaryData"/> will be logged to file, also</para>
    /// <para>False: Check results will only be displayed using the syntax checker's view</para>
    /// </param>
    /// <returns>True if all elements have been checked successfully with no severe errors</returns>
    bool CheckSummary(out SyntaxCheckSummary checkSummaryData, out bool logCheckResult);
  }
}
