namespace LorraTec.Modules.WebService
{
    /// <summary>
    /// Методы веб-сервиса.
    /// </summary>
    public enum WebRequestMethod
    {
        /// <summary>
        /// HTTP verbs used by the request attributes.
        /// </summary>
        GET, POST, DELETE
    }
}
