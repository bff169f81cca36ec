namespace SelvoLio.Models
{
    /// <summary>
    /// A PostgreSQL database named in the PT4 settings file.
    /// </summary>
    internal class DatabaseInstance
    {
        public string Type { get; set; }

        public bool Default { get; set; }

        public string Database { get; set; }

        public string Server { get; set; }

        public int Port { get; set; } = 5432;

        public string User { get; set; }

        public string Password { get; set; }

        /// <summary>
        /// The Npgsql connection string of the database.
        /// </summary>
        public override string ToString()
        {
            return new Npgsql.NpgsqlConnectionStringBuilder { Host = Server, Port = Port, Database = Database, Username = User, Password = Password }.ConnectionString;
        }
    }
}
