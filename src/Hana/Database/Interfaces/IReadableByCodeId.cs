namespace Bradatia.Hana.Database.Interfaces;

/// <summary>
/// Used for entities whose key is a text code instead of an integer.
/// </summary>
public interface IReadableByCodeId<T> where T : class
{
    /// <summary>
    /// Returns the first element that contains the id.
    /// </summary>
    /// <param name="id">id to be retrieved</param>
    /// <returns>The first element containing the id or null when entity doesn't exist</returns>
    T GetById(string id);
}
