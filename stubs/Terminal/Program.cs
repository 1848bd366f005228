namespace Terminal
{
    static class Program
    {
        static void Main(string[] args) { }
    }
}
