using System.Linq.Expressions;

namespace Bradatia.Hana.Database.Interfaces
{
    /// <summary>
    /// Returns an empty enumerable, not null, when nothing matches, if implementations follow this
    /// contract.
    /// </summary>
    public interface IReadable<T> where T : class
    {
        /// <summary>
        /// Returns all entities containing the condition as an Enumerable.
        /// </summary>
        /// <param name="condition">The condition to be retrieved</param>
        /// <returns>An enumerable of the entities containing the condition</returns>
        IEnumerable<T> Get(Expression<Func<T, bool>> condition);
    }
}
