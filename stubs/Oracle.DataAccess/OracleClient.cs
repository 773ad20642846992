// Stand-in for the Oracle client (Oracle.DataAccess.Client): the Oracle server cannot be had, so
// this assembly keeps only the members that dbaccess calls and hands each call on to PostgreSQL
// through Npgsql. A procedure "NYTDSurveyPkg.X" runs as SELECT * FROM NYTDSurveyPkg.X(@p0, ...)
// with the input parameters in the order they were added; output parameters take the returned
// columns of the same name (case aside), and a RefCursor output is the function's returned rows.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Npgsql;

namespace Oracle.DataAccess.Client
{
    public enum OracleDbType
    {
        Varchar2,
        Decimal,
        RefCursor
    }

    public class OracleConnection : IDisposable
    {
        internal readonly NpgsqlConnection Connection;

        public OracleConnection(string connectionString)
        {
            Connection = new NpgsqlConnection(connectionString);
        }

        public ConnectionState State
        {
            get { return Connection.State; }
        }

        public void Open()
        {
            Connection.Open();
        }

        public void Dispose()
        {
            Connection.Dispose();
        }
    }

    public class OracleParameter
    {
        internal readonly string Name;

        public OracleParameter(string name, OracleDbType type)
        {
            Name = name;
            Direction = ParameterDirection.Input;
        }

        public OracleParameter(string name, OracleDbType type, int size) : this(name, type)
        {
        }

        public ParameterDirection Direction { get; set; }

        public object Value { get; set; }
    }

    public class OracleParameterCollection
    {
        internal readonly List<OracleParameter> Items = new List<OracleParameter>();

        public OracleParameter Add(OracleParameter parameter)
        {
            Items.Add(parameter);
            return parameter;
        }

        public OracleParameter Add(string name, OracleDbType type)
        {
            return Add(new OracleParameter(name, type));
        }

        public OracleParameter Add(string name, OracleDbType type, int size)
        {
            return Add(new OracleParameter(name, type, size));
        }

        public OracleParameter this[string name]
        {
            get { return Items.First(p => p.Name == name); }
        }
    }

    public class OracleCommand
    {
        private readonly string procedure;
        private readonly OracleConnection connection;

        public OracleCommand(string commandText, OracleConnection conn)
        {
            procedure = commandText;
            connection = conn;
        }

        public CommandType CommandType { get; set; }

        public OracleParameterCollection Parameters { get; } = new OracleParameterCollection();

        // Binds by position, as ODP.NET does when BindByName is not set.
        internal NpgsqlCommand ToNpgsql()
        {
            var inputs = Parameters.Items.Where(p => p.Direction == ParameterDirection.Input).ToList();
            var command = new NpgsqlCommand("SELECT * FROM " + procedure + "(" +
                string.Join(", ", inputs.Select((p, i) => "@p" + i)) + ")", connection.Connection);
            for (int i = 0; i < inputs.Count; i++)
            {
                command.Parameters.AddWithValue("p" + i, inputs[i].Value ?? DBNull.Value);
            }
            return command;
        }

        public int ExecuteNonQuery()
        {
            using (var command = ToNpgsql())
            using (var reader = command.ExecuteReader())
            {
                bool found = reader.Read();
                foreach (var p in Parameters.Items.Where(p => p.Direction == ParameterDirection.Output))
                {
                    p.Value = found ? reader.GetValue(reader.GetOrdinal(p.Name)) : DBNull.Value;
                }
            }
            return -1;
        }
    }

    public class OracleDataAdapter : IDisposable
    {
        private readonly NpgsqlDataAdapter adapter;

        public OracleDataAdapter(OracleCommand command)
        {
            adapter = new NpgsqlDataAdapter(command.ToNpgsql());
        }

        public int Fill(DataSet dataSet)
        {
            return adapter.Fill(dataSet);
        }

        public void Dispose()
        {
            adapter.Dispose();
        }
    }
}
