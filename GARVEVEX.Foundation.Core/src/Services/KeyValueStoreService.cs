using GARVEVEX.Foundation.Core.Attributes;
using GARVEVEX.Foundation.Core.Interfaces;
using GARVEVEX.Foundation.Core.Models;
using KeyValuePair = GARVEVEX.Foundation.Core.Models.KeyValuePair;
using GARVEVEX.Foundation.Core.UnityExt;
using GARVEVEX.Foundation.Core.Utils;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Serilog;

namespace GARVEVEX.Foundation.Core.Services
{
	/// <summary>
	/// Settings are stored as string rows in the KeyValuePair table. Failures are logged and
	/// swallowed, so callers see null or default values rather than exceptions.
	/// </summary>
	public class KeyValueStoreService : SQLiteDatabaseService, IKeyValueStoreService
	{
		[Preserve]
		public KeyValueStoreService() : base(null)
		{
		}

		/// <summary>
		/// Saves value <see cref="System.String"/> with an associated key.
		/// </summary>
		/// <param name="key">Values identifier.</param>
		/// <param name="value">Value.</param>
		public void SaveString(string key, string value)
		{
			// Null or empty keys are ignored without any error. A null value is stored as an empty
			// string, so GetString cannot tell it apart from a real empty value.
			if (string.IsNullOrEmpty(key))
				return;

			try
			{
				var kvp = new KeyValuePair
				{
					Key = key,
					Value = value ?? string.Empty
				};

				// Calling this again with the same key replaces the stored value instead of adding
				// another row.
				InsertOrReplace(kvp);
			}
			catch (Exception xcptn)
			{
				LogException(xcptn, "update");
			}
		}

		/// <summary>
		/// Returns the value <see cref="System.String"/> with an associated key.
		/// </summary>
		/// <param name="key">Values identifier.</param>
		/// <returns>Returns a value <see cref="System.String"/>.</returns>
		public string GetString(string key)
		{
			try
			{
				var sql = "SELECT * FROM KeyValuePair WHERE key = ?";
				var kvps = Query<KeyValuePair>(sql, key).ToList();
				if (kvps.Any())
				{
					return kvps.First().Value;
				}
			}
			catch (Exception xcptn)
			{
				LogException(xcptn, "get string");
			}

			return null;
		}

		/// <summary>
		/// Saves value <see cref="System.Boolean"/> with an associated key.
		/// </summary>
		/// <param name="key">The key to set in the <see cref="KeyValuePair"/> table.</param>
		/// <param name="value">The value to set for the given key.</param>
		public void SaveBool(string key, bool value)
		{
			if (string.IsNullOrEmpty(key))
				return;

			try
			{
				var kvp = new KeyValuePair
				{
					Key = key,
					Value = value.ToString() ?? string.Empty
				};

				InsertOrReplace(kvp);
			}
			catch (Exception xcptn)
			{
				LogException(xcptn, "update");
			}
		}

		/// <summary>
		/// Returns a value <see cref="System.Boolean"/> for a supplied key.
		/// </summary>
		/// <param name="key">The key to get the value for.</param>
		/// <returns>The value for the specified key.</returns>
		public bool GetBool(string key)
		{
			bool bValue = false;

			try
			{
				var sql = "SELECT * FROM KeyValuePair WHERE key = ?";
				var kvps = Query<KeyValuePair>(sql, key).ToList();
				if (kvps.Any())
				{
					// Reads the stored text back with ToBool. A missing key or a failed query
					// returns false.
					return kvps.First().Value.ToBool(true);
				}
			}
			catch (Exception xcptn)
			{
				LogException(xcptn, "get boolean");
			}

			return bValue;
		}

		/// <summary>
		/// Saves value <see cref="System.Object"/> with an associated default key.
		/// </summary>
		/// <typeparam name="T">Generic type.</typeparam>
		/// <param name="value">Value.</param>
		public void SaveEntity<T>(T value) where T : class, new()
		{
			// The default key is the type's full name, so all callers saving the same type share
			// one slot.
			SaveEntity(typeof(T).FullName, value);
		}

		/// <summary>
		/// Returns any deserialized value <see cref="System.String"/> with an associated default key.
		/// </summary>
		/// <typeparam name="T">Generic type.</typeparam>
		/// <returns>Deserialized value <see cref="System.String"/>.</returns>
		public T GetEntity<T>() where T : class, new()
		{
			return GetEntity<T>(typeof(T).FullName);
		}

		/// <summary>
		/// Saves value <see cref="System.String"/> with an associated key.
		/// </summary>
		/// <typeparam name="T">Generic type.</typeparam>
		/// <param name="key">Values identifier.</param>
		/// <param name="value">Value.</param>
		public void SaveEntity<T>(string key, T value) where T : class, new()
		{
			if (string.IsNullOrEmpty(key))
				return;

			try
			{
				// A null entity is saved as an empty string, and GetEntity then returns null for
				// it.
				var serialisedValue = value != null ? JsonConvert.SerializeObject(value) : string.Empty;
				SaveString(key, serialisedValue);
			}
			catch (Exception xcptn)
			{
				LogException(xcptn, "update");
			}
		}

		/// <summary>
		/// Returns any serialized value <see cref="System.String"/> with an associated key.
		/// </summary>
		/// <param name="key">Values identifier.</param>
		/// <returns>Deserialized value <see cref="System.Object"/>.</returns>
		public T GetEntity<T>(string key) where T : class, new()
		{
			try
			{
				var serialisedEntity = GetString(key);
				if (!string.IsNullOrEmpty(serialisedEntity))
				{
					return JsonConvert.DeserializeObject<T>(serialisedEntity);
				}
			}
			catch (Exception xcptn)
			{
				LogException(xcptn, "get entity");
			}
			return default(T);
		}

		/// <summary>
		/// Removes the specified key from the store.
		/// </summary>
		/// <param name="key">Values identifier.</param>
		public void Remove(string key)
		{
			try
			{
				var sql = "DELETE FROM KeyValuePair WHERE key = ?";
				// Runs the delete through Query; whether a key was actually removed is not
				// reported.
				Query<KeyValuePair>(sql, key);
			}
			catch (Exception xcptn)
			{
				LogException(xcptn, "remove");
			}
		}

		/// <summary>
		/// Removes the specified key from the store.
		/// </summary>
		public void RemoveEntity<T>()
		{
			Remove(typeof(T).FullName);
		}

		/// <summary>
		/// Generates a string representing all current objects inside of the store.
		/// </summary>
		/// <returns>A string of all objects in the store.</returns>
		public string Dump()
		{
			// Unlike the other members, this has no exception handling, so database errors reach
			// the caller.
			var sbuf = new StringBuilder();
			foreach (KeyValuePair kvp in Query<KeyValuePair>("SELECT * FROM KeyValuePair").ToList())
			{
				sbuf.Append($"\n{kvp.Key}: {kvp.Value}");
			}

			return sbuf.ToString();
		}

		private void LogException(Exception ex, string info)
		{
			// The logger is resolved on every call, so this needs an ILoggerService registered
			// with the resolver.
			Resolver.Resolve<ILoggerService>().Error(ex, $"Key/value store " + info + " exception");
		}

		/// <summary>
		/// Gets the list of table types for the service to create/check.
		/// </summary>
		/// <returns>List of <see cref="Type" />.</returns>
		public override List<System.Type> GetTables()
		{
			return new System.Collections.Generic.List<System.Type>() { typeof(KeyValuePair) };
		}
	}
}
