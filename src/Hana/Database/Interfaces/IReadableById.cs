namespace Bradatia.Hana.Database.Interfaces;

/// <summary>
/// Used for entities keyed by an integer such as DocEntry.
/// </summary>
public interface IReadableById<T> where T : class
{
    /// <summary>
    /// Returns the first element that contains the id.
    /// </summary>
    /// <param name="id">id to be retrieved</param>
    /// <returns>The first element containing the id or null when entity doesn't exist</returns>
    T GetById(int id);
}
