// Stand-in for the Table DataServices API (namespace Microsoft.WindowsAzure.Storage.Table.DataServices:
// TableServiceContext, TableServiceEntity, CreateQuery, AsTableServiceQuery, AddObject, SaveChanges) that the
// WindowsAzure.Storage package had before 8.x. It holds only the members that 025 CtfAzure and 052's storage
// emitters call, and hands the work on to the served WindowsAzure.Storage 9.3.3 Table API
// (TableEntity, TableOperation.InsertOrReplace, TableQuery).
using System;
using System.Collections.Generic;

namespace Microsoft.WindowsAzure.Storage.Table.DataServices
{
    /// <summary>
    /// An entity with PartitionKey, RowKey and Timestamp; its public properties are the table's columns.
    /// </summary>
    public abstract class TableServiceEntity : TableEntity
    {
        /// <summary>
        /// The service's time of the entity's last change (the DataServices API gave it as DateTime).
        /// </summary>
        public new DateTime Timestamp
        {
            get { return base.Timestamp.UtcDateTime; }
            set { base.Timestamp = value; }
        }
    }

    /// <summary>
    /// Objects added to the context are inserted into their tables by SaveChanges, as InsertOrReplace: the
    /// client retries a write whose reply was lost, and a plain Insert that went through then answers 409.
    /// </summary>
    public class TableServiceContext
    {
        private readonly CloudTableClient _client;
        private readonly List<KeyValuePair<string, ITableEntity>> _added = new List<KeyValuePair<string, ITableEntity>>();

        internal TableServiceContext(CloudTableClient client)
        {
            _client = client;
        }

        public void AddObject(string entitySetName, object entity)
        {
            _added.Add(new KeyValuePair<string, ITableEntity>(entitySetName, (ITableEntity)entity));
        }

        public void SaveChanges()
        {
            foreach (KeyValuePair<string, ITableEntity> added in _added)
            {
                _client.GetTableReference(added.Key).Execute(TableOperation.InsertOrReplace(added.Value));
            }
            _added.Clear();
        }

        public TableServiceQuery<T> CreateQuery<T>(string entitySetName) where T : ITableEntity, new()
        {
            return new TableServiceQuery<T>(_client.GetTableReference(entitySetName));
        }
    }

    /// <summary>
    /// A query of all the entities of one table.
    /// </summary>
    public class TableServiceQuery<T> where T : ITableEntity, new()
    {
        private readonly CloudTable _table;

        internal TableServiceQuery(CloudTable table)
        {
            _table = table;
        }

        public IEnumerable<T> Execute()
        {
            return _table.ExecuteQuery(new TableQuery<T>());
        }
    }

    public static class TableServiceExtensions
    {
        public static TableServiceContext GetTableServiceContext(this CloudTableClient client)
        {
            return new TableServiceContext(client);
        }

        /// <summary>
        /// Execute already follows the continuation tokens of the served Table API.
        /// </summary>
        public static TableServiceQuery<T> AsTableServiceQuery<T>(this TableServiceQuery<T> query, TableServiceContext context)
            where T : ITableEntity, new()
        {
            return query;
        }
    }
}
