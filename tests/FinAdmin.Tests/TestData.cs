using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq;
using FinDataLib;

namespace FinAdmin.Tests
{
    /// <summary>
    /// Rows the tests insert through the library's own entities. Filled gives every mapped string
    /// still null an empty text and every DateTime still unset a fixed date, so a test sets only
    /// the columns its job reads.
    /// </summary>
    public static class TestData
    {
        private static readonly Random Rnd = new Random();

        /// <summary>An id far above any IDENTITY value, for keys that need no row of their own.</summary>
        public static int Key() { lock (Rnd) return Rnd.Next(100000000, 2000000000); }

        public static string Unique(string prefix)
        {
            return prefix + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpperInvariant();
        }

        public static T Filled<T>(T row)
        {
            foreach (var p in typeof(T).GetProperties().Where(p => p.CanWrite && p.IsDefined(typeof(ColumnAttribute), false)))
            {
                if (p.PropertyType == typeof(string) && p.GetValue(row) == null)
                    p.SetValue(row, "");
                else if (p.PropertyType == typeof(DateTime) && (DateTime)p.GetValue(row) == default(DateTime))
                    p.SetValue(row, new DateTime(2000, 1, 1));
            }
            return row;
        }

        /// <summary>Inserts the rows, filled, into the context's database in one SubmitChanges.</summary>
        public static T InsertInto<T>(DataContext dc, T row, params object[] more) where T : class
        {
            foreach (var r in new object[] { row }.Concat(more))
                dc.GetTable(r.GetType()).InsertOnSubmit(typeof(TestData).GetMethod("Filled").MakeGenericMethod(r.GetType()).Invoke(null, new[] { r }));
            dc.SubmitChanges();
            return row;
        }

        public static T Insert<T>(T row, params object[] more) where T : class
        {
            using (var dc = new FINDataContext())
                return InsertInto(dc, row, more);
        }
    }
}
