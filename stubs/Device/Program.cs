// The console phone: installs the app into a data folder, launches its MainLauncher activity and prints the screen after each command.
using System;
using System.Reflection;

namespace Phone.Console
{
    public static class Program
    {
        private const string Help = "commands: screen | click ID | item LIST N | page N | menu | menu ITEM | menu home | drawer | key menu | back | yes | no | rotate | net on | net off | start ACTIVITY | service NAME | bind NAME | token TEXT | push TEXT | notification | quit";

        public static int Main(string[] args)
        {
            string folder = args.Length > 0 ? args[0] : "device-data";
            var app = Assembly.Load("ExamenCFree");
            var device = new Device(app, folder);
            device.Launch();
            Print(device.Screen());
            string line;
            while ((line = System.Console.ReadLine()) != null)
            {
                line = line.Trim();
                if (line == "")
                {
                    continue;
                }
                if (line == "quit")
                {
                    break;
                }
                try
                {
                    Run(device, line);
                    Print(device.Screen());
                }
                catch (ArgumentException e)
                {
                    System.Console.WriteLine("error: " + e.Message.Split('\n')[0]);
                }
            }
            return 0;
        }

        private static void Print(string screen)
        {
            System.Console.Write(screen);
            System.Console.WriteLine();
        }

        private static void Run(Device device, string line)
        {
            string[] w = line.Split(new[] { ' ' }, 2);
            string rest = w.Length > 1 ? w[1].Trim() : "";
            switch (w[0])
            {
                case "screen": break;
                case "click": device.Click(Need(rest)); break;
                case "item":
                    {
                        string[] p = rest.Split(' ');
                        int row;
                        if (p.Length != 2 || !int.TryParse(p[1], out row))
                        {
                            throw new ArgumentException("usage: item LIST N");
                        }
                        device.ClickItem(p[0], row);
                        break;
                    }
                case "page":
                    {
                        int n;
                        if (!int.TryParse(rest, out n))
                        {
                            throw new ArgumentException("usage: page N");
                        }
                        device.Page(n);
                        break;
                    }
                case "menu":
                    if (rest == "") device.Menu(); else device.Menu(rest);
                    break;
                case "drawer": device.Drawer(); break;
                case "key": device.Key(Need(rest)); break;
                case "back": device.Back(); break;
                case "yes": device.Dialog(true); break;
                case "no": device.Dialog(false); break;
                case "rotate": device.Rotate(); break;
                case "net":
                    if (rest != "on" && rest != "off")
                    {
                        throw new ArgumentException("usage: net on | net off");
                    }
                    device.Online = rest == "on";
                    break;
                case "start": device.Start(Need(rest)); break;
                case "service": device.StartService(Need(rest)); break;
                case "bind":
                    {
                        var binder = device.Bind(Need(rest));
                        device.Event("bound: " + (binder == null ? "no binder" : binder.GetType().Name));
                        break;
                    }
                case "token": device.NewToken(Need(rest)); break;
                case "push": device.Push(Need(rest)); break;
                case "notification": device.TapNotification(); break;
                default: throw new ArgumentException("unknown command " + w[0] + "; " + Help);
            }
        }

        private static string Need(string arg)
        {
            if (arg == "")
            {
                throw new ArgumentException("the command needs an argument; " + Help);
            }
            return arg;
        }
    }
}
