namespace SharedProjectGmControls
{
    /// <summary>
    /// Check that the shared project is linked in; Program calls it once at start.
    /// </summary>
    public class SharedTest
    {
        public void Hello()
        {
            System.Console.WriteLine("SharedProjectGmControls: Hello");
        }
    }
}
