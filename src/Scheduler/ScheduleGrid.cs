using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;
using Allafen.Objects;
using Allafen.Cache;

namespace Allafen.Scheduler
{
    /// <summary>
    /// Weekly grid panel with one row per day from Monday to Sunday and one column per
    /// timeInterval-minute slot. It paints itself into an off-screen bitmap and handles selecting,
    /// creating, moving and deleting schedule entries.
    /// </summary>
    public class ScheduleGrid : Panel
    {
        /// <summary>
        /// After construction this always holds the Monday of the displayed week, and the week is
        /// read from it.
        /// </summary>
        public DateTime selectedRange = DateTime.Today;

        public static StringFormat DATE_STRING_FORMAT;

        public static StringFormat HOUR_STRING_FORMAT;

        public static Font FONT;

        /// <summary>
        /// startTime and endTime are hours, so they give the number of columns: with 0 and 12.5 at
        /// 15 minutes that is (750 + 15 - 0) / 15 = 51 columns.
        /// </summary>
        private float startTime = 0f;

        private float endTime = 12.5f;

        private int timeInterval = 15;

        private int daysRectWidth = 60;

        private int hoursRectHeight = 45;

        private int rows = 7;

        private int offsetX;

        private int offsetY;

        private int rowHeight;

        private int colWidth;

        private int cols;

        private Rectangle componentBounds;

        private Rectangle gridBounds;

        private Rectangle recMonSund;

        private bool selectionStarted = false;

        private Point selectionStart;

        private Point selectionEnd;

        private Point blankPoint = new Point(-1, -1);

        private schedule selectedItem = null;

        private ArrayList builderScheduleList = new ArrayList();

        private ArrayList departments = new ArrayList();

        private ContextMenu menu = new ContextMenu();

        int builder_id;

        schedule bs;

        static ScheduleGrid()
        {
            FONT = new Font("Tahoma", 9F);
            DATE_STRING_FORMAT = new StringFormat(StringFormatFlags.NoWrap);
            DATE_STRING_FORMAT.Alignment = StringAlignment.Center;
            DATE_STRING_FORMAT.LineAlignment = StringAlignment.Center;
            HOUR_STRING_FORMAT = new StringFormat(StringFormatFlags.DirectionVertical | StringFormatFlags.NoWrap);
            HOUR_STRING_FORMAT.Alignment = StringAlignment.Center;
            HOUR_STRING_FORMAT.LineAlignment = StringAlignment.Center;
        }

        public ScheduleGrid()
            : base()
        {
            // This maps DayOfWeek (Sunday = 0) so that Monday gives 0 and Sunday gives 6. For a
            // Wednesday, (3 + 6) % 7 = 3, so Monday is three days back.
            int offset = ((int)selectedRange.DayOfWeek + 6) % 7;
            DateTime monday = selectedRange.AddDays(-offset);
            DateTime sunday = selectedRange.AddDays(6 - offset);
            selectedRange = monday;

            MenuItem deleteItem = new MenuItem("Delete");
            deleteItem.Click += new EventHandler(item_Click);
            menu.MenuItems.Add(deleteItem);

            MenuItem moveItem = new MenuItem("Move");
            moveItem.Click += new EventHandler(moveItem_Click);
            menu.MenuItems.Add(moveItem);

            // The week's entries load as soon as the grid is created, so the database connection
            // in the cache must already be usable at this point.
            refreshData();
        }

        /// <summary>
        /// Move takes the entry off the grid and marks it "move" in memory only; nothing is saved
        /// until a valid new range is clicked in OnMouseDown.
        /// </summary>
        private void moveItem_Click(object sender, EventArgs e)
        {
            if (selectedItem != null) 
            {
                selectedItem.deleted = "move";
                builderScheduleList.Remove(selectedItem);
                this.Refresh();
            }
        }

