namespace Common.Localize
{
    /// <summary>
    /// 多语言文本
    /// </summary>
    public interface ILocalize
    {
        /// <summary>
        /// 根据键取得当前语言的文本
        /// </summary>
        string GetString(string key);
    }

    /// <summary>
    /// 多语言文本来源
    /// </summary>
    public interface ILocalizeProvider
    {
        /// <summary>
        /// 根据键取得文本，没有时返回null
        /// </summary>
        string GetString(string key);
    }

    /// <summary>
    /// Reads every text through the registered provider.
    /// </summary>
    public class Localize : ILocalize
    {
        private readonly ILocalizeProvider _provider;

        public Localize(ILocalizeProvider provider)
        {
            _provider = provider;
        }

        public string GetString(string key)
        {
            return _provider.GetString(key);
        }
    }
}
