/*
 * Abstract base for a SQLite-backed data service in which every instance of every subclass shares
 * one static connection and file name, made once under the static Locker by the first instance
 * constructed. Each constructor then runs CreateDatabase, creating each table type that the
 * subclass lists in GetTables. Most operations take Locker around the connection; BeginTransaction
 * instead keeps the lock held until Commit or Rollback releases it, so those must follow on the
 * same thread. Query results are passed through the Unity container's BuildUp, and failed queries,
 * batch inserts, drops and counts are logged and turned into null, false or 0.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using GARVEVEX.Foundation.Core.Attributes;
using GARVEVEX.Foundation.Core.Interfaces;
using GARVEVEX.Foundation.Core.UnityExt;
using SQLite;
using Unity;

namespace GARVEVEX.Foundation.Core.Services
{
    public abstract class SQLiteDatabaseService : IDatabaseService
    {
        #region Properties

        /// <summary>
        /// Holds the value last assigned; zero or less means InitBusyTimeout will use its 200 ms
        /// default.
        /// </summary>
        private int _busyTimeoutMSecs;

        public int BusyTimeoutMSecs
        {
            get { return _busyTimeoutMSecs; }
            set
            {
                _busyTimeoutMSecs = value;
                // Before the shared connection exists only the stored value changes, and
                // InitBusyTimeout applies it once the connection is built.
                if (PrimaryConnection != null)
                {
                    PrimaryConnection.BusyTimeout = TimeSpan.FromMilliseconds(value);
                }
            }
        }

        /// <summary>
        /// Override as desired
        /// </summary>
        protected virtual string DbFilename => _primaryDbFilename;

        /// <summary>
        /// Override as desired.
        /// The "PrimaryConnection" may be declared as "virtual"
        /// but this setter is declared as "protected" so that subclasses may not break our guarantees.
        /// </summary>
        protected virtual SQLiteConnection PrimaryConnection
        {
            // Returns the static connection, so all instances see the same one; assigning this
            // property throws.
            get { return _primaryConnection; }

            // ReSharper disable once ValueParameterNotUsed
            set { throw new NotImplementedException("Using a static connection that shouldn't be changed."); }
        }


        #endregion

        #region Methods


        /// <summary>
        /// Override to change connection type
        /// Default builds on first access, built on thread of first access
        /// </summary>
        protected virtual SQLiteConnection GetConnection(
            string dbFileName)
        {
            // The false argument asks sqlite-net not to store DateTime values as ticks.
            return new SQLiteConnection(dbFileName, false);
        }


        /// <summary>
        /// override to perform different initialization, such as retries.
        /// Default assigns BusyTimeout to DB, defaults to 200 msecs
        /// Call after Connection is built
        /// </summary>
        protected virtual void InitBusyTimeout()
        {
            // An unset or non-positive value becomes 200, e.g. 0 gives a 200 ms busy timeout,
            // while a set 500 is kept.
            BusyTimeoutMSecs = _busyTimeoutMSecs > 0 ? _busyTimeoutMSecs : 200;
        }

        /// <summary>
        /// Filled in by Unity property injection, and used to BuildUp entities returned by queries.
        /// </summary>
        [DependencyAttribute]
        [GARVEVEX.Foundation.Core.Attributes.Preserve]
        // ReSharper disable once MemberCanBePrivate.Global
        public IUnityContainer Container { get; set; }

        [DependencyAttribute]
        [GARVEVEX.Foundation.Core.Attributes.Preserve]
        public ILoggerService Logger { get; set; }

        #endregion



        /// <summary>
        /// Static, so one lock guards the shared connection across all instances and subclasses.
        /// </summary>
        protected static readonly object Locker = new object();






        #region Constructor

        [GARVEVEX.Foundation.Core.Attributes.Preserve]
        public SQLiteDatabaseService(string dbName = null)
        {
            // Runs from the constructor, so a subclass's GetTables is called before the subclass
            // constructor body runs.
            InitializeDb(dbName);
        }

        protected const int SQLITE_FAILURE = -1;
        protected const int SQLITE_SUCCESS = 0;

        protected const string DB_SUFFIX = ".db";

        /// <summary>
        /// Static and set once: a later instance built with a different dbName still uses the first
        /// file and connection.
        /// </summary>
        private static string _primaryDbFilename;
        private static SQLiteConnection _primaryConnection;


        /// <summary>
        /// All classes with a SQLite.TableAttribute
        /// </summary>
        [SQLite.PreserveAttribute]
        public abstract List<Type> GetTables();

        /// <summary>
        /// Initialize database. Descendants must override to call this.
        /// If dbName is set, build Path before calling
        /// Any descendant must be sure to CreateTables or other database meta tasks.
        /// </summary>
        protected virtual void InitializeDb(string dbName)
        {
            lock (Locker)
            {
                // Only the first instance builds the connection; the null check inside the lock
                // keeps two threads from opening two.
                if (_primaryConnection == null)
                {
                    _primaryDbFilename = BuildDbFileName(dbName);
                    _primaryConnection = GetConnection(_primaryDbFilename);
                    // Must follow GetConnection, since the timeout is applied only when
                    // PrimaryConnection is not null.
                    InitBusyTimeout();
                }
            }

            // Runs for every instance, outside the lock; each CreateTable call takes the lock
            // itself.
            CreateDatabase();
        }

        protected string BuildDbFileName(string dbName)
        {
            if (dbName == null)
            {
                // A null name falls back to the platform's app name; an empty string is not
                // replaced.
                dbName = Resolver.Resolve<IPlatformService>().AppName;
            }

            // make sure DB name ends with suffix
            if (!dbName.EndsWith(DB_SUFFIX))
            {
                // Ensures the ".db" suffix once, e.g. "orders" becomes "orders.db" while
                // "orders.db" stays as it is.
                dbName += DB_SUFFIX;
            }

            // The file always lives in the file service's private path.
            return Path.Combine(Resolver.Resolve<IFileService>().GetPrivatePath(), dbName);
        }

        #endregion

        [SQLite.PreserveAttribute]
        public virtual void CreateDatabase()
        {
            foreach (var table in GetTables())
            {
                CreateTable(table);
            }
        }

        /// <summary>
        /// Drops each table in GetTables one by one and recreates them only when asked; a failed
        /// drop is logged by DropTable and the loop goes on.
        /// </summary>
        public virtual void DropDatabase(bool recreateDatabase = false)
        {
            foreach (var table in GetTables())
            {
                DropTable(table);
            }

            if (recreateDatabase)
            {
                CreateDatabase();
            }
        }



        public int Update<T>(T item)
        {
            lock (Locker)
            {
                return PrimaryConnection.Update(item);
            }
        }

        public int Delete<T>(T item)
        {
            lock (Locker)
            {
                return PrimaryConnection.Delete(item);
            }
        }

        public int Delete(object item)
        {
            lock (Locker)
            {
                return PrimaryConnection.Delete(item);
            }
        }

        public int Insert<T>(T item)
        {
            lock (Locker)
            {
                return PrimaryConnection.Insert(item);
            }
        }

        /// <summary>
        /// Check and insert run under one hold of Locker, so two threads asking for the same
        /// missing row cannot both insert it.
        /// </summary>
        public T GetOrInsert<T>(
            DbServiceCreateEntity<T> createEntity,
            string query,
            params object[] args
        )
            where T : class, new()
        {
            T item = default(T); 

            lock (Locker)
            {
                // first, check if object exists
                item = UnlockedQuery<T>(query, args).FirstOrDefault();
                if (item == null)
                {
                    // Only called when the query found no match; the new entity is inserted as
                    // created and is not passed through BuildUp.
                    item = createEntity();
                    PrimaryConnection.Insert(item);
                }

            }

            return item;
        }


        public bool InsertItems<T>(IEnumerable<T> items) where T : IEntityBase
        {
            lock (Locker)
            {
                try
                {
                    // All items go in one transaction, so a failure leaves none of them inserted;
                    // the outcome is reported as true or false instead of thrown.
                    PrimaryConnection.RunInTransaction(
                        () => { PrimaryConnection.InsertAll(items); }
                    );
                    return true;
                }
                catch (Exception ex)
                {
                    PrimaryConnection.Rollback();
                    Logger.Error(ex, "SQLite service -- insertItems failed");
                    return false;
                }
            }
        }

        public T FirstOrDefault<T>() where T : class, new()
        {
            lock (Locker)
            {
                var item = PrimaryConnection.Table<T>().FirstOrDefault();
                
                if (item != null)
                {
                    // Injects Unity dependencies into the loaded entity; null results skip this.
                    Container.BuildUp(item);
                }
                
                return item;
            }
        }

        public List<T> Query<T>(string query, params object[] args) where T : class, new()
        {
            lock (Locker)
            {
                // Takes the lock and delegates to UnlockedQuery, which returns null when the query
                // fails.
                var rtn = UnlockedQuery<T>(query, args);

                return rtn;
            }
        }

        // unlocked version of Query 
        private List<T> UnlockedQuery<T>(string query, params object[] args) where T : class, new()
        {
            try
            {
                var items = PrimaryConnection.Query<T>(query, args);

                foreach (var item in items)
                {
                    // Each row object gets its dependencies injected before it is returned.
                    Container.BuildUp(item);
                }

                return items;
            }
            catch (Exception ex)
            {
                Logger.Warning(ex, "Error executing query for " + typeof(T).Name);
                // Null, not an empty list, signals failure, so callers must check for it.
                return null;
            }
        }

        

        public T GetItem<T>(string Id) where T : class, IEntityBase, new()
        {
            lock (Locker)
            {
                return PrimaryConnection.Get<T>(Id);
            }
        }

        public T GetObject<T>(object Id) where T : class, new()
        {
            lock (Locker)
            {
                return PrimaryConnection.Get<T>(Id);
            }
        }

        #region IManagedDatabase Members

        /// <summary>
        /// Goes through the Type overload, so a missing table also yields 0 here.
        /// </summary>
        public int DeleteAll<T>()
        {
            return DeleteAll(typeof(T));
        }

        public int DeleteAll(Type t)
        {
            lock (Locker)
            {
                try
                {
                    return PrimaryConnection.DeleteAll(new TableMapping(t));
                }
                catch (SQLiteException e)
                {
                    // A missing table counts as nothing deleted; any other SQLite error is
                    // rethrown.
                    if (e.Message.Contains("no such table"))
                    {
                        return 0;
                    }

                    throw;
                }
            }
        }

        public int InsertOrReplace(object obj)
        {
            lock (Locker)
            {
                return PrimaryConnection.InsertOrReplace(obj);
            }
        }

        public int InsertOrReplace(object obj, Type objType)
        {
            lock (Locker)
            {
                return PrimaryConnection.InsertOrReplace(obj, objType);
            }
        }

        /// <summary>
        /// Each InsertOrReplace call takes Locker again, which works because Monitor locks are
        /// reentrant on the thread that already holds them.
        /// </summary>
        public bool InsertOrReplaceAll(IEnumerable objects)
        {
            lock (Locker)
            {
                PrimaryConnection.BeginTransaction();
                try
                {
                    foreach (var obj in objects)
                    {
                        InsertOrReplace(obj);
                    }
                    // Commit only after all objects succeed; one failure rolls back the whole
                    // batch and returns false.
                    PrimaryConnection.Commit();
                    return true;
                }
                catch (Exception ex)
                {
                    Logger.Error(ex, "DB InsertOrReplaceAll exception");
                    PrimaryConnection.Rollback();
                    return false;
                }
            }
        }

        /// <summary>
        /// Pairs with BeginTransaction, which left Locker held; the finally releases it even if the
        /// rollback throws, so this must run on the thread that began the transaction.
        /// </summary>
        public void Rollback()
        {
            try
            {
                PrimaryConnection.Rollback();
            }
            finally
            {
                Monitor.Exit(Locker);
            }
        }

        /// <summary>
        /// Like Rollback, releases the lock that BeginTransaction kept, whether or not the commit
        /// succeeds.
        /// </summary>
        public void Commit()
        {
            try
            {
                PrimaryConnection.Commit();
            }
            finally
            {
                Monitor.Exit(Locker);
            }
        }

        public int Delete<T>(uint luid)
        {
            lock (Locker)
            {
                return PrimaryConnection.Delete<T>(luid);
            }
        }

        public T ExecuteScalar<T>(string query)
        {
            lock (Locker)
            {
                return PrimaryConnection.ExecuteScalar<T>(query);
            }
        }

        /// <summary>
        /// Acquire lock and begin transaction
        /// </summary>
        public void BeginTransaction()
        {
            // The lock is deliberately not released here, so other threads wait until Commit or
            // Rollback.
            Monitor.Enter(Locker);
            try
            {
                PrimaryConnection.BeginTransaction();
            }
            catch
            {
                // If the transaction cannot start, the lock is released and the error rethrown, so
                // the caller must not call Commit or Rollback.
                Monitor.Exit(Locker);
                throw;
            }
        }

        public bool InsertOrReplaceAll(IEnumerable objects, Type objType)
        {
            lock (Locker)
            {
                PrimaryConnection.BeginTransaction();
                try
                {
                    foreach (var obj in objects)
                    {
                        // Passes objType so every object is mapped to that one table type rather
                        // than its own runtime type.
                        InsertOrReplace(obj, objType);
                    }
                    PrimaryConnection.Commit();
                    return true;
                }
                catch (Exception ex)
                {
                    Logger.Error(ex, "DB InsertOrReplaceAll exception");
                    PrimaryConnection.Rollback();
                    return false;
                }
            }
        }

        #endregion

        public void CreateTable(Type t)
        {
            lock (Locker)
            {
                PrimaryConnection.CreateTable(t);
            }
        }

        public void CreateTable<T>()
        {
            lock (Locker)
            {
                PrimaryConnection.CreateTable<T>();
            }
        }

        public bool DropTable<T>()
        {
            return DropTable(typeof(T));
        }

        /// <summary>
        /// Instance field, so each service instance looks the method up once on first drop.
        /// </summary>
        private MethodInfo _dropTableMethod;

        public bool DropTable(Type type)
        {
            lock (Locker)
            {
                try
                {
                    // Starts at -1 so the result reads as failure unless the invoked DropTable
                    // assigns a value.
                    int rtn = SQLITE_FAILURE;

                    PrimaryConnection.RunInTransaction(
                        () =>
                        {
                            // Closes the generic DropTable over the given type, since the type is
                            // only known at run time.
                            var methodInfo = DropTableMethod.MakeGenericMethod(type);
                            rtn = (int) methodInfo.Invoke(PrimaryConnection, null);
                        });

                    Logger.Debug("Dropped table " + type.Name);
                    // Any value other than -1 counts as success, e.g. a returned 0 gives true.
                    return rtn != SQLITE_FAILURE;
                }
                catch (Exception ex)
                {
                    Logger.Warning(ex, "Error dropping table " + type.Name);
                    // A failed drop, including one where DropTableMethod was null, is logged,
                    // rolled back and reported as false.
                    PrimaryConnection.Rollback();
                    return false;
                }
            }
        }

        private MethodInfo DropTableMethod
        {
            get
            {
                if (_dropTableMethod == null)
                {
                    _dropTableMethod = GetDropTableMethod();
                }

                return _dropTableMethod;
            }
        }

        private MethodInfo GetDropTableMethod()
        {

            // Returns the first generic overload named DropTable; the non-generic ones are
            // skipped, and null is returned if there is none.
            foreach (var mi in typeof(SQLiteConnection).GetTypeInfo().GetDeclaredMethods("DropTable"))
            {
                if (!mi.IsGenericMethod)
                    continue;

                // note that we do nothing with params
                // there should only be one matching DropTable method
                return mi;
            }

            return null;
        }

        public List<T> SelectAll<T>() where T : class, new()
        {
            // The table name comes from TableAttribute when present, e.g. a type marked
            // Table("people") queries "people".
            string query = $"SELECT * FROM {GetTableName<T>()}";

            return Query<T>(query);
        }

        public List<T> SelectListByOwnerId<T>(string ownerId) where T : class, new()
        {
            string query = $"SELECT * FROM {GetTableName<T>()} WHERE OwnerId=@ownerId";

            // ownerId is passed as the single argument bound to the query's one parameter.
            return Query<T>(query, ownerId);
        }

        public T SelectObjByOwnerId<T>(string ownerId) where T : class, new()
        {
            var list = SelectListByOwnerId<T>(ownerId);

            // Null from a failed query and an empty result both give default, which is null for
            // these class types.
            if (list == null || list.Count <= 0)
            {
                return default(T);
            }

            return list[0];
        }

        public int GetRecordCount<T>()
        {
            return GetRecordCount(typeof(T));
        }


        /// <summary>
        /// Unlike most members it does not take Locker, and any error, including a missing table,
        /// is logged and reported as 0.
        /// </summary>
        public int GetRecordCount(Type type)
        {
            try
            {
                string query = $"SELECT COUNT(*) FROM {GetTableName(type)}";

                return PrimaryConnection.ExecuteScalar<int>(query);
            }
            catch (Exception ex)
            {
                Logger.Warning(ex, "Error getting record count for " + GetTableName(type));
                return 0;
            }
        }

        /// <summary>
        /// Uses SQLite.TableAttribute to pull table name from Type, if any
        ///  if not, uses type name
        /// </summary>
        private string GetTableName(Type t)
        {
            var attObj = t.GetTypeInfo().GetCustomAttribute(typeof(TableAttribute));

            var att = (attObj as TableAttribute);

            // Falls back to the type's own name, e.g. class Person without the attribute maps to
            // "Person".
            return att?.Name ?? t.Name;
        }

        /// <summary>
        /// Uses SQLite.TableAttribute to pull table name from Type, if any
        ///  if not, uses type name
        /// </summary>
        private string GetTableName<T>()
        {
            return GetTableName(typeof(T));
        }



    }
}
