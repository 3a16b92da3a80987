// The start: plays the engine's part for the menus, one typed command a line.
using System;

MenuHost host = new MenuHost();
Console.WriteLine(MenuHost.Usage);
string line;
while ((line = Console.ReadLine()) != null && host.Command(line))
{
}
