/*
 * Creates and migrates the app's SQLite database, and records in the AppliedDBUpdate table which
 * schema steps have been applied. A fresh install builds every table in OnCreate and marks
 * versions 2, 3 and 4 as done. On upgrade, OnUpgrade reads that table and runs the missing steps
 * in version order. Steps 3 and 4 drop and rebuild a table, so any rows in UserConfiguration or
 * LogEvent are lost when those steps run.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Database;
using Android.Database.Sqlite;
using MisaVio.DBModels;

namespace MisaVio.Droid
{
    public class SQLiteDatabaseHelper : SQLiteOpenHelper
    {
        /// <summary>
        /// Passed to the base class as the schema version. Raising it makes the platform call
        /// OnUpgrade on an existing database, with this value as newVersion.
        /// </summary>
        const int DbVersion = 4;

        public SQLiteDatabaseHelper(Context context) : base(context, "MisaVio.db", null, DbVersion)
        {

        }

        public override void OnCreate(SQLiteDatabase db)
        {
            // One ContentValues is reused for all three inserts. Each Put replaces the previous
            // DatabaseVersion value, so each Insert below adds one row holding 2, then 3, then 4.
            ContentValues contentValues = new ContentValues();

            db.ExecSQL(LogEvent.TableCreationSQL());
            db.ExecSQL(UserConfiguration.TableCreationSQL());
            db.ExecSQL(CustomPageDefinition.TableCreationSQL());
            db.ExecSQL(CompanyConfiguration.TableCreationSQL());
            db.ExecSQL(AppliedDBUpdate.TableCreationSQL());

            contentValues.Put("DatabaseVersion", 2);
            db.Insert("AppliedDBUpdate", null, contentValues);

            contentValues.Put("DatabaseVersion", 3);
            db.Insert("AppliedDBUpdate", null, contentValues);

            contentValues.Put("DatabaseVersion", 4);
            db.Insert("AppliedDBUpdate", null, contentValues);
        }

        public override void OnUpgrade(SQLiteDatabase db, int oldVersion, int newVersion)
        {
            int iCol;
            string[] columns = { "DatabaseVersion" };

            ICursor cursor = null;
            List<int> dbVersions = new List<int>();

            // Only the final branch consults AppliedDBUpdate. The version 2 and version 3 branches
            // run their steps unconditionally.
            if (newVersion == 2)
                RunDBVersion2Updates(db);
            else if (newVersion == 3)
            {
                RunDBVersion2Updates(db);
                RunDBVersion3Updates(db);
            }
            else
            {
                // On a database older than version 3 this table may not exist yet, so it is
                // created first; an existing table is left as it is.
                try
                {
                    db.ExecSQL(AppliedDBUpdate.TableCreationSQL());
                }
                catch (SQLException exception) { }

                // Collects every recorded version into dbVersions. A row is skipped if the
                // DatabaseVersion column index comes back as -1.
                cursor = db.Query("AppliedDBUpdate", columns, null, null, null, null, null);

                while (cursor.MoveToNext())
                {
                    iCol = cursor.GetColumnIndex("DatabaseVersion");

                    if (iCol != -1)
                        dbVersions.Add(cursor.GetInt(iCol));
                }
                cursor.Close();

                if (!dbVersions.Contains(2))
                    RunDBVersion2Updates(db);

                // Version 3 runs after version 2 and before version 4.
                if (!dbVersions.Contains(3))
                    RunDBVersion3Updates(db);

                // Version 4 is not checked against the recorded list, so it runs on every upgrade
                // where newVersion is 4. Example: if the table holds only 2, step 2 is skipped,
                // step 3 rebuilds UserConfiguration and records 3, then step 4 rebuilds LogEvent
                // and records 4.
                if (newVersion == 4)
                    RunDBVersion4Updates(db);
            }
        }

        void RunDBVersion2Updates(SQLiteDatabase db)
        {
            try
            {
                // An SQLException from the table creation is swallowed, so this step never stops
                // the upgrade.
                db.ExecSQL(CompanyConfiguration.TableCreationSQL());
            }
            catch (SQLException exception) { }
        }

        void RunDBVersion3Updates(SQLiteDatabase db)
        {
            int iCol;
            string[] columns;
            ICursor cursor = null;
            ContentValues contentValues = new ContentValues();
            List<int> dbVersions = new List<int>();

            try
            {
                db.ExecSQL(AppliedDBUpdate.TableCreationSQL());
            }
            catch (SQLException exception) { }

            columns = new string[] { "DatabaseVersion" };

            cursor = db.Query("AppliedDBUpdate", columns, null, null, null, null, null);

            while (cursor.MoveToNext())
            {
                iCol = cursor.GetColumnIndex("DatabaseVersion");

                if (iCol != -1)
                    dbVersions.Add(cursor.GetInt(iCol));
            }
            cursor.Close();

            // Records version 2 as applied if it is missing, because in both callers step 2 has
            // already run before this step.
            if (!dbVersions.Contains(2))
            {
                contentValues.Put("DatabaseVersion", 2);
                db.Insert("AppliedDBUpdate", null, contentValues);
            }

            // Deletes all rows, then drops and recreates UserConfiguration with the current
            // schema. contentValues may still hold 2 from the block above; Put replaces it with 3.
            if (!dbVersions.Contains(3))
            {
                db.Delete("UserConfiguration", null, null);
                db.ExecSQL("drop table if exists UserConfiguration");

                db.ExecSQL(UserConfiguration.TableCreationSQL());

                contentValues.Put("DatabaseVersion", 3);
                db.Insert("AppliedDBUpdate", null, contentValues);
            }
        }

        void RunDBVersion4Updates(SQLiteDatabase db)
        {
            ContentValues contentValues = new ContentValues();

            // Clears and drops LogEvent, then recreates it, so all stored log events are discarded
            // before version 4 is recorded.
            db.Delete("LogEvent", null, null);
            db.ExecSQL("drop table if exists LogEvent");

            db.ExecSQL(LogEvent.TableCreationSQL());

            contentValues.Put("DatabaseVersion", 4);
            db.Insert("AppliedDBUpdate", null, contentValues);
        }
    }
}
