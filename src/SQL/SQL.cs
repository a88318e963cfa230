/*
 * Generic SQLite context base in which each subclass exposes one table. Insert saves right after
 * adding one row or a list, and Select loads the whole table into memory. The database file path
 * comes from STATICS.SQL_URL.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using Server.System;

namespace Server.SQL {
    public abstract class SQL<T> : DbContext where T : class {
        public abstract DbSet<T> table { get; set; }

        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder) {
            optionsBuilder.UseSqlite($"Data Source={STATICS.SQL_URL}");
        }

        public void Insert(T newData) {
            table.Add(newData);
            SaveChanges();
        }

        public void Insert(List<T> newData) {
            table.AddRange(newData);
            SaveChanges();
        }

        public List<T> Select() {
            return table.ToList();
        }
    }
}
