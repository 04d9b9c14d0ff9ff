// Stands in for System.Data.OleDb with the Microsoft Jet engine (Mono has no OleDb, Linux no Jet):
// the classes the program uses, doing the work through SQLite (Mono.Data.Sqlite) on the file named
// by "Data Source=" in the connection string; Provider and the Jet password are ignored. The SQL is
// translated by JetSql. Dates are stored as 'yyyy-MM-dd HH:mm:ss' text and read back as DateTime,
// Yes/No columns (declared BIT) as Boolean, as the schema declares them. The file is kept in WAL
// mode so that, as under Jet, a reader left open on one connection does not block writes on another.
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public enum OleDbType
    {
        Empty = 0, SmallInt = 2, Integer = 3, Double = 5, Date = 7, Boolean = 11, BigInt = 20,
        Char = 129, WChar = 130, DBDate = 133, DBTimeStamp = 135, VarChar = 200, VarWChar = 202
    }

    public class OleDbConnection : IDisposable
    {
        internal SqliteConnection sqlite;
        internal List<OleDbDataReader> okuyucular = new List<OleDbDataReader>();

        public OleDbConnection(string connectionString) { ConnectionString = connectionString; }

        public string ConnectionString { get; set; }

        public void Open()
        {
            if (sqlite != null)
                throw new InvalidOperationException("The connection was not closed. The connection's current state is open.");
            string dosya = null;
            foreach (string parca in ConnectionString.Split(';'))
            {
                int esit = parca.IndexOf('=');
                if (esit > 0 && string.Equals(parca.Substring(0, esit).Trim(), "Data Source", StringComparison.OrdinalIgnoreCase))
                    dosya = parca.Substring(esit + 1).Trim();
            }
            // In this stub, a file that is not found raises an InvalidOperationException.
            // System.Data.OleDb raises an OleDbException for it.
            if (string.IsNullOrEmpty(dosya) || !File.Exists(dosya))
                throw new InvalidOperationException("Could not find file '" + dosya + "'.");
            SqliteConnection yeni = new SqliteConnection("Data Source=" + dosya + ";Version=3;Journal Mode=WAL");
            yeni.Open();
            sqlite = yeni;
        }

        public void Close()
        {
            if (sqlite == null) return;
            SqliteConnection eski = sqlite;
            sqlite = null;
            foreach (OleDbDataReader r in okuyucular) r.Close();
            okuyucular.Clear();
            eski.Close();
            eski.Dispose();
        }

        public void Dispose() { Close(); }
    }

    public class OleDbParameter
    {
        public OleDbParameter(string name, OleDbType dataType) { ParameterName = name; OleDbType = dataType; }

        public string ParameterName { get; set; }
        public OleDbType OleDbType { get; set; }
        public object Value { get; set; }

        /// <summary>The value as SQLite stores it: converted by OleDbType (strings in the current culture), dates as text.</summary>
        internal object SqliteDegeri(int sira)
        {
            object v = Value;
            // A Value left null raises an InvalidOperationException here. With Jet,
            // System.Data.OleDb reports this as an OleDbException.
            if (v == null) throw new InvalidOperationException("Parameter ?_" + sira + " has no default value.");
            if (v is DBNull) return v;
            CultureInfo kultur = CultureInfo.CurrentCulture;
            switch (OleDbType)
            {
                case OleDbType.Date: case OleDbType.DBDate: case OleDbType.DBTimeStamp: v = Convert.ToDateTime(v, kultur); break;
                case OleDbType.Integer: v = Convert.ToInt32(v, kultur); break;
                case OleDbType.SmallInt: v = Convert.ToInt16(v, kultur); break;
                case OleDbType.BigInt: v = Convert.ToInt64(v, kultur); break;
                case OleDbType.Double: v = Convert.ToDouble(v, kultur); break;
                case OleDbType.Boolean: v = Convert.ToBoolean(v, kultur); break;
                case OleDbType.Char: case OleDbType.WChar: case OleDbType.VarChar: case OleDbType.VarWChar: v = Convert.ToString(v, kultur); break;
            }
            if (v is DateTime) return ((DateTime)v).ToString(JetSql.TarihBicimi, CultureInfo.InvariantCulture);
            return v;
        }
    }

    public class OleDbParameterCollection
    {
        internal List<OleDbParameter> liste = new List<OleDbParameter>();

        public OleDbParameter Add(string parameterName, OleDbType oleDbType)
        {
            OleDbParameter p = new OleDbParameter(parameterName, oleDbType);
            liste.Add(p);
            return p;
        }

        public OleDbParameter AddWithValue(string parameterName, object value)
        {
            // The type stays Empty, so SqliteDegeri passes the value on unconverted.
            // System.Data.OleDb's AddWithValue instead infers the OleDbType from the value's type.
            OleDbParameter p = Add(parameterName, OleDbType.Empty);
            p.Value = value;
            return p;
        }

        public void Clear() { liste.Clear(); }
    }

    public class OleDbCommand
    {
        public OleDbCommand() { }
        public OleDbCommand(string cmdText, OleDbConnection connection) { CommandText = cmdText; Connection = connection; }

        public string CommandText { get; set; }
        public OleDbConnection Connection { get; set; }
        public OleDbParameterCollection Parameters { get; } = new OleDbParameterCollection();

        /// <summary>The translated command with the parameters bound by position; surplus ones are left out.</summary>
        internal SqliteCommand Hazirla()
        {
            if (Connection == null || Connection.sqlite == null)
                throw new InvalidOperationException("The command requires an open and available Connection. The connection's current state is closed.");
            int sayi;
            SqliteCommand k = Connection.sqlite.CreateCommand();
            k.CommandText = JetSql.Cevir(CommandText, out sayi);
            // Too few parameters raise an InvalidOperationException here. System.Data.OleDb raises
            // an OleDbException with this message.
            if (sayi > Parameters.liste.Count) throw new InvalidOperationException("No value given for one or more required parameters.");
            for (int i = 0; i < sayi; i++)
                k.Parameters.Add(new SqliteParameter("@P" + (i + 1).ToString(CultureInfo.InvariantCulture), Parameters.liste[i].SqliteDegeri(i + 1)));
            return k;
        }

        public int ExecuteNonQuery()
        {
            using (SqliteCommand k = Hazirla()) return k.ExecuteNonQuery();
        }

        public object ExecuteScalar()
        {
            using (SqliteCommand k = Hazirla()) return k.ExecuteScalar();
        }

        public OleDbDataReader ExecuteReader() { return ExecuteReader(CommandBehavior.Default); }

        public OleDbDataReader ExecuteReader(CommandBehavior behavior)
        {
            SqliteCommand k = Hazirla();
            // Of the behavior flags, only CloseConnection has an effect in this stub.
            // System.Data.OleDb also acts on others, for example SchemaOnly, which returns no
            // rows.
            OleDbDataReader r = new OleDbDataReader(k.ExecuteReader(), (behavior & CommandBehavior.CloseConnection) != 0 ? Connection : null, k);
            Connection.okuyucular.Add(r);
            return r;
        }
    }

    public class OleDbDataAdapter
    {
        public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection)
        {
            SelectCommand = new OleDbCommand(selectCommandText, selectConnection);
        }

        public OleDbCommand SelectCommand { get; set; }

        /// <summary>Adds the rows to the table (columns as the query names them); a closed connection is opened and closed again.</summary>
        public int Fill(DataTable dataTable)
        {
            OleDbConnection con = SelectCommand.Connection;
            bool kapaliydi = con.sqlite == null;
            if (kapaliydi) con.Open();
            try
            {
                using (SqliteCommand k = SelectCommand.Hazirla())
                    return new SqliteDataAdapter(k).Fill(dataTable);
            }
            finally
            {
                if (kapaliydi) con.Close();
            }
        }

        public int Fill(DataSet dataSet)
        {
            return Fill(dataSet.Tables.Contains("Table") ? dataSet.Tables["Table"] : dataSet.Tables.Add("Table"));
        }
    }

    /// <summary>Reads the SQLite rows; closing it closes the connection when it was opened with CloseConnection.</summary>
    public sealed class OleDbDataReader : DbDataReader
    {
        private readonly SqliteDataReader ic;
        private readonly OleDbConnection kapatilacak;
        private readonly SqliteCommand komut;

        internal OleDbDataReader(SqliteDataReader ic, OleDbConnection kapatilacak, SqliteCommand komut) { this.ic = ic; this.kapatilacak = kapatilacak; this.komut = komut; }

        public override void Close()
        {
            if (ic.IsClosed) return;
            ic.Close();
            // An undisposed SQLite command keeps its statement: the connection then stays open
            // after Close, and writes made while the reader was open stay uncommitted (locked).
            komut.Dispose();
            if (kapatilacak != null) kapatilacak.Close();
        }

        public override bool HasRows => ic.HasRows;
        public override bool Read() => ic.Read();
        public override object this[int ordinal] => ic[ordinal];
        public override object this[string name] => ic[name];
        public override int FieldCount => ic.FieldCount;
        public override bool IsClosed => ic.IsClosed;
        public override int Depth => ic.Depth;
        public override int RecordsAffected => ic.RecordsAffected;
        public override bool NextResult() => ic.NextResult();
        public override DataTable GetSchemaTable() => ic.GetSchemaTable();
        public override string GetName(int ordinal) => ic.GetName(ordinal);
        public override int GetOrdinal(string name) => ic.GetOrdinal(name);
        public override Type GetFieldType(int ordinal) => ic.GetFieldType(ordinal);
        public override string GetDataTypeName(int ordinal) => ic.GetDataTypeName(ordinal);
        public override object GetValue(int ordinal) => ic.GetValue(ordinal);
        public override int GetValues(object[] values) => ic.GetValues(values);
        public override bool IsDBNull(int ordinal) => ic.IsDBNull(ordinal);
        public override bool GetBoolean(int ordinal) => ic.GetBoolean(ordinal);
        public override byte GetByte(int ordinal) => ic.GetByte(ordinal);
        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length) => ic.GetBytes(ordinal, dataOffset, buffer, bufferOffset, length);
        public override char GetChar(int ordinal) => ic.GetChar(ordinal);
        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length) => ic.GetChars(ordinal, dataOffset, buffer, bufferOffset, length);
        public override DateTime GetDateTime(int ordinal) => ic.GetDateTime(ordinal);
        public override decimal GetDecimal(int ordinal) => ic.GetDecimal(ordinal);
        public override double GetDouble(int ordinal) => ic.GetDouble(ordinal);
        public override float GetFloat(int ordinal) => ic.GetFloat(ordinal);
        public override Guid GetGuid(int ordinal) => ic.GetGuid(ordinal);
        public override short GetInt16(int ordinal) => ic.GetInt16(ordinal);
        public override int GetInt32(int ordinal) => ic.GetInt32(ordinal);
        public override long GetInt64(int ordinal) => ic.GetInt64(ordinal);
        public override string GetString(int ordinal) => ic.GetString(ordinal);
        public override Collections.IEnumerator GetEnumerator() => ic.GetEnumerator();
    }
}
