// Stands in for the warehouse server: starts it where --urls says (the README uses http://127.0.0.1:5080).
namespace WarehouseServer
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            ServerApp.Build(args).Run();
        }
    }
}
