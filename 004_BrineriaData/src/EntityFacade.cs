using SqlSugar;
using System.Linq.Expressions;

namespace Brineria.Data
{
    /// <summary>
    /// The CRUD calls BrineriaRepo's properties give for one entity type, on the client it was
    /// built with.
    /// </summary>
    public class EntityFacade<T> where T : class, new()
    {
        private readonly SqlSugarClient _db;

        public EntityFacade(SqlSugarClient db)
        {
            _db = db;
        }

        public ISugarQueryable<T> Queryable => _db.Queryable<T>();

        /// <summary>
        /// Returns the new row's identity.
        /// </summary>
        public int Insert(T entity) => _db.Insertable(entity).ExecuteReturnIdentity();

        public int Update(T entity, Expression<Func<T, bool>> where) => _db.Updateable(entity).Where(where).ExecuteCommand();

        public int UpdateColumns(Expression<Func<T, bool>> where, Expression<Func<T, T>> columns) => _db.Updateable<T>().SetColumns(columns).Where(where).ExecuteCommand();

        public int Delete(int id) => _db.Deleteable<T>().In(id).ExecuteCommand();

        public T FirstOrDefault(Expression<Func<T, bool>> where) => _db.Queryable<T>().First(where);

        public int Count(Expression<Func<T, bool>> where) => _db.Queryable<T>().Count(where);

        public List<T> ToList() => _db.Queryable<T>().ToList();

        public List<T> ToList(Expression<Func<T, bool>> where) => _db.Queryable<T>().Where(where).ToList();

        /// <summary>
        /// Chains further query calls and also enumerates as the filtered rows.
        /// </summary>
        public ISugarQueryable<T> Where(Expression<Func<T, bool>> where) => _db.Queryable<T>().Where(where);
    }
}
