/*
 * Contract for an object database whose tables are listed as types by GetTables. Items are
 * created, inserted, replaced, updated, deleted and queried generically, and most mutators return
 * an int.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace GARVEVEX.Foundation.Core.Interfaces
{
    /// <summary>
    /// Factory callback that GetOrInsert takes for building an entity of type T.
    /// </summary>
    public delegate T DbServiceCreateEntity<T>();

    public interface IDatabaseService
    {
        /// <summary>
        /// Gets a list of types that will make up the database
        /// </summary>
        /// <returns></returns>
        List<Type> GetTables();

        void CreateDatabase();
        void DropDatabase(bool recreateDatabase = false);
        int Update<T>(T item);
        int Delete<T>(T item);
        int Delete(object item);
        int DeleteAll(Type t);
        int DeleteAll<T>();
        T FirstOrDefault<T>() where T : class, new();
        List<T> Query<T>(string query, params object[] args) where T : class, new();
        int Insert<T>(T item);
        /// <summary>
        /// Bulk insert is limited to types implementing IEntityBase, so each item carries a string
        /// Id.
        /// </summary>
        bool InsertItems<T>(IEnumerable<T> items) where T : IEntityBase;
        int InsertOrReplace(object obj);
        int InsertOrReplace(object obj, Type objType);
        bool InsertOrReplaceAll(IEnumerable objects);
        bool InsertOrReplaceAll(IEnumerable objects, Type objType);
        List<T> SelectAll<T>() where T : class, new();
        List<T> SelectListByOwnerId<T>(string ownerId) where T : class, new();
        T SelectObjByOwnerId<T>(string ownerId) where T : class, new();
        T ExecuteScalar<T>(string query);
        /// <summary>
        /// Keyed lookup requires T to implement IEntityBase, which supplies the Id being matched.
        /// </summary>
        T GetItem<T>(string Id) where T : class, IEntityBase, new();
        bool DropTable<T>();
        T GetOrInsert<T>(DbServiceCreateEntity<T> createEntity, string query, params object[] args) where T : class, new();
    }
}