        /**
         * Called when the user clicks on the next week button
         * */
        public void NextWeek(DateTime monday)
        {
            selectedRange = monday;

            Bitmap bmp = new Bitmap(recMonSund.Width, recMonSund.Height);
            Graphics g = Graphics.FromImage(bmp);
            paintRows(g);
            g.Dispose();
            bmp.Dispose();
            
            this.Refresh();

            refreshData();
        }

        /**
         * Called when the user clicks on the previous week button
         * */
        public void PreviousWeek(DateTime monday)
        {
            selectedRange = monday;

            Bitmap bmp = new Bitmap(recMonSund.Width, recMonSund.Height);
            Graphics g = Graphics.FromImage(bmp);
            paintRows(g);
            g.Dispose();
            bmp.Dispose();

            this.Refresh();

            refreshData();
        }

        private void item_Click(object sender, EventArgs e)
        {
            if (selectedItem != null)
            {
                DialogResult result = MessageBox.Show("Are you sure you want to delete this item?", "", MessageBoxButtons.YesNo);

                if (result == DialogResult.Yes)
                {
                    deleteItem();
                }
            }
        }

        public void refreshData() 
        {
            // The week filter runs from Monday 00:00:00 to Sunday 23:59:59, and soft-deleted rows
            // are left out. The comparisons are strict, so an entry starting exactly at Monday
            // midnight is not matched.
            string queryBuilder = "WHERE start_time > '" + this.selectedRange.ToString("yyyy-MM-dd 00:00:00") + "' and deleted = 'no' AND start_time < '" + this.selectedRange.AddDays(6.0).ToString("yyyy-MM-dd 23:59:59") + "'";
            builderScheduleList = new ArrayList();
            foreach (schedule s in AllafenCache.getCache().connect.retrieveAll(new schedule(), queryBuilder))
            {
                // Only the shown builder's entries are kept.
                if (s.builder_id == this.builder_id)
                {
                    builderScheduleList.Add(s);
                }
            }
            this.Refresh();
        }

        /**
         * Convert a date to an x,y point on the grid
         * */
        private Point dateToGridPoint(DateTime date)
        {
            // Rows are 0-based with Monday on row 0, because getDayOfWeek returns 1 for Monday.
            int y = getDayOfWeek(date) -1;

            // Here the column counts from midnight, so 06:30 with 15-minute slots gives 390 / 15 =
            // 26. paintItem shifts this by 24 because the grid starts at 06:00.
            int x = ((date.Hour * 60) + date.Minute) / timeInterval;

            return new Point(x, y);
        }

        private DateTime gridPointToDate(Point point) 
        {
            // Column 0, row 0 is Monday 06:00 of the displayed week, so point (2, 1) is Tuesday
            // 06:30.
            DateTime date = getDayStamp(1);
            date = date.AddMinutes(point.X * timeInterval);
            date = date.AddDays(point.Y);

            return date;
        }

        //Convert an x,y point on the panel to an x,y point on the grid
        private Point pointToGridPoint(Point point)
        {
            int nx = point.X - offsetX;

            // The row comes from the y position's share of the grid height. Any point outside the
            // rows or columns becomes (-1, -1), which matches blankPoint.
            int row = (int)Math.Floor((double)(point.Y - offsetY) /
                (double)(gridBounds.Height) * rows);

            int column = (int)Math.Floor((double)(nx) /
                (double)(gridBounds.Width) * cols);

            Point gridPoint = new Point(column, row);
            if (row < 0 || row >= rows || column < 0 || column >= cols)
            {
                gridPoint = new Point(-1, -1);
            }
            return gridPoint;
        }

        private Rectangle getCellRectangle(Point point)
        {
            return new Rectangle(gridBounds.X + (point.X * colWidth),
                gridBounds.Y + (point.Y * rowHeight),
                colWidth, rowHeight);
        }

