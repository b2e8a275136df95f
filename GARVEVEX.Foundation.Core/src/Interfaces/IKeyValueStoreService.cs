namespace GARVEVEX.Foundation.Core.Interfaces
{
    public interface IKeyValueStoreService
    {
        // For saving simple values or strings, use a key or define a custom entity so don't need a key 
        void SaveString(string key, string value);
        string GetString(string key);
        void SaveBool(string key, bool value);
        bool GetBool(string key);

        // For saving entities, use the entity type or type+key to identify (the type is the key by default)
        void SaveEntity<T>(T value) where T : class, new();
        /// <summary>
        /// Without a key the entity's type is the key, so only one unkeyed value is kept per type.
        /// </summary>
        T GetEntity<T>() where T : class, new();
        void SaveEntity<T>(string key, T value) where T : class, new();
        T GetEntity<T>(string key) where T : class, new();

        // Remove with key or entity type
        void Remove(string key);
        /// <summary>
        /// This removes only the entry stored under the type, not entries saved with an explicit
        /// key.
        /// </summary>
        void RemoveEntity<T>();

        // Debug print, dumps all values
        string Dump();
        /// <summary>
        /// This drops every stored value, not just one key.
        /// </summary>
        void DropDatabase(bool recreateDatabase = false);
    }
}
