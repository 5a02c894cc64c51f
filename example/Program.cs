using System;
using System.Base;
using System.Threading;

namespace Example
{
    // Plays the product that calls the library: it meters the slots named on its command line, then reports one usage.
    public class Program
    {
        public static void Main(string[] args)
        {
            foreach (string arg in args)
            {
                try
                {
                    // A non-numeric or out-of-range argument makes int.Parse throw; the catch
                    // below prints it and the loop goes on.
                    ApplicationContext.HashObjectMap(int.Parse(arg));
                    Console.WriteLine("slot {0}: ok", arg);
                }
                catch (Exception ex)
                {
                    Console.WriteLine("slot {0}: {1}: {2}", arg, ex.GetType().Name, ex.Message);
                }
            }
            // Called once after all slots, whatever each of them returned.
            ApplicationContext.PlatformCulture("Example", "Program", ApplicationContext.TypeId.Method, "Main");
            Thread.Sleep(10000);
            Console.WriteLine("done");
        }
    }
}
