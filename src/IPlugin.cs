namespace Vector.ODXStudio.PluginInterfaces
{
  /// <summary>
  /// Initialize is called at load and Dispose before unload. Dispose is declared here instead of
  /// inheriting IDisposable, so using blocks do not apply.
  /// </summary>
  public interface IPlugin 
  {
    /// <summary>
    /// Plugin name
    /// </summary>
    string Name { get;}

    /// <summary>
    /// Plugin description
    /// </summary>
    string Description { get;}

    /// <summary>
    /// Author (Company)
    /// </summary>
    string Author { get;}

    /// <summary>
    /// Version of the plugin
    /// </summary>
    string Version { get;}

    /// <summary>
    /// Will be called by the application when plugin is loaded
    /// </summary>
    /// <param name="languageCode">The language to be used by the plugin</param>
    void Initialize(string languageCode);

    /// <summary>
    /// Will be called  by the application before plugin is unloaded
    /// </summary>
    void Dispose();

    /// <summary>
    /// Get last plugin error
    /// </summary>
    /// <returns>zero - string if no error occured</returns>
    string GetLastError();
  }
}
