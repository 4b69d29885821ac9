// Example host for the Outlook add-in: it does the mail client's part, which the mail client does on Windows,
// and no more. It creates the Outlook stand-in's Application with its main window, creates the add-in's start
// class and calls its startup, then shows a window with a button per command-bar button the add-in added (the
// RentaDor bar, File > New, the calendar's context menu) and per calendar event (an item added, changed, removed,
// opened). Closing the window closes the main window (the add-in saves its bar positions) and quits.
// Not part of the product. Usage: mono OutlookAddInHost.exe (in bin/, beside RentaDor.exe).
using System;
using System.Windows.Forms;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Outlook;
using Application = Microsoft.Office.Interop.Outlook.Application;
using OblaVan.RentaDor.OutlookAddIn;

namespace OutlookAddInHost
{
    public static class Program
    {
        private static AppointmentItem calendarItem;

        [STAThread]
        public static void Main()
        {
            Application olApplication = new Application();
            Explorer explorer = olApplication.ActiveExplorer();
            ThisAddIn addIn = new ThisAddIn(olApplication);
            addIn.ThisAddIn_Startup(addIn, EventArgs.Empty);

            Form window = new Form { Text = "Outlook add-in host - RentaDor", Width = 560, Height = 260 };
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Fill };
            window.Controls.Add(buttons);
            foreach (CommandBar bar in explorer.CommandBars)
            {
                if (bar.Name == "RentaDor") AddButtons(buttons, bar.Controls, "");
                if (bar.Name == "Menu Bar") AddButtons(buttons, bar.Controls, "");
                if (bar.Name == "Context Menu")
                {
                    CommandBar contextMenu = bar;
                    AddButton(buttons, "Calendar context menu...", delegate
                    {
                        contextMenu.ShowPopup(null, null);
                        ContextMenuStrip menu = new ContextMenuStrip();
                        foreach (CommandBarControl control in contextMenu.Controls) menu.Items.Add(control.Caption, null, delegate { control.Execute(); });
                        menu.Show(Cursor.Position);
                    });
                }
            }
            AddButton(buttons, "Calendar: add item", delegate
            {
                calendarItem = (AppointmentItem)olApplication.CreateItem(OlItemType.olAppointmentItem);
                calendarItem.Subject = "Meeting " + DateTime.Now.ToString("HH:mm:ss");
                calendarItem.Save();
            });
            AddButton(buttons, "Calendar: change item", delegate { if (calendarItem != null) { calendarItem.Location = "Room " + DateTime.Now.Second; calendarItem.Save(); } });
            AddButton(buttons, "Calendar: remove item", delegate { if (calendarItem != null) { calendarItem.Delete(); calendarItem = null; } });
            AddButton(buttons, "Calendar: open item", delegate { if (calendarItem != null) calendarItem.Display(false); });
            window.FormClosed += delegate
            {
                explorer.Close();
                addIn.ThisAddIn_Shutdown(addIn, EventArgs.Empty);
                olApplication.Quit();
            };
            System.Windows.Forms.Application.Run(window);
        }

        private static void AddButtons(FlowLayoutPanel buttons, CommandBarControls controls, string path)
        {
            foreach (CommandBarControl control in controls)
            {
                CommandBarPopup popup = control as CommandBarPopup;
                if (popup != null) AddButtons(buttons, popup.Controls, path + popup.Caption.Replace("&", "") + " > ");
                else AddButton(buttons, path + control.Caption, delegate { control.Execute(); });
            }
        }

        private static void AddButton(FlowLayoutPanel buttons, string caption, EventHandler click)
        {
            Button button = new Button { Text = caption, AutoSize = true };
            button.Click += click;
            buttons.Controls.Add(button);
        }
    }
}
