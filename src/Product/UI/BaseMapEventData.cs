namespace Product.UI
{
    /// <summary>
    /// The data of a map event, which IMapEventListener takes.
    /// </summary>
    public class BaseMapEventData
    {
    }
}
