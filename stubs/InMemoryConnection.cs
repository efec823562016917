// Stand-in for the company file server: the connection keeps each table's records in memory.
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.Services.API.Core;

namespace VALNEVIK.ARLive.ServiceBridge.Stubs
{
    public class InMemoryConnection : ISAPIConnection
    {
        private readonly Dictionary<string, SortedDictionary<int, object>> tables = new Dictionary<string, SortedDictionary<int, object>>();
        private int lastId;

        public int Insert(string table, object record)
        {
            lock (tables)
            {
                Table(table)[++lastId] = record;
                return lastId;
            }
        }

        public void Update(string table, int id, object record)
        {
            lock (tables)
            {
                Table(table)[id] = record;
            }
        }

        public T Get<T>(string table, int id)
        {
            lock (tables)
            {
                return Table(table).TryGetValue(id, out var record) ? (T)record : default;
            }
        }

        public IList<T> Select<T>(string table)
        {
            lock (tables)
            {
                return Table(table).Values.Cast<T>().ToList();
            }
        }

        public bool Delete(string table, int id)
        {
            lock (tables)
            {
                return Table(table).Remove(id);
            }
        }

        private SortedDictionary<int, object> Table(string name)
        {
            if (!tables.TryGetValue(name, out var table))
            {
                tables[name] = table = new SortedDictionary<int, object>();
            }

            return table;
        }
    }
}
