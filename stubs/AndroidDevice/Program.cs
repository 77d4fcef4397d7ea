// Stand-in for the phone, run by hand: `dotnet run --project stubs/AndroidDevice [-- --data DIR]`, then
// tap N, type N text, back, menu, quit on standard input; the screen follows every command.
using System;

namespace Phone
{
    static class Program
    {
        const string Help = "commands: tap N | type N text | back | menu | quit";

        static int Main(string[] args)
        {
            string data = null;
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--data" && i + 1 < args.Length)
                    data = args[++i];
                else
                {
                    Console.Error.WriteLine("usage: AndroidDevice [--data DIR]");
                    return 2;
                }
            }

            var device = AndroidDevice.Start(data);
            Console.WriteLine("data: " + device.DataDir);
            Console.WriteLine(Help);
            Show(device.Screen);
            string line;
            while (!device.Closed && (line = Console.ReadLine()) != null)
            {
                var words = line.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
                if (words.Length == 0)
                    continue;
                try
                {
                    switch (words[0])
                    {
                        case "tap" when words.Length == 2 && int.TryParse(words[1], out int n):
                            Show(device.Tap(n));
                            break;
                        case "type" when words.Length >= 2 && int.TryParse(words[1], out int n):
                            Show(device.Type(n, words.Length == 3 ? words[2] : ""));
                            break;
                        case "back" when words.Length == 1:
                            Show(device.Back());
                            break;
                        case "menu" when words.Length == 1:
                            Show(device.Menu());
                            break;
                        case "quit" when words.Length == 1:
                            return 0;
                        default:
                            Console.WriteLine(Help);
                            break;
                    }
                }
                catch (Exception e) when (e is ArgumentException || e is InvalidOperationException || e is FormatException)
                {
                    Console.WriteLine("! " + e.Message);
                }
            }
            return 0;
        }

        static void Show(string screen)
        {
            Console.WriteLine(new string('-', 60));
            Console.WriteLine(screen);
            Console.WriteLine(new string('-', 60));
        }
    }
}
