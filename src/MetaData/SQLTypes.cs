namespace BRALEVAN.MetaData
{
    /// <summary>
    /// The JDBC type codes (java.sql.Types) that the server reports as DATA_TYPE.
    /// </summary>
    public static class SQLTypes
    {
        /// <summary>
        /// Values must equal java.sql.Types exactly, because they are compared with the server's
        /// DATA_TYPE. They are sparse and partly negative, so they cannot index an array.
        /// </summary>
        public const int BIT = -7;
        public const int TINYINT = -6;
        public const int SMALLINT = 5;
        public const int INTEGER = 4;
        public const int BIGINT = -5;
        public const int FLOAT = 6;
        public const int REAL = 7;
        public const int DOUBLE = 8;
        public const int NUMERIC = 2;
        public const int DECIMAL = 3;
        public const int CHAR = 1;
        public const int VARCHAR = 12;
        public const int LONGVARCHAR = -1;
        public const int DATE = 91;
        public const int TIME = 92;
        public const int TIMESTAMP = 93;
        public const int BINARY = -2;
        public const int VARBINARY = -3;
        public const int LONGVARBINARY = -4;
        /// <summary>
        /// Zero is NULL here, so a default int DATA_TYPE reads as NULL rather than as unknown.
        /// </summary>
        public const int NULL = 0;
        public const int OTHER = 1111;
        public const int JAVA_OBJECT = 2000;
        public const int DISTINCT = 2001;
        public const int STRUCT = 2002;
        public const int ARRAY = 2003;
        public const int BLOB = 2004;
        public const int CLOB = 2005;
        public const int REF = 2006;
        public const int DATALINK = 70;
        public const int BOOLEAN = 16;
        public const int ROWID = -8;
        public const int NCHAR = -15;
        public const int NVARCHAR = -9;
        public const int LONGNVARCHAR = -16;
        public const int NCLOB = 2011;
        public const int SQLXML = 2009;
    }
}