        private bool validSelectionEnd()
        {
            DateTime start = gridPointToDate(selectionStart);
            DateTime end = gridPointToDate(selectionEnd);

            bool valid = true;

            /**
             * The selection is not valid if the start time is after the end time 
             * or the selected range is not on the same row
             * */
            if (!(start.CompareTo(end) <= 0) || !(selectionStart.Y == selectionEnd.Y))
            {
                valid = false;
            }
            else
            {
                // An entry that starts inside the range overlaps it, though both end cells are
                // free.
                foreach (schedule item in builderScheduleList)
                {
                    DateTime s = Convert.ToDateTime(item.start_time);

                    if ((s.CompareTo(start) > 0) && (s.CompareTo(end) <= 0))
                    {
                        valid = false;
                    }
                }
            }

            return valid;
        }

        private void calculateLayout(Rectangle bounds)
        {
            componentBounds = bounds;

            //Calculate the parameters of each cell on the grid
            rowHeight = (bounds.Height - hoursRectHeight) / rows;

            int s = (int)(startTime * 60f);

            int e = (int)(endTime * 60f) + timeInterval - s;

            cols = e / timeInterval;

            colWidth = (bounds.Width - daysRectWidth) / cols;

            // offsetX is the width of the day-label column, which is daysRectWidth plus whatever
            // is left over after dividing the width into columns.
            offsetX = bounds.Width - (cols * colWidth);

            offsetY = bounds.Height - (rows * rowHeight);

            //Calculate the grid boundary
            gridBounds = new Rectangle(bounds.X + offsetX, bounds.Y + offsetY,
                cols * colWidth, rows * rowHeight);
        }

        private void paintRows(Graphics g)
        {
            //Create a date and set it time
            DateTime tableTime = getDayStamp(1);

            //Create an offset rectangle for the text
            Rectangle offsetRect = new Rectangle(componentBounds.X,
                componentBounds.Y + offsetY, offsetX, rowHeight);

            //Create a grid rectangle for the grid
            Rectangle gridRect = new Rectangle(offsetRect.X,
                offsetRect.Y, gridBounds.Width + offsetX, offsetRect.Height);

            for (int row = 0; row < rows; row++)
            {

                //Store gray background for the dates
                Brush darkBrush = Brushes.Black;

                Brush ligthBrush = Brushes.LightGray;
                g.FillRectangle(ligthBrush, offsetRect);
                g.DrawString(tableTime.ToString("ddd MM-dd"), FONT, darkBrush,
                    offsetRect, DATE_STRING_FORMAT);
                g.DrawRectangle(System.Drawing.Pens.LightGray, gridRect);
                g.DrawRectangle(System.Drawing.Pens.Black, offsetRect);

                //Next day
                offsetRect.Offset(0, rowHeight);
                gridRect.Offset(0, rowHeight);
                tableTime = tableTime.AddDays(1);

            }

        }

