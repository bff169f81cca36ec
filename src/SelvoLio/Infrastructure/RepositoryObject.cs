namespace SelvoLio.Infrastructure
{
    /// <summary>
    /// Base of the objects a tracker repository hands out.
    /// </summary>
    internal abstract class RepositoryObject
    {
    }
}
