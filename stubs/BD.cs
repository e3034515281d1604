// Stand-in for the host's database: its LINQ to SQL context BD.BDDataContext, with the tables and
// views this module reads, over SQLite instead of SQL Server (see ConexionSQLite below).
using System;
using System.Data;
using System.Data.Common;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace BD {
  public class BDDataContext : DataContext {
    /// <summary>The database file is named by the environment variable BD_GESTIONBIENES.</summary>
    public BDDataContext() : this(new ConexionSQLite(Environment.GetEnvironmentVariable("BD_GESTIONBIENES"))) { }

    readonly ConexionSQLite _Conexion;

    BDDataContext(ConexionSQLite conexion) : base(conexion) { _Conexion = conexion; }

    public Table<ACT_Activo> ACT_Activos { get { return GetTable<ACT_Activo>(); } }
    public Table<ACT_ActivoDescripcion> ACT_ActivoDescripcions { get { return GetTable<ACT_ActivoDescripcion>(); } }
    public Table<ACT_Activo_Recurso> ACT_Activo_Recursos { get { return GetTable<ACT_Activo_Recurso>(); } }
    public Table<ACT_Historico> ACT_Historicos { get { return GetTable<ACT_Historico>(); } }
    public Table<ACT_Tipo> ACT_Tipos { get { return GetTable<ACT_Tipo>(); } }
    public Table<ACT_Tamano> ACT_Tamanos { get { return GetTable<ACT_Tamano>(); } }
    public Table<ACT_Color> ACT_Colors { get { return GetTable<ACT_Color>(); } }
    public Table<ACT_Categoria> ACT_Categorias { get { return GetTable<ACT_Categoria>(); } }
    public Table<ACT_Perfil> ACT_Perfils { get { return GetTable<ACT_Perfil>(); } }
    public Table<REC_Recurso> REC_Recursos { get { return GetTable<REC_Recurso>(); } }
    public Table<VACT_BienesAgrupados> VACT_BienesAgrupados { get { return GetTable<VACT_BienesAgrupados>(); } }
    public Table<VACT_Bienes> VACT_Bienes { get { return GetTable<VACT_Bienes>(); } }

    protected override void Dispose(bool disposing) {
      if (disposing)
        _Conexion.Dispose();
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Stand-in for SQL Server: hands LINQ to SQL's commands to SQLite, rewriting only what SQLite
  /// does not take. A file that does not exist yet is made from BD.sql, the module's schema.
  /// </summary>
  public class ConexionSQLite : DbConnection {
    readonly SqliteConnection _Conexion;

    public ConexionSQLite(string fichero) {
      // SqlConnection never creates a database; here a missing file is created and BD.sql is run
      // over it once, on a connection opened just for that.
      bool nueva = !File.Exists(fichero);
      _Conexion = new SqliteConnection("Data Source=" + fichero);
      if (nueva) {
        Open();
        using (DbCommand comando = CreateCommand()) {
          comando.CommandText = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "BD.sql"));
          comando.ExecuteNonQuery();
        }
        Close();
      }
    }

    public override string ConnectionString { get { return _Conexion.ConnectionString; } set { _Conexion.ConnectionString = value; } }
    public override string Database { get { return _Conexion.Database; } }
    public override string DataSource { get { return _Conexion.DataSource; } }
    /// <summary>
    /// Fixed, where SqlConnection reports the version of the server it is connected to.
    /// </summary>
    public override string ServerVersion { get { return "10.00.0000"; } }
    public override ConnectionState State { get { return _Conexion.State; } }
    public override void ChangeDatabase(string nombre) { _Conexion.ChangeDatabase(nombre); }
    public override void Close() { _Conexion.Close(); }

    public override void Open() {
      _Conexion.Open();
      using (SqliteCommand comando = _Conexion.CreateCommand()) {
        // SQLite checks foreign keys only when each connection turns them on.
        comando.CommandText = "PRAGMA foreign_keys = ON";
        comando.ExecuteNonQuery();
      }
    }

    protected override DbTransaction BeginDbTransaction(IsolationLevel nivel) { return new Transaccion(this, _Conexion.BeginTransaction(nivel)); }
    protected override DbCommand CreateDbCommand() { return new Comando(this, _Conexion.CreateCommand()); }

    protected override void Dispose(bool disposing) {
      if (disposing)
        _Conexion.Dispose();
      base.Dispose(disposing);
    }

    class Transaccion : DbTransaction {
      readonly DbConnection _Conexion;
      internal readonly SqliteTransaction Interna;
      internal Transaccion(DbConnection conexion, SqliteTransaction interna) { _Conexion = conexion; Interna = interna; }
      protected override DbConnection DbConnection { get { return _Conexion; } }
      public override IsolationLevel IsolationLevel { get { return Interna.IsolationLevel; } }
      public override void Commit() { Interna.Commit(); }
      public override void Rollback() { Interna.Rollback(); }
    }

    class Comando : DbCommand {
      static readonly Regex _Top = new Regex(@"^SELECT TOP \((\d+)\) (.*)$", RegexOptions.Singleline);
      readonly SqliteCommand _Comando;
      DbConnection _Conexion;
      DbTransaction _Transaccion;

      internal Comando(DbConnection conexion, SqliteCommand comando) { _Conexion = conexion; _Comando = comando; }

      public override string CommandText {
        get { return _Comando.CommandText; }
        // SqlCommand sends its text unchanged; this one rewrites a leading TOP into a LIMIT at the
        // very end, so "SELECT TOP (1) [t0].[ID] FROM [ACT_Tipo] AS [t0]" becomes "SELECT
        // [t0].[ID] FROM [ACT_Tipo] AS [t0] LIMIT 1", and turns the SCOPE_IDENTITY read after an
        // insert into last_insert_rowid().
        set { _Comando.CommandText = _Top.Replace(value, "SELECT $2 LIMIT $1").Replace("SELECT CONVERT(Int,SCOPE_IDENTITY())", "; SELECT last_insert_rowid()"); }
      }
      public override int CommandTimeout { get { return _Comando.CommandTimeout; } set { _Comando.CommandTimeout = value; } }
      public override CommandType CommandType { get { return _Comando.CommandType; } set { _Comando.CommandType = value; } }
      public override bool DesignTimeVisible { get; set; }
      public override UpdateRowSource UpdatedRowSource { get { return _Comando.UpdatedRowSource; } set { _Comando.UpdatedRowSource = value; } }
      protected override DbConnection DbConnection { get { return _Conexion; } set { _Conexion = value; } }
      protected override DbParameterCollection DbParameterCollection { get { return _Comando.Parameters; } }
      protected override DbTransaction DbTransaction {
        get { return _Transaccion; }
        set { _Transaccion = value; _Comando.Transaction = (value as Transaccion)?.Interna; }
      }
      public override void Cancel() { _Comando.Cancel(); }
      public override int ExecuteNonQuery() { return _Comando.ExecuteNonQuery(); }
      public override object ExecuteScalar() { return _Comando.ExecuteScalar(); }
      public override void Prepare() { _Comando.Prepare(); }
      protected override DbParameter CreateDbParameter() { return _Comando.CreateParameter(); }
      protected override DbDataReader ExecuteDbDataReader(CommandBehavior comportamiento) { return _Comando.ExecuteReader(comportamiento); }
      protected override void Dispose(bool disposing) {
        if (disposing)
          _Comando.Dispose();
        base.Dispose(disposing);
      }
    }
  }
}