        private void paintColumns(Graphics g)
        {
            //Create a temporary time stamp
            DateTime tableTime;

            tableTime = new DateTime();

            //Determine the starting time stamp
            tableTime = tableTime.AddHours(6);

            //Create an offset rectangle for the desc
            Rectangle offsetRect = new Rectangle(componentBounds.X + offsetX,
                componentBounds.Y, colWidth * 2, offsetY);

            //Create a grid rectangle for the grid
            Rectangle gridRect = new Rectangle(offsetRect.X,
                offsetRect.Y, colWidth, gridBounds.Height + offsetY);

            //Create rectangle for darker lines
            Rectangle rec = new Rectangle(offsetRect.X,
                offsetRect.Y, colWidth * 2, gridBounds.Height + offsetY);

            //Loop through each desc in pairs of columns. Every other line darker
            for (int col = 0; col < cols; col += 2)
            {
                //Draw the lighter lines
                g.DrawRectangle(System.Drawing.Pens.LightGray, gridRect);

                gridRect.Offset(colWidth, 0);

                g.DrawRectangle(System.Drawing.Pens.LightGray, gridRect);

                gridRect.Offset(colWidth, 0);

                //Draw the darker line
                g.DrawRectangle(System.Drawing.Pens.Gray, rec);

                rec.Offset(colWidth * 2, 0);

                //Fill in the desc with a gray background
                g.FillRectangle(System.Drawing.Brushes.LightGray, offsetRect);

                //Create a bitmap and get a graphics
                Bitmap bmp = new Bitmap(offsetRect.Width, offsetRect.Height);
                Graphics bmpG = Graphics.FromImage(bmp);

                //Create string format and store desc
                RectangleF sr = bmpG.VisibleClipBounds;
                bmpG.DrawString(tableTime.ToString("HH:mm"), FONT,
                    Brushes.Black, sr, HOUR_STRING_FORMAT);

                //Rotate the bitmap and then draw the rotated bitmap
                bmp.RotateFlip(RotateFlipType.Rotate180FlipNone);
                g.DrawImage(bmp, offsetRect);
                bmpG.Dispose();
                bmp.Dispose();

                //Draw a surrounding rectangle
                g.DrawRectangle(System.Drawing.Pens.Black, offsetRect);

                //Next pair of time slots
                tableTime = tableTime.AddMinutes(timeInterval * 2);
                
                offsetRect.Offset(colWidth * 2, 0);
            }
        }

        private void paintItems(Graphics g)
        {
            foreach (schedule item in builderScheduleList)
            {
                paintItem(g, item, false, false);
            }
        }

        private void paintItem(Graphics g, schedule item, bool selected, bool cut)
        {
            DateTime start = Convert.ToDateTime(item.start_time);
            // end_time is exclusive, so one slot is taken off to reach the last occupied cell. For
            // 09:00-10:00, the last cell is 09:45.
            DateTime end = Convert.ToDateTime(item.end_time).AddMinutes(-timeInterval);

            Pen borderPen = System.Drawing.Pens.Black;

            Color background = Color.WhiteSmoke;
            background = Color.LightBlue;
            switch (item.color)
            {
                case "Blue":
                    background = Color.LightBlue;
                    break;
                case "Green":
                    background = Color.LimeGreen;
                    break;
                case "Red":
                    background = Color.Tomato;
                    break;
                case "Yellow":
                    background = Color.Tan;
                break;
            }

            Brush backgroundBrush = new SolidBrush(background);

            if (selected)
            {
                borderPen = System.Drawing.Pens.OrangeRed;
            }

            //Find the rectangle the item should be placed in
            Point startPoint = dateToGridPoint(start);
            Point endPoint = dateToGridPoint(end);

            //Adjust the x value to suit real hours instead of index
            //x+0 is 6:00 am where -24 is 0:00 am
            //E.g x21 -> (21-24) -> -3 -> real time of -3, so 3x before 0:00am or 21:00pm
            startPoint.X = startPoint.X - 24;
            endPoint.X = endPoint.X - 24;

            Rectangle rec = getCellRectangle(startPoint);
            // The entry spans every cell from its start column to its end column inclusive. For
            // 09:00-10:00, that is 4 cells.
            rec.Width = ((endPoint.X - startPoint.X) + 1) * colWidth;
            
            if (!cut)
            {
                g.FillRectangle(backgroundBrush, rec);
            }
            //Fill in the cell and then draw a border around it (paint over the clipped bit)

            if (item != null)
            {
                g.DrawString(item.name + Environment.NewLine + Convert.ToDateTime(item.start_time).ToString("HH:mm") + "-" + Convert.ToDateTime(item.end_time).ToString("HH:mm"),
                ScheduleGrid.FONT, System.Drawing.Brushes.Black, rec, ScheduleGrid.DATE_STRING_FORMAT);
            }

            g.DrawRectangle(borderPen, rec);
            backgroundBrush.Dispose();
        }

