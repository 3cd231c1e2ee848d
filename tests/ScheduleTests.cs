/*
 * Drives the builder schedule window, the order window's dates tab, the schedule grid and the
 * builder schedule report against a freshly seeded database, then checks the rows they leave
 * behind with TestDb.Scalar. Each test gets its own constructor run, so the tests share no state
 * beyond the database and files that TestDb.Reset rebuilds. The grids are worked through
 * reflection: Press turns a column and row into the centre of that cell and sends the mouse events
 * there, and a booking takes a press on its first cell followed by a press on its last.
 * PaintGrowth reads resident memory from /proc, so it needs Linux and libc.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Xunit;

namespace Allafen.Tests
{
    public class ScheduleTests
    {
        private readonly DateTime monday;
        private readonly Form1 main;

        public ScheduleTests()
        {
            TestDb.Reset();
            // Builders 2 and 3 both sit on jobcard 7, whose builders field lists them in that
            // order and whose starting date the order window books from.
            TestDb.Scalar("INSERT INTO employee (id, employee_name, employee_role, password) VALUES (2, 'Bob', 'Builder', 'x'), (3, 'Sam', 'Builder', 'x')");
            TestDb.Scalar("INSERT INTO jobcard (id, title, first_names, surname, suburb, payment_due, completion_date, deleted, starting_date, builders) VALUES (7, 'Mr', 'John', 'Smith', 'Sandton', 100, '', 'no', '2030-01-01', '2;3;')");
            DateTime today = DateTime.Today;
            // Steps back to this week's Monday, where row 0 of the grids falls: Sunday (0) gives
            // (0 + 6) % 7 = 6 days back, Monday gives 0 and Wednesday (3) gives 2.
            monday = today.AddDays(-(((int)today.DayOfWeek + 6) % 7));
            TestDb.LoginAsAdmin();
            main = new Form1();
            main.Show();
        }

        private T Open<T>(string menuItem) where T : Form
        {
            Ui.Get<ToolStripMenuItem>(main, menuItem).PerformClick();
            // Takes the last form of the type, in case an earlier one of the same type is still
            // open.
            T form = Application.OpenForms.OfType<T>().Last();
            Application.DoEvents();
            return form;
        }

        private void Book(string table, int builder, string name, DateTime start, DateTime end)
        {
            // The table name is pasted in, while the values go through TestDb.Scalar's @p0 to @p3
            // parameters. The times are written in the same yyyy-MM-dd HH:mm text that the
            // assertions compare against, and order_id 7 ties every booking to the seeded jobcard.
            TestDb.Scalar("INSERT INTO `" + table + "` (deleted, builder_id, name, order_id, start_time, end_time) VALUES ('no', @p0, @p1, 7, @p2, @p3)",
                builder, name, start.ToString("yyyy-MM-dd HH:mm"), end.ToString("yyyy-MM-dd HH:mm"));
        }

        private static void Choose(Form form, string combo, int id)
        {
            ComboBox cb = Ui.Get<ComboBox>(form, combo);
            // First throws when no item has the id, so a missing builder or order fails the test
            // here.
            cb.SelectedItem = cb.Items.Cast<Orders.ComboBoxItem>().First(i => i.id == id);
            Application.DoEvents();
        }

        /// <summary>Moves the mouse to a cell of the grid (column from 06:00, row from Monday) and presses a button there.</summary>
        private static void Press(Control grid, int col, int row, MouseButtons button = MouseButtons.Left)
        {
            // Lays the grid out for its current size first, so that gridBounds, colWidth and
            // rowHeight match what is on screen.
            Ui.Call(grid, "calculateLayout", grid.ClientRectangle);
            Rectangle b = Ui.Get<Rectangle>(grid, "gridBounds");
            int w = Ui.Get<int>(grid, "colWidth"), h = Ui.Get<int>(grid, "rowHeight");
            // Aims at the centre of the cell. A column of -1 gives a point left of the grid's
            // bounds, which the tests use as a click outside it.
            Point p = new Point(b.X + col * w + w / 2, b.Y + row * h + h / 2);
            // The move comes before the press so that the grid's hover state is already on the
            // cell the press lands on.
            Ui.Call(grid, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, p.X, p.Y, 0));
            Ui.Call(grid, "OnMouseDown", new MouseEventArgs(button, 1, p.X, p.Y, 0));
        }

        [DllImport("libc")]
        private static extern int malloc_trim(UIntPtr pad);

        /// <summary>
        /// How many bytes the process's resident memory grows by over 100 repaints of a grid, once
        /// the memory freed before them has gone back to the system.
        /// </summary>
        private static long PaintGrowth(Control grid)
        {
            GC.Collect();
            GC.WaitForPendingFinalizers();
            // Gives freed heap pages back to the system before the first reading, so memory
            // released earlier does not count against the paints.
            malloc_trim(UIntPtr.Zero);
            // The second field of statm is the resident size in pages; multiplying by the page
            // size turns it into bytes.
            Func<long> resident = () => long.Parse(File.ReadAllText("/proc/self/statm").Split(' ')[1]) * Environment.SystemPageSize;
            long before = resident();
            // Refresh paints at once rather than queueing the paint, so all 100 paints are done
            // before the second reading.
            for (int i = 0; i < 100; i++) grid.Refresh();
            return resident() - before;
        }

        [Fact]
        public void TheBuilderScheduleWindowTurnsWeeksBooksAndDeletes()
        {
            // Both bookings fall on next Tuesday (Monday + 8). After btnNext only builder 2's
            // shows, so the list is limited to the chosen builder and the week on screen.
            Book("builder_schedule", 2, "next week", monday.AddDays(8).AddHours(8), monday.AddDays(8).AddHours(10));
            Book("builder_schedule", 3, "other builder", monday.AddDays(8).AddHours(8), monday.AddDays(8).AddHours(10));
            BuilderSchedule.BuilderSchedule win = Open<BuilderSchedule.BuilderSchedule>("builderScheduleToolStripMenuItem");
            BuilderScheduleGrid grid = Ui.Get<BuilderScheduleGrid>(win, "builderScheduleGrid1");
            Choose(win, "cbBuilder", 2);
            Choose(win, "cbOrder", 7);
            Ui.Click(win, "btnNext");
            Assert.Equal(new[] { "next week" }, Ui.Get<ArrayList>(grid, "builderScheduleList").Cast<Objects.Builder_Schedule>().Select(b => b.name));
            Ui.Click(win, "btnPrevious");
            Assert.Empty(Ui.Get<ArrayList>(grid, "builderScheduleList"));

            // One cell on Tuesday 08:00, then 09:00 to 10:00 on the same day: the one-cell booking
            // ends half an hour after it starts and doesn't stand in the way of the second.
            Press(grid, 4, 1);
            Press(grid, 4, 1);
            Press(grid, 6, 1);
            Press(grid, 8, 1);
            // The trailing space lets tuesday + "08:00" form the exact stored start_time.
            string tuesday = monday.AddDays(1).ToString("yyyy-MM-dd ");
            Assert.Equal(tuesday + "08:30", TestDb.Scalar("SELECT end_time FROM builder_schedule WHERE start_time = @p0 AND builder_id = 2 AND deleted = 'no'", tuesday + "08:00"));
            Assert.Equal(tuesday + "10:30", TestDb.Scalar("SELECT end_time FROM builder_schedule WHERE start_time = @p0 AND builder_id = 2 AND deleted = 'no'", tuesday + "09:00"));
            Assert.Equal(2, Ui.Get<ArrayList>(grid, "builderScheduleList").Count);
            // 07:30 to 11:00 covers both bookings though its end cells are free: nothing is booked,
            // and a click outside the grid drops the selection.
            Press(grid, 3, 1);
            Press(grid, 9, 1);
            // Still two rows for Tuesday: the overlapping selection made no third.
            Assert.Equal(2L, TestDb.Scalar("SELECT COUNT(*) FROM builder_schedule WHERE builder_id = 2 AND deleted = 'no' AND start_time LIKE @p0", tuesday + "%"));
            Press(grid, -1, 1);
            // Each paint lets go of its bitmaps: 100 paints keep no more than the 25 MB or so that
            // Mono's RotateFlip of the hour labels holds back.
            Assert.InRange(PaintGrowth(grid), 0L, 40000000L);

            // Column 7 is 09:30 (06:00 plus seven half-hour columns), inside the 09:00 booking.
            // item_Click is then called with a null sender to delete it.
            Press(grid, 7, 1);
            Ui.Call(grid, "item_Click", null, EventArgs.Empty);
            Assert.NotEqual("no", TestDb.Scalar("SELECT deleted FROM builder_schedule WHERE start_time = @p0", tuesday + "09:00"));
            // Deleting a booking is expected to clear the jobcard's starting_date as well.
            Assert.Equal("", TestDb.Scalar("SELECT starting_date FROM jobcard WHERE id = 7"));
            Assert.Single(Ui.Get<ArrayList>(grid, "builderScheduleList"));
            win.Close();
        }

        [Fact]
        public void TheOrderWindowBooksItsBuildersAtTheStartAndFromPendingToDueAndDeleteClearsThem()
        {
            Ui.Call(main, "ordersAndLeadsToolStripMenuItem_Click", main, EventArgs.Empty);
            Orders.OrdersMain list = Application.OpenForms.OfType<Orders.OrdersMain>().Last();
            // Selects row 0, the only order, jobcard 7.
            Ui.ClickRow(Ui.Get<SELTEZA.Grid.SELTEZAGrid>(list, "listOrders"), 0);
            // Lists order 7's live bookings as "builder start end", sorted by builder and then
            // start and joined with '|'. GROUP_CONCAT over no rows gives NULL, which the last
            // assertion relies on.
            string live = "SELECT GROUP_CONCAT(CONCAT_WS(' ', builder_id, start_time, end_time) ORDER BY builder_id, start_time SEPARATOR '|') FROM builder_schedule WHERE deleted = 'no' AND order_id = 7";
            // The order window only reaches the answer lambda because it opens modally. All of its
            // checks therefore run inside the timer's tick, while the double-click handler waits.
            Ui.Answering(() => Ui.Call(list, "listOrders_DoubleClick", list, EventArgs.Empty), w =>
            {
                // Closing w in finally lets the double-click handler return even when an assertion
                // throws, so Answering can stop its timer.
                try
                {
                    Ui.Get<TabControl>(w, "tabControl1").SelectedTab = Ui.Get<TabPage>(w, "tabDates");
                    // Save allocations: one booking on the starting date, for the first builder.
                    Ui.AnsweringYes(() => Ui.Call(w, "btnsaveOvConComm_Click", w, EventArgs.Empty));
                    Assert.Equal("2 2030-01-01 06:00 2030-01-01 17:30", TestDb.Scalar(live));

                    // The dates tab's grid, showing the last builder's week, books this order.
                    BuilderScheduleGrid grid = Ui.Get<BuilderScheduleGrid>(w, "builderScheduleGrid1");
                    Press(grid, 4, 1);
                    Press(grid, 6, 1);
                    // The grid shows the last builder's week, so the new booking belongs to
                    // builder 3.
                    Assert.Equal(1L, TestDb.Scalar("SELECT COUNT(*) FROM builder_schedule WHERE deleted = 'no' AND order_id = 7 AND builder_id = 3"));

                    // A due date two days after the pending date: three day rows for each builder,
                    // each builder's earlier bookings of the order dropped.
                    Ui.Set(w, "tbPendingUntil", "2030-01-02 08:30");
                    Ui.Get<DateTimePicker>(w, "dateTimePicker7").Value = new DateTime(2030, 1, 4, 12, 0, 0);
                    Ui.Call(w, "dateTimePicker7_KeyDown", w, new KeyEventArgs(Keys.Return));
                    // Replace puts a builder id after each '|' and the leading "2" or "3" starts
                    // the first row. The first day begins at the pending time, the middle day runs
                    // 08:00 to 17:00 and the last day ends at the due time.
                    string days = " 2030-01-02 08:30 2030-01-02 17:00| 2030-01-03 08:00 2030-01-03 17:00| 2030-01-04 08:00 2030-01-04 12:00";
                    Assert.Equal("2" + days.Replace("|", "|2") + "|3" + days.Replace("|", "|3"), TestDb.Scalar(live));

                    // A due date before the pending date is refused: the due date and the rows stay.
                    Ui.Get<DateTimePicker>(w, "dateTimePicker7").Value = new DateTime(2030, 1, 1, 12, 0, 0);
                    // Answering clears Messages, so only this refusal's text is compared.
                    Ui.Answering(() => Ui.Call(w, "dateTimePicker7_KeyDown", w, new KeyEventArgs(Keys.Return)));
                    Assert.Equal(new[] { "The due date cannot be before the pending date" }, Ui.Messages);
                    Assert.Equal("2030-01-04 12:00", Ui.Get<TextBox>(w, "tbDueDate").Text);
                    Assert.Equal("2" + days.Replace("|", "|2") + "|3" + days.Replace("|", "|3"), TestDb.Scalar(live));

                    // Twelve days after the pending date: all three rows of each builder give way
                    // to thirteen day rows, the last ending at the due time.
                    Ui.Get<DateTimePicker>(w, "dateTimePicker7").Value = new DateTime(2030, 1, 14, 10, 0, 0);
                    Ui.Call(w, "dateTimePicker7_KeyDown", w, new KeyEventArgs(Keys.Return));
                    // The 2nd to the 14th of January is 13 days, and two builders give 26 rows. 26
                    // distinct (builder, start) pairs rule out duplicates, and the sum of 2 means
                    // each builder's last day runs 08:00 to 10:00.
                    Assert.Equal("26 26 2", TestDb.Scalar("SELECT CONCAT_WS(' ', COUNT(*), COUNT(DISTINCT builder_id, start_time), SUM(start_time = '2030-01-14 08:00' AND end_time = '2030-01-14 10:00'))"
                        + " FROM builder_schedule WHERE deleted = 'no' AND order_id = 7"));

                    // A double-click on a builder opens his schedule window for this order.
                    ListView builders = Ui.Get<ListView>(w, "listView1");
                    // Item 1 is the second builder, id 3, as the assertion on cbBuilder checks.
                    builders.Items[1].Selected = true;
                    Ui.Call(w, "listView1_DoubleClick", w, EventArgs.Empty);
                    BuilderSchedule.BuilderSchedule win = Application.OpenForms.OfType<BuilderSchedule.BuilderSchedule>().Last();
                    Assert.Equal(3, ((Orders.ComboBoxItem)Ui.Get<ComboBox>(win, "cbBuilder").SelectedItem).id);
                    Assert.Equal(7, ((Orders.ComboBoxItem)Ui.Get<ComboBox>(win, "cbOrder").SelectedItem).id);
                    win.Close();

                    // Delete in the pending box clears both dates and every booking of the order.
                    Ui.AnsweringYes(() => Ui.Call(w, "tbPendingUntil_KeyDown", w, new KeyEventArgs(Keys.Delete)));
                    Assert.Equal("", Ui.Get<TextBox>(w, "tbPendingUntil").Text + Ui.Get<TextBox>(w, "tbDueDate").Text);
                    Assert.Equal(DBNull.Value, TestDb.Scalar(live));
                }
                finally
                {
                    w.Close();
                }
            });
            list.Close();
        }

        [Fact]
        public void TheScheduleGridCreatesMovesAndDeletesOneBuildersEntries()
        {
            // A different builder's entry, so that builder 2's list is expected to start empty.
            Book("schedule", 3, "other builder", monday.AddHours(9), monday.AddHours(10));
            Scheduler.ScheduleWindow win = Open<Scheduler.ScheduleWindow>("scheduleToolStripMenuItem");
            Scheduler.ScheduleGrid grid = Ui.Get<Scheduler.ScheduleGrid>(win, "scheduleGrid1");
            Choose(win, "cbBuilder", 2);
            Assert.Empty(Ui.Get<ArrayList>(grid, "builderScheduleList"));

            // Wednesday 08:00 to 08:45 (quarter-hour cells), named and coloured in the dialog.
            Press(grid, 8, 2);
            // The second press opens the ScheduleCreate dialog, which the answer fills in and
            // confirms.
            Ui.Answering(() => Press(grid, 10, 2), f =>
            {
                Ui.Set(f, "tbName", "Site visit");
                Ui.Get<ComboBox>(f, "cbColor").SelectedItem = "Green";
                Ui.Click(f, "btnOk");
            });
            string wednesday = monday.AddDays(2).ToString("yyyy-MM-dd ");
            Assert.Equal("Site visit|Green|2|" + wednesday + "08:00|" + wednesday + "08:45",
                TestDb.Scalar("SELECT CONCAT_WS('|', name, color, builder_id, start_time, end_time) FROM schedule WHERE deleted = 'no' AND builder_id = 2"));
            Assert.Single(Ui.Get<ArrayList>(grid, "builderScheduleList"));
            // 07:45 to 09:15 covers that entry though its end cells are free: no dialog, nothing
            // saved, and a click outside the grid drops the selection.
            Press(grid, 7, 2);
            Ui.Answering(() => Press(grid, 12, 2), f =>
            {
                Ui.Set(f, "tbName", "Overlap");
                Ui.Click(f, "btnOk");
            });
            Assert.Equal(1L, TestDb.Scalar("SELECT COUNT(*) FROM schedule WHERE deleted = 'no' AND builder_id = 2"));
            // Column -1 lies outside the grid, which drops the selection.
            Press(grid, -1, 2);
            Assert.InRange(PaintGrowth(grid), 0L, 40000000L);

            // Column 9 is 08:15 (quarter-hour columns from 06:00), inside the 08:00 entry.
            Press(grid, 9, 2);
            Ui.Call(grid, "moveItem_Click", null, EventArgs.Empty);
            // The new span runs from column 16 (10:00) to column 19 (10:45). The saved end of
            // 11:00 shows that the moved entry takes its length from these presses and not from
            // its old 45 minutes.
            Press(grid, 16, 3);
            Press(grid, 19, 3);
            string thursday = monday.AddDays(3).ToString("yyyy-MM-dd ");
            Assert.Equal(thursday + "10:00|" + thursday + "11:00",
                TestDb.Scalar("SELECT CONCAT_WS('|', start_time, end_time) FROM schedule WHERE deleted = 'no' AND builder_id = 2"));
            Assert.Single(Ui.Get<ArrayList>(grid, "builderScheduleList"));

            // Column 17 is 10:15, inside the moved entry, which selects it for deleteItem.
            Press(grid, 17, 3);
            grid.deleteItem();
            Assert.Equal(0L, TestDb.Scalar("SELECT COUNT(*) FROM schedule WHERE deleted = 'no' AND builder_id = 2"));
            Assert.Empty(Ui.Get<ArrayList>(grid, "builderScheduleList"));
            win.Close();
        }

        [Fact]
        public void TheBuilderScheduleReportHasASheetPerBuilderWithItsBookings()
        {
            // Bob has Monday 08:00 to 10:00 and a Tuesday booking starting at 05:00. Sam has
            // Tuesday 06:00 and next Wednesday (Monday + 9), which falls after the report's range.
            Book("builder_schedule", 2, "Bob job", monday.AddHours(8), monday.AddHours(10));
            Book("builder_schedule", 2, "Bob early", monday.AddDays(1).AddHours(5), monday.AddDays(1).AddHours(7));
            Book("builder_schedule", 3, "Sam job", monday.AddDays(1).AddHours(6), monday.AddDays(1).AddHours(7));
            Book("builder_schedule", 3, "Sam later", monday.AddDays(9).AddHours(6), monday.AddDays(9).AddHours(7));
            string output = Path.Combine(Path.GetTempPath(), "schedule-report");
            // Removes output from earlier runs, so that Single finds only this run's file.
            if (Directory.Exists(output)) Directory.Delete(output, true);
            Environment.SetEnvironmentVariable("OFFICE_OUTPUT", output);
            try
            {
                Ui.Answering(() => Ui.Get<ToolStripMenuItem>(main, "builderScheduleReportToolStripMenuItem").PerformClick(), f =>
                {
                    Ui.Get<DateTimePicker>(f, "dtpFrom").Value = monday;
                    // The range runs from Monday to Tuesday, which takes in the Tuesday bookings
                    // and leaves out Sam's later one.
                    Ui.Get<DateTimePicker>(f, "dtpTo").Value = monday.AddDays(1);
                    Ui.Click(f, "btnReport");
                    f.Close();
                });
            }
            finally
            {
                // Cleared in finally so that later tests do not write their output to this folder.
                Environment.SetEnvironmentVariable("OFFICE_OUTPUT", null);
            }
            // Splitting on "Sheet: " leaves one chunk per sheet, each starting with its builder's
            // name.
            string[] sheets = File.ReadAllText(Directory.GetFiles(output, "excel-*.txt").Single()).Split(new[] { "Sheet: " }, StringSplitOptions.RemoveEmptyEntries);
            string bob = sheets.Single(s => s.StartsWith("Bob")), sam = sheets.Single(s => s.StartsWith("Sam"));
            Assert.Contains("Bob job", bob);
            // A start before 6:00 is drawn from the first time column, after the day.
            Assert.Contains("\tBob early", bob);
            // Substring(3) skips Bob's own name at the head of his sheet before looking for Sam.
            Assert.DoesNotContain("Sam", bob.Substring(3));
            Assert.Contains("Sam job", sam);
            Assert.DoesNotContain("Sam later", sam);
            Assert.DoesNotContain("Bob job", sam);
        }
    }
}
