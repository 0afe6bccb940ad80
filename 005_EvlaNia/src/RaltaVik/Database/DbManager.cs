/*
 * Pools open DbConnection objects for one module and hands them out by connection settings.
 * Connect first works out the database name and server URL, which depend on the type. It then
 * looks for a pooled connection with the same settings that is still connected and was used within
 * the last hour; if it finds none, it connects a new one and adds it to the pool. Connections of
 * the SqlMetaServer type are never pooled. The pool list is the lock for Connect, and Close or
 * Dispose disconnects and removes every pooled connection.
 */
using System;
using System.Collections.Generic;
using RaltaVik.Database.Azure;
using RaltaVik.Database.DocuWare;
using RaltaVik.Database.Json;
using RaltaVik.Database.MetaServer;
using RaltaVik.Database.Odbc;
using RaltaVik.Database.Sql;
using RaltaVik.Database.SqlMetaServer;
using RaltaVik.Extensions;
using EvlaNia.Actions.Validate;
using EvlaNia.DebugInfo;
using EvlaNia.Document;

namespace RaltaVik.Database
{
    public class DbManager : IDisposable
    {
        #region vars

        /// <summary>
        /// Locked during Connect, but Close and Close(connection) change it without taking the
        /// lock.
        /// </summary>
        readonly List<DbConnection> m_Connections = new List<DbConnection>();

		#endregion vars

        // Dispose() calls Dispose(true)
        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #region helpers

        private bool m_Disposed;
        /// <summary>
        /// The m_Disposed flag makes repeated calls do nothing. Only an explicit Dispose closes the
        /// connections.
        /// </summary>
        protected virtual void Dispose(bool disposing) {
            if (!m_Disposed) {
                if (disposing) Close();

                m_Disposed = true;
            }
        }

		#endregion helpers

		public string ModuleId { get; }

		public DbManager(string moduleId) {
			ModuleId = moduleId;
		}

		/// <summary>
		/// Creates one DbManager per shared dictionary on first use, named from the ModuleLabel
		/// entry, and returns the stored instance afterwards.
		/// </summary>
		public static DbManager GetDbManager(IDictionary<Guid, object> share) {
		    DbManager db;
			object objDb;
			if(!share.TryGetValue(Shared.DbManager, out objDb)) {
				db = new DbManager((string)share[Shared.ModuleLabel]);
				share.Add(Shared.DbManager, db);
			} else {
				db = (DbManager)objDb;
			}

			return db;
		}

        public void Close() {
            // Separate into 2 lists to compensate for 'Collection has changed' error, due to DataQualitySetup.
            foreach (DbConnection connection in new List<DbConnection>(m_Connections)) {
                Close(connection);
            }
        }

		public void Close(DbConnection connection) {
			m_Connections.Remove(connection);
			connection.Close();
		}

        public DbConnection Connect(string serverUrl, DatabaseSettings database, IDictionary<Guid, FieldValue> fieldValues) {
            // Wraps the settings and uses their table for the keep-alive query.
            return Connect(serverUrl, new DatabaseConnectionSettings(database), database.Table, fieldValues);
        }

        public DbConnection Connect(string serverUrl, DatabaseConnectionSettings database, 
            DbTableName table, IDictionary<Guid, FieldValue> fieldValues = null) {

            string databaseName = database.DbName;

            // For two of the built-in types, a set field id replaces the configured database name
            // with the text of that field's value.
            if (Guid.Empty != database.DbNameByFieldId) {
                List<Guid> dbIds = new List<Guid> {
                    new MetaServerDb().ObjectTypeId,
                    new OdbcDb().ObjectTypeId,
                };

                if (dbIds.Contains(database.DbTypeId)) {
                    databaseName = fieldValues.GetValue(database.DbNameByFieldId).Value.Text(" ", "", " ", true);
                }
            }

            // Three built-in types take the server URL from their own settings. SqlMetaServer gets
            // its settings URL and the caller's URL joined by a newline.
            if (new AzureDb().ObjectTypeId == database.DbTypeId ||
                new DocuWareDb().ObjectTypeId == database.DbTypeId ||
                new Sql.SqlDb().ObjectTypeId == database.DbTypeId)  {
                serverUrl = database.ServerUrl;
            }
            else if (new SqlMetaServerDb().ObjectTypeId == database.DbTypeId) {
                serverUrl = database.ServerUrl + "\n" + serverUrl;
            }

            DbConnection connectionReturn;
            lock (m_Connections) {
                DbConnection connection = new DbConnection(database.DbTypeId, 
                    databaseName, database.UserName, database.Password, 
                    database.Extra, database.TimeoutSeconds, Log.DirectoryName(database.Log, ModuleId));

                // A SqlMetaServer connection is connected and returned without being pooled, so
                // nothing in this manager closes it.
                if (new SqlMetaServerDb().ObjectTypeId == database.DbTypeId) {
                    connection.Connect(serverUrl, database.Proxy);

                    return connection;
                }

                //searches for an existing open connection given the server, database, console log file and timeout
                DbConnection existingConnection = null;

                // Walks the pool from the end so RemoveAt does not shift entries still to be
                // visited. Disconnected entries are dropped on the way.
                int i = m_Connections.Count;

                while (-1 < (--i)) {
                    if (!m_Connections[i].Connected) {
                        m_Connections.RemoveAt(i);
                        continue;
                    }

                    if (!m_Connections[i].SameConnection(serverUrl, connection)) continue;

                    //if the existing connection is not too old then chk that it is open and use it
                    if (m_Connections[i].LastTimeUsed + TimeSpan.FromHours(1) >= DateTime.Now) {
                        try {
                            //ensure connections to a table remain open and do not timeout
                            if (m_Connections[i].DbConnector is OdbcConnector) {
                                new List<DbField>(m_Connections[i].DbConnector.GetQueryFields(table));
                            }

                            existingConnection = m_Connections[i];
                            existingConnection.LastTimeUsed = DateTime.Now;
                            break;
                        } catch {
                        }
                    }

                    try {
                        m_Connections[i].Close();
                    } catch {
                    }

                    m_Connections.RemoveAt(i);
                    break;
                }

                //otherwise crete a new connection
                if (null == existingConnection) {
                    existingConnection = connection;
                    existingConnection.Connect(serverUrl, database.Proxy);

                    m_Connections.Add(existingConnection);
                }

                connectionReturn = existingConnection;
            }

            return connectionReturn;
        }
    }
}
