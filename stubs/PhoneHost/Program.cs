// Stands in for the phone's user: puts BettaLockScreen on a phone, starts it from its tile and passes on one gesture a line.
using System;
using WindowsPhone;

namespace PhoneHost
{
    class Program
    {
        static void Main()
        {
            var phone = new Phone(typeof(BettaLockScreen.App).Assembly);
            phone.Start();
            Console.WriteLine(phone.Screen());
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                var words = line.Trim().Split(' ', 2);
                var argument = words.Length > 1 ? words[1] : "";
                Console.WriteLine();
                Console.WriteLine("> " + line);
                switch (words[0])
                {
                    case "start":
                        phone.Start();
                        break;
                    case "lock":
                        phone.Lock();
                        break;
                    case "tap":
                        if (!phone.Tap(argument))
                            Console.WriteLine("nothing on the screen is named or reads: " + argument);
                        break;
                    case "swipe":
                        phone.Swipe(argument == "" ? 1000 : double.Parse(argument));
                        break;
                    case "back":
                        phone.Back();
                        break;
                    case "wait":
                        phone.Wait(double.Parse(argument));
                        break;
                    default:
                        Console.WriteLine("gestures: start, lock, tap NAME-OR-TEXT, swipe [VELOCITY], back, wait SECONDS");
                        continue;
                }
                Console.WriteLine(phone.Screen());
            }
        }
    }
}
