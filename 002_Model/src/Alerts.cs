namespace Model {
    /// <summary>
    /// One entry of the "alerts" list; nothing reads its fields, so it maps none.
    /// </summary>
    public class Alerts {
    }
}
