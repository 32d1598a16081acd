/*
 * Wraps the Android SQLite database file that holds the cars table, one row per car with name,
 * IMEI, number, secret and an integer image value under an autoincrement id. Open creates the
 * helper and opens the database for writing. Every query and edit uses that connection, so Open
 * must come first, and Close shuts it through the helper.
 */
using System;

using Android.App;
using Android.Content;
using Android.Database;
using Android.Database.Sqlite;
using Android.OS;
using Android.Util;
using Android.Widget;

namespace MagnuM.UI.Droid
{

	public class CarsDB {

		public static string COLUMN_ID = "_id";
		public static string COLUMN_NAME = "name";
		public static string COLUMN_IMEI = "imei";
		public static string COLUMN_NUMBER = "number";
		public static string COLUMN_SECRET = "secret";
		public static string COLUMN_IMAGE = "image";

		static string DB_NAME = "MagnuMdb";
		static int DB_VERSION = 1;
		static string DB_TABLE = "cars";
		/// <summary>
		/// Built from the column constants, so renaming a constant changes the schema that a new
		/// database file gets.
		/// </summary>
		static string DB_CREATE = "create table " + DB_TABLE + "("
			+ COLUMN_ID + " integer primary key autoincrement, "
				+ COLUMN_NAME + " text, " + COLUMN_IMEI + " text, " + COLUMN_NUMBER + " text, " + COLUMN_SECRET
				+ " text, " + COLUMN_IMAGE + " integer );";

		private Context mCtx;
		private DBHelper mDBHelper;
		private SQLiteDatabase mDB;

		public CarsDB(Context ctx) {
			mCtx = ctx;
		}

		public void Open() {
			mDBHelper = new DBHelper(mCtx, DB_NAME, null, DB_VERSION);
			mDB = mDBHelper.WritableDatabase;
		}

		public void Close() {
			if (mDBHelper!=null) mDBHelper.Close();
		}

		public ICursor GetAllData() {
			return mDB.Query(DB_TABLE, null, null, null, null, null, null);
		}

		public void AddRec( string name,  string imei,  string number, string secret, int image) {
			ContentValues cv = new ContentValues();
			cv.Put(COLUMN_NAME, name);
			cv.Put(COLUMN_IMEI, imei);
			cv.Put(COLUMN_NUMBER, number);
			cv.Put (COLUMN_SECRET, secret);
			cv.Put (COLUMN_IMAGE, image);
			mDB.Insert(DB_TABLE, null, cv);
		}

		public void EditRec(long id, string name, string imei,  string number, string secret, int image) {
			ContentValues cv = new ContentValues();
			cv.Put(COLUMN_NAME, name);
			cv.Put(COLUMN_IMEI, imei);
			cv.Put(COLUMN_NUMBER, number);
			cv.Put(COLUMN_SECRET, secret);
			cv.Put(COLUMN_IMAGE, image);
			mDB.Update(DB_TABLE, cv, COLUMN_ID + "=?", new[] { string.Empty + id });
		}

		public void DelRec(long id) {
			mDB.Delete(DB_TABLE, COLUMN_ID + " = " + id, null);
		}

		/// <summary>
		/// MoveToFirst puts the cursor on the matching row. When no row has that id the cursor is
		/// empty and MoveToFirst returns false, so callers should check before reading.
		/// </summary>
		public ICursor GetRec(long id) {
			ICursor mCur = mDB.RawQuery("select * from " + DB_TABLE + " where " + COLUMN_ID + " = " + id, null);
			if (mCur != null) {
				mCur.MoveToFirst();
			}
			return mCur;
		}

		/// <summary>
		/// SQLiteOpenHelper runs OnCreate only when the database file does not exist yet, and that
		/// creates the cars table. OnUpgrade is empty, so raising DB_VERSION keeps an existing
		/// table unchanged.
		/// </summary>
		class DBHelper : SQLiteOpenHelper {

			public DBHelper(Context context, String name, SQLiteDatabase.ICursorFactory factory,int version) : base(context, name, factory, version){}
			 
			public override void OnCreate(SQLiteDatabase db) {
				db.ExecSQL(DB_CREATE);
			}

			public override void OnUpgrade(SQLiteDatabase db, int oldVersion, int newVersion) {}
		}
	}
}