        private void paintSelection(Graphics g)
        {
            if (selectionStarted)
            {
                Pen mousePen = new System.Drawing.Pen(Color.OrangeRed, 2.0F);
                Pen mouseLinePen = System.Drawing.Pens.OrangeRed;

                //Draw the start selection
                Rectangle startRec = getCellRectangle(selectionStart);
                startRec.Offset(2, 2);
                startRec.Width -= 3;
                startRec.Height -= 3;
                g.DrawRectangle(mousePen, startRec);

                //Draw the secondary selection
                if (!selectionEnd.Equals(blankPoint))
                {
                    Rectangle endRec = getCellRectangle(selectionEnd);
                    endRec.Offset(2, 2);
                    endRec.Width -= 3;
                    endRec.Height -= 3;
                    g.DrawRectangle(mousePen, endRec);

                    //Color invalid selection ends
                if(!validSelectionEnd()) {
                        g.DrawLine(mouseLinePen, new Point(endRec.X,
                                endRec.Y), new Point(endRec.X + endRec.Width,
                                endRec.Y + endRec.Height));

                        g.DrawLine(mouseLinePen, new Point(endRec.X,
                                endRec.Y + endRec.Height), new Point(endRec.X + endRec.Width,
                                endRec.Y));
                    }
                }
                mousePen.Dispose();
            }
        }

        //Get the item at a particular grid point
        private schedule getItemAtGridPoint(Point point)
        {
            DateTime target = gridPointToDate(point);

            schedule item = null;

            IEnumerator it = builderScheduleList.GetEnumerator();

            while (it.MoveNext() && item == null)
            {
                schedule tItem = (schedule)it.Current;
                DateTime tStart = alignDates(target, Convert.ToDateTime(tItem.start_time));
                DateTime tEnd = alignDates(target, Convert.ToDateTime(tItem.end_time));

                // Times are matched on the day of the week and the hour and minute only. Any entry
                // whose start equals its end after alignment matches every point.
                if ((target.CompareTo(tStart) >= 0) && (target.CompareTo(tEnd) < 0) || tStart == tEnd)
                {
                    item = tItem;
                }
            }
            
            return item;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            //Get the drawing area and create a local bounding rectangle
            Graphics cg = e.Graphics;
            RectangleF bounds = this.ClientRectangle;
            Rectangle pBounds = new Rectangle((int)Math.Floor(bounds.X),
                (int)Math.Floor(bounds.Y), (int)Math.Floor(bounds.Width),
                (int)Math.Floor(bounds.Height));

            //Calculate the layout
            calculateLayout(pBounds);

            recMonSund = pBounds;

            //Create bitmap and graphics
            Bitmap bmp = new Bitmap(pBounds.Width, pBounds.Height);
            Graphics g = Graphics.FromImage(bmp);

            //Clear background and fill in grid
            g.Clear(this.BackColor);
            g.FillRectangle(System.Drawing.Brushes.WhiteSmoke, gridBounds);

            //Paint the rows
            paintRows(g);

            //Paint the columns
            paintColumns(g);

            //Paint the builders items
            paintItems(g);

            //Paint the selection
            paintSelection(g);

            //Paint a rectangle around the grid area
            g.DrawRectangle(System.Drawing.Pens.Black, gridBounds);

            // Paint order matters: background, rows, columns, items, selection, then the outer
            // border, each one over the last.
            cg.DrawImage(bmp, pBounds);
            g.Dispose();
            bmp.Dispose();
        }

        /// <summary>
        /// Left empty on purpose, because OnPaint covers the whole area.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
        }

        public void setScreen(schedule bs)
        {
            this.bs = bs;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);

            //Start the grid as having the focus
            this.Focus();

