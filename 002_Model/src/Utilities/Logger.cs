namespace Utilities
{
    /// <summary>
    /// Debug lines go to the console (the device's log on a phone).
    /// </summary>
    public static class Logger
    {
        public static void debug(string message)
        {
            System.Console.WriteLine("DEBUG: " + message);
        }
    }
}
