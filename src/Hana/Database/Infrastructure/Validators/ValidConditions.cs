/*
 * NotNull swaps a null filter for one matching every row, and NoValidIdProvided throws
 * ArgumentException on a null lookup result, otherwise passing it through.
 */
using System.Linq.Expressions;

namespace Bradatia.Hana.Database.Infrastructure.Validators
{
    public static class ValidConditions
    {
        public static Expression<Func<T, bool>>
            NotNull<T>(this Expression<Func<T, bool>> condition) =>
            (condition == null) ? x => true : condition;

        public static T NoValidIdProvided<T>(this T entity)
        {
            if (entity == null) throw new ArgumentException("Provided Id not found.", "id");
            return entity;
        }
    }
}
