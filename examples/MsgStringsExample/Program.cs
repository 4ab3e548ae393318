using System;
using System.Globalization;
using Fennero.Ftrans.UTBP.Localization;

// Typed getters: the login dialog's texts and a task status.
Console.WriteLine(MsgStrings.Login_title);
Console.WriteLine(MsgStrings.Login_UserName);
Console.WriteLine(MsgStrings.Login_Password);
Console.WriteLine(MsgStrings.TaskStatus_executing);

// A text by its key, as the $L("KEY") references name them; an unknown key gives null.
Console.WriteLine(MsgStrings.ResourceManager.GetString("SystemError_Tips"));
Console.WriteLine(MsgStrings.ResourceManager.GetString("No_Such_Key") ?? "(null)");

// A culture with no satellite falls back to the neutral texts; null restores the thread's UI culture.
MsgStrings.Culture = new CultureInfo("en-US");
Console.WriteLine(MsgStrings.Login_title);
MsgStrings.Culture = null;