            //Determine the clicked element
            Point gridPoint = pointToGridPoint(new Point(e.X, e.Y));

            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                if (!gridPoint.Equals(blankPoint))
                {
                    schedule item = getItemAtGridPoint(gridPoint);

                    /*
                     * The selected item is ready to be moved
                     * */
                    if (selectedItem != null && selectedItem.deleted == "move" && selectionStarted && validSelectionEnd())
                    {
                        DateTime start = gridPointToDate(selectionStart);
                        DateTime end = gridPointToDate(selectionEnd);

                        selectedItem.start_time = start.ToString("yyyy-MM-dd HH:mm");
                        // end_time is kept one slot past the last selected cell so that end_time
                        // stays exclusive.
                        selectedItem.end_time = end.AddMinutes(timeInterval).ToString("yyyy-MM-dd HH:mm");
                        selectedItem.deleted = "no";
                        AllafenCache.getCache().connect.save(selectedItem);
                        selectionStarted = false;

                        this.refreshData();
                        this.Refresh();
                        return;
                    }
                    else
                    {
                        /**
                    * If the user has clicked on an empty row
                    * In order to select a schedule limit they must click on an empty section
                    * In order to delete a schedule item they must right-click 
                    * to get the menu option, can't delete a booked item this way
                    * */
                        if (item == null)
                        {
                            if (selectionStarted)
                            {
                                /*
             * If the end of the selection is valid
             * */
                                if (validSelectionEnd())
                                {

                                    if (item == null)
                                    {
                                        //Get the start and end dates
                                        DateTime start = gridPointToDate(selectionStart);

                                    DateTime end = gridPointToDate(selectionEnd);

                                /*
                                 * Create a new schedule item
                                 * */
                                        schedule entry = new schedule();

                                        /**
                                         * Get information to add on the schedule item
                                         * */
                                        Allafen.Scheduler.ScheduleCreate addSch = new Allafen.Scheduler.ScheduleCreate();
                                        addSch.ShowDialog();

                                        // If the create dialog is cancelled, the selection is
                                        // dropped and nothing is saved.
                                        if (addSch.DialogResult != DialogResult.OK)
                                        {
                                            selectionStarted = false;
                                            this.Refresh();
                                            return;
                                        }

                                        entry.name = addSch.tbName.Text;
                                        entry.color = addSch.color;
                                        entry.start_time = start.ToString("yyyy-MM-dd HH:mm");
                                        entry.end_time = end.AddMinutes(timeInterval).ToString("yyyy-MM-dd HH:mm");
                                        entry.deleted = "no";
                                        entry.builder_id = this.builder_id;
                                        entry.order_id = 0;

                                        /**
                                         * Save the schedule item to the database and add it to the builder schedule list
                                         * */
                                     schedule scheduleSave = (schedule) AllafenCache.getCache().connect.save(entry);
                                     builderScheduleList.Add(scheduleSave);

                                        selectionStarted = false;

                                        //Refresh the data (to get an updated list of schedule items) and the grid
                                        this.refreshData();
                                        this.Refresh();
                                    }
                                    else
                                    {
                                        selectionStarted = false;
                                        this.refreshData();
                                        this.Cursor = System.Windows.Forms.Cursors.Default;
                                    }
                                }
                            }
                            /**
                             * The selection didn't start, this signifies that the user is trying to 
                             * select a date and time for a new item to be scheduled
                             * */
                            else
                            {
                                // The first click on an empty cell starts a selection; the second
                                // click on an empty cell creates the entry.
                                selectionStart = gridPoint;
                                selectionEnd = gridPoint;
                                selectionStarted = true;
                            }
                        }//End if item == null
                        else //Item isn't null
                        {
                            if (!selectionStarted)
                            {
                                // Clicking an entry selects it only when no selection is in
                                // progress.
                                selectedItem = item;

                                ToolTip tip = new ToolTip();
                                tip.ToolTipTitle = "";
                                tip.Show(item.name + Environment.NewLine + Convert.ToDateTime(item.start_time).ToString("HH:mm") + "-" + Convert.ToDateTime(item.end_time).ToString("HH:mm"), this, new System.Drawing.Point(e.X, e.Y), 5000);
                            }
                        }//End else (item isn't null)

                    }//End if/else (moving item)

                }//End if gridPoint isn't blank
                else
                {
                    //The user has clicked outside of the grid area (use blank point as reference)
                    selectionStarted = false;
                }

