/*
 * Holds the shared paths and pattern, each built from the executing assembly's name. The file
 * paths are relative, so they resolve against the process's working directory.
 */
using System;
using System.IO.Compression;
using System.Reflection;
using System.Security.Cryptography;

namespace Server.System {
    public static class STATICS {
        /// <summary>
        /// For an assembly named Server this gives Server/Server/SQL/DB/SERVER.db, with the file
        /// name upper-cased.
        /// </summary>
        public static readonly string SQL_URL = $"{Assembly.GetExecutingAssembly().GetName().Name}/{Assembly.GetExecutingAssembly().GetName().Name}/SQL/DB/{Assembly.GetExecutingAssembly().GetName().Name.ToUpper()}.db";
        public static readonly string EXCEL_SQL_URL = $"{Assembly.GetExecutingAssembly().GetName().Name}/{Assembly.GetExecutingAssembly().GetName().Name}/Excel/Excel2Json";
        public static readonly string remoteUrl = "https://" + Assembly.GetExecutingAssembly().GetName().Name + "_true:<GITHUB_TOKEN>@github.com/example-org/";
        public static readonly string URL = $"{Assembly.GetExecutingAssembly().GetName().Name}/{Assembly.GetExecutingAssembly().GetName().Name}/Excel/{Assembly.GetExecutingAssembly().GetName().Name}.xlsx";
        /// <summary>
        /// This is the same marker pattern that Crypto.RegularExpressionDecryption uses.
        /// </summary>
        public static readonly string PATTERN = "@@(.{1})decrypt\\(\"(.*?)\\)##(\\1)@@";
    }
}
