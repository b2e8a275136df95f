// Stand-in for Android.Util.Log: logcat lines go to the host's standard error.
namespace Android.Util
{
    public static class Log
    {
        public static int Error(string tag, string msg)
        {
            System.Console.Error.WriteLine("E/" + tag + ": " + msg);
            return 0;
        }
    }
}