                this.Refresh();
            }//End left click
            else if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                if (!gridPoint.Equals(blankPoint))
                {
                    schedule item = getItemAtGridPoint(gridPoint);

                    if (item != null)
                    {
                        selectedItem = item;
                        menu.Show(this, new Point(e.X, e.Y));
                    }
                }

            }//End if right click

        }//End mouse down

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            //Bound to the grid point
            if (selectionStarted)
            {
                Point gridPoint = pointToGridPoint(new Point(e.X, e.Y));
                if (!gridPoint.Equals(selectionEnd))
                {
                    selectionEnd = gridPoint;
                    this.Refresh();
                }
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            this.Refresh();
        }

        public void moveItem()
        {
        }

        public void cancelMove()
        {
            
        }

        public void deleteItemWarning()
        {
           
        }

        public void deleteItem()
        {
            if (selectedItem != null)
            {
                // Deleting sets deleted to the deletion timestamp; since refreshData loads only
                // rows where deleted is "no", the entry stays hidden.
                selectedItem.deleted = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm");
                AllafenCache.getCache().connect.save(selectedItem);
                builderScheduleList.Remove(selectedItem);
                selectedItem = null;
                this.Refresh();
            }
        }

        public void monTo(int days)
        {
            
        }

        /**
         * Returns the day of the week as an integer between 1 (Monday) and 7 (Sunday)
         * */
        private int getDayOfWeek(DateTime date)
        {
            // Returns 0 only if DayOfWeek holds a value outside the seven named days.
            int day = 0;
            switch (date.DayOfWeek)
            {
                case DayOfWeek.Monday:
                    day = 1;
                    break;
                case DayOfWeek.Tuesday:
                    day = 2;
                    break;
                case DayOfWeek.Wednesday:
                    day = 3;
                    break;
                case DayOfWeek.Thursday:
                    day = 4;
                    break;
                case DayOfWeek.Friday:
                    day = 5;
                    break;
                case DayOfWeek.Saturday:
                    day = 6;
                    break;
                case DayOfWeek.Sunday:
                    day = 7;
                    break;
            }
            return day;
        }

        private DateTime getDayStamp(int day)
        {
            DateTime startDay = selectedRange;
            int selected = getDayOfWeek(startDay);

            // Returns the given day (1 = Monday) of selectedRange's week at 06:00. The minutes and
            // seconds are cleared, but milliseconds are kept.
            startDay = startDay.AddDays(-selected + day);
            startDay = startDay.AddHours(6);
            startDay = startDay.AddMinutes(-startDay.Minute);
            startDay = startDay.AddSeconds(-startDay.Second);

            return startDay;
        }

        /**
         * Move a reference date to the given day of the same week
         * */
        private DateTime changeDayOfWeek(int day, DateTime reference)
        {
            //Find where the reference date is
            int selected = getDayOfWeek(reference);

            //Adjust the date to the new day
            reference = reference.AddDays(-selected + day);

            return reference;
        }

        /**
        * Adjust the times of an item matching the day of the week given
        * */
        private DateTime alignDates(DateTime reference, DateTime weekHours)
        {
            //Find the day of week of the reference
            int referenceDay = getDayOfWeek(reference);

            //Find the day of the week for the weekhour
            int weekDay = getDayOfWeek(weekHours);

            //Align the day of the week incase it doesn't align already
            reference = reference.AddDays(-referenceDay + weekDay);

            //Align hour
            reference = reference.AddHours(weekHours.Hour - reference.Hour);

            //Align minute
            reference = reference.AddMinutes(weekHours.Minute - reference.Minute);

            return reference;
        }

        public void setList(ArrayList list, int builder)
        {
            this.builder_id = builder;
            // The list replaces the one refreshData loaded, until refreshData is next called.
            this.builderScheduleList = list;
            this.Refresh();
        }
    }
}
