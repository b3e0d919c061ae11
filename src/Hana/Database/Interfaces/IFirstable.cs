using System.Linq.Expressions;

namespace Bradatia.Hana.Database.Interfaces
{
    /// <summary>
    /// Passing the condition as an expression lets implementations translate it into SQL rather
    /// than filter in memory.
    /// </summary>
    public interface IFirstable<T> where T : class
    {
        /// <summary>
        /// Returns the first or default element that contains the condition.
        /// </summary>
        /// <param name="condition">The condition to be retrieved</param>
        /// <returns>The first element containing the condition or null when entity doesn't exist</returns>
        T First(Expression<Func<T, bool>> condition);
    }
}
