/*
 * Draws a weekly booking grid and lets the user book time on it: one row per day from Monday to
 * Sunday, one column per timeInterval minutes from 06:00. OnPaint rebuilds the layout from the
 * client area, then draws day labels, hour headers, bookings and the current selection into an
 * off-screen bitmap before copying it to the screen. A left click on a free cell starts a
 * selection, mouse moves update its end, and a second valid click saves a new Builder_Schedule for
 * the job card given to setJobcard. A right click on a booking opens a Delete menu whose
 * deleteItem marks the booking deleted and clears the job's starting date. setList supplies the
 * bookings and builder, and setScreen must supply the BuilderSchedule screen before any booking or
 * deletion, since both call its populate.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using Allafen.Objects;
using Allafen.Cache;
using System.Net;

namespace Allafen
{
    public partial class BuilderScheduleGrid : Panel
    {
        
        /** string formats for writing text */
        public static StringFormat DATE_STRING_FORMAT;
        public static StringFormat HOUR_STRING_FORMAT;
        public static Font FONT;


        /** Initialize string formats */
        static BuilderScheduleGrid()
        {
            // Shared by every instance; the date format also centres booking names inside their
            // rectangles.
            FONT                = new Font("Tahoma", 8f);
            DATE_STRING_FORMAT  = new StringFormat(StringFormatFlags.NoWrap);
            DATE_STRING_FORMAT.Alignment = StringAlignment.Center;
            DATE_STRING_FORMAT.LineAlignment = StringAlignment.Center;
            // Vertical text runs top to bottom; paintColumns turns it through 180 degrees so hour
            // labels read bottom to top.
            HOUR_STRING_FORMAT  = new StringFormat(StringFormatFlags.DirectionVertical | StringFormatFlags.NoWrap);
            HOUR_STRING_FORMAT.Alignment = StringAlignment.Center;
            HOUR_STRING_FORMAT.LineAlignment = StringAlignment.Center;
        }

        /* This is the default date range displayed. */
        public DateTime selectedRange = DateTime.Today;


        /// <summary>
        /// These are hour offsets added to the 06:00 grid origin: the defaults 0 and 12.5, plus one
        /// interval, give 26 columns covering 06:00 to 19:00.
        /// </summary>
        float startTime;                                        // Start time in hours
        float endTime = (float)12.5;                            // End time in hours
        int timeInterval = 30;                        // Select time period for each cell
        int daysRectWidth = 60;                       // Width of days rectangle on left
        int hoursRectHeight = 45;                    // Height of hours rectangle along top
        int offsetX;
        int offsetY;
        /// <summary>
        /// Seven rows, one for each day from Monday to Sunday, matching the Y range of
        /// dateToGridPoint.
        /// </summary>
        int rows = 7;                                 // Number of time slots to display
        int rowHeight;
        int colWidth;
        int cols;
        Rectangle componentBounds;                    // Intersection bounds
        Rectangle gridBounds;                         // Calualted, actual grid bounds
        /// <summary>
        /// Client rectangle of the last paint, used by NextWeek and PreviousWeek to size their
        /// bitmap.
        /// </summary>
        Rectangle recMonSund;

        /// <summary>
        /// Selection state: selectionStart is fixed by the first click, and selectionEnd follows
        /// the mouse until a second click books or a click off the grid cancels.
        /// </summary>
        bool selectionStarted = false;
        Point selectionStart;
        Point selectionEnd;
        /// <summary>
        /// Sentinel returned by pointToGridPoint for points outside the grid.
        /// </summary>
        Point blankPoint = new Point(-1, -1);
        String hostName = Dns.GetHostName();
        String ldata = "";
        /// <summary>
        /// Job card whose details go into new bookings; while it is null a left click can only
        /// select an existing booking.
        /// </summary>
        Jobcard card = null;
        /// <summary>
        /// Booking that the Delete menu item acts on.
        /// </summary>
        Builder_Schedule selectedItem = null;
        /// <summary>
        /// With 0, new bookings are added to the display and the screen is repopulated, but nothing
        /// is saved.
        /// </summary>
        int builder_id = 0;
        public bool scheduleGrid = false;
        /// <summary>
        /// Bookings drawn and hit-tested; setList replaces this with the caller's list, and new
        /// bookings are added to that same list object.
        /// </summary>
        ArrayList builderScheduleList = new ArrayList();
        ArrayList schedules = new ArrayList();
        ArrayList departments = new ArrayList();
        ContextMenu menu;
        /// <summary>
        /// Bookings of this job card are drawn in a different colour; set together with card by
        /// setJobcard.
        /// </summary>
        Jobcard orderWindowJC = null;

        /// <summary>
        /// Screen repopulated after a booking is made or deleted.
        /// </summary>
        BuilderSchedule.BuilderSchedule bs = null;
        /// <summary>
        /// When set by setOrderWindow, the right-click menu is offered only for bookings of the
        /// current job card.
        /// </summary>
        bool orderwin = false;
        
        public BuilderScheduleGrid()
        {
            // find dates of current week
            int days = ((int)(selectedRange.DayOfWeek) + 6) % 7;
            // (DayOfWeek + 6) % 7 counts days since Monday: Wednesday (3) gives 2, so two days
            // back; Sunday (0) gives 6, back to the previous Monday.
            DateTime thisMonday = selectedRange.AddDays(-days);
            DateTime thisSunday = selectedRange.AddDays(6 - days);
            selectedRange = thisMonday;

            // Construct context menu with single deletion item.
            menu = new ContextMenu();
            // Clicking Delete calls deleteItem through item_Click, only while a booking is
            // selected.
            MenuItem deleteItem = new MenuItem("Delete");
            deleteItem.Click += new EventHandler(item_Click);
            menu.MenuItems.Add(deleteItem);
        }

        /// <summary>
        /// Rows start at the Monday of the week holding the given date, so any day of that week
        /// gives the same grid; its hour is added to the 06:00 start, so a midnight value keeps
        /// rows aligned.
        /// </summary>
        public void NextWeek(DateTime monday)
        {
            selectedRange = monday;

            // paint calendar
            Bitmap bmp = new Bitmap(recMonSund.Width, recMonSund.Height);
            Graphics tmp_g = Graphics.FromImage(bmp);
            paintRows(tmp_g);
            tmp_g.Dispose();
            bmp.Dispose();
            // Refresh repaints the whole control through OnPaint; the rows drawn into the
            // temporary bitmap above are thrown away with it.
            this.Refresh();
        }

        /// <summary>
        /// Works like NextWeek; the direction comes only from the date the caller passes.
        /// </summary>
        public void PreviousWeek(DateTime monday)
        {
            selectedRange = monday;

            // paint calendar
            Bitmap bmp = new Bitmap(recMonSund.Width, recMonSund.Height);
            Graphics tmp_g = Graphics.FromImage(bmp);
            paintRows(tmp_g);
            tmp_g.Dispose();
            bmp.Dispose();
            this.Refresh();
        }

        private void item_Click(Object sender, EventArgs e) { if (selectedItem != null) { deleteItem(); } }

        /// <summary>
        /// Reloads the shared cache wrapper so other views see booking changes.
        /// </summary>
        public void refreshData()
        {
            AllafenCache.getCache().AllafenWrapper.refresh();
        }

        // Given a Date, find grid point addressing the appropriate cell
        private Point dateToGridPoint(DateTime date)
        {
            // The extra second moves a time that is one second short of a slot boundary, such as
            // 07:29:59, into the next slot.
            date = date.AddSeconds(1);
            // The row depends only on the weekday, so a booking of any week lands in that
            // weekday's row.
            int skip = getDayOfWeek(date) - 1;
            // X counts slots from midnight, not from the 06:00 grid start: Wednesday 07:30 gives
            // (450 / 30, 2) = (15, 2); paintItem subtracts the 12 slots before 06:00.
            return new Point((((date.Hour * 60) + date.Minute)/timeInterval), skip);

        }

        // Given a grid point, find the corresponding timestamp
        private DateTime gridPointToDate(Point point)
        {
            // Grid origin is Monday 06:00, so (3, 2) gives Wednesday 07:30 with 30-minute slots.
            DateTime d = getDayStamp(1);
            d = d.AddMinutes(point.X * timeInterval);
            d = d.AddDays(point.Y);
            return d;
            
        }

        // Convert a point to a grid address
        private Point pointToGridPoint(Point point)
        {
            // Subtracts only the offsets, which matches gridBounds because OnPaint lays out from a
            // client rectangle at (0, 0).
            int pX = point.X - offsetX;
            int Y = (int)Math.Floor(((double)(point.Y - offsetY) / (double)gridBounds.Height) * rows);
            // Scales by the fraction of the grid rather than dividing by colWidth; with an 860x500
            // control, point (200, 150) gives X = floor(121 / 780 * 26) = 4 and Y = floor(106 /
            // 455 * 7) = 1, which is Tuesday 08:00.
            int X = (int)Math.Floor(((double)pX / (double)gridBounds.Width) * cols);
            Point ret = new Point(X, Y);
            // Anything left of or above the grid, or past its far edges, maps to the blank point.
            if (Y < 0 || Y >= rows || X < 0 || X >= cols)
            {
                ret = new Point(-1, -1);
            }
            return ret;
        }

        // Find the rectangle for a particular cell given its grid address
        private Rectangle getCellRectangle(Point point)
        {
            // Does not check its input, so callers must pass an address inside the grid for the
            // rectangle to land on a cell.
            return new Rectangle(gridBounds.X + (point.X * colWidth), gridBounds.Y + (point.Y * rowHeight), colWidth, rowHeight);
        }

        // Check if currently selected dates are valid (start is smaller than end)
        private bool validSelectionEnd()
        {
            // A single cell, where start equals end, also passes.
            DateTime start = gridPointToDate(selectionStart);
            DateTime end = gridPointToDate(selectionEnd);
            bool ret = true;
            // Start and end must lie on the same row, so a booking never spans two days.
            if (start.CompareTo(end) > 0 || selectionStart.Y != selectionEnd.Y) { ret = false; }
            else
            {
                // A booking that starts inside the range overlaps it, though both end cells are
                // free.
                foreach (Builder_Schedule item in builderScheduleList)
                {
                    DateTime d = Convert.ToDateTime(item.start_time);
                    // Only bookings starting strictly after the selection start and no later than
                    // its end count; with 08:00 to 09:30 selected, a booking starting at 09:00
                    // fails it.
                    if (d.CompareTo(start) > 0 && d.CompareTo(end) <= 0)
                    {
                        ret = false;
                    }
                }
            }
            return ret;
        }

        // recalculate position and dimension data based on container size
        public void calculateLayout(Rectangle bounds)
        {
            // Called at the start of each paint; the row and column sizes here are what the
            // hit-testing and cell-rectangle methods use.
            componentBounds = bounds;
            rowHeight = ((bounds.Height - hoursRectHeight) / rows);
            int start = (int)(startTime * 60f);
            // With the defaults, end = 750 + 30 - 0 = 780 minutes, so cols = 26.
            int end = (int)(endTime * 60f) + timeInterval - start;
            cols = end / timeInterval;
            colWidth = ((bounds.Width - daysRectWidth) / cols);
            // The remainder of integer division goes to the day-label column: an 860-wide control
            // gives colWidth 30, a 780-wide grid and offsetX 79; offsetY works the same way, 500
            // high giving rowHeight 65 and offsetY 44.
            offsetX = (bounds.Width - (cols * colWidth))-1;
            offsetY = (bounds.Height - (rows * rowHeight))-1;
            // The grid sits at the bottom-right, with its far edges one pixel inside the client
            // area so its outline stays visible.
            gridBounds = new Rectangle(bounds.X + offsetX, bounds.Y + offsetY, cols * colWidth, rows * rowHeight);
        }

        // Paint row area
        private void paintRows(Graphics g)
        {

            DateTime date = getDayStamp(1);
            // Label cells fill the width left of the grid; fullLine stretches each row across the
            // grid to outline it.
            Rectangle cell = new Rectangle(componentBounds.X, componentBounds.Y + offsetY, offsetX, rowHeight);
            Rectangle fullLine = new Rectangle(cell.X, cell.Y, gridBounds.Width + offsetX, cell.Height);
            for (int i = 0; i < rows; i++)
            {
                Brush textBrush = Brushes.Black;
                Brush fillBrush = Brushes.LightGray;
                g.FillRectangle(fillBrush, cell);
                g.DrawString(date.ToString("ddd MM-dd"), FONT, textBrush, cell, DATE_STRING_FORMAT);
                g.DrawRectangle(Pens.LightGray, fullLine);
                g.DrawRectangle(Pens.Black, cell);
                cell.Offset(0, rowHeight);
                fullLine.Offset(0, rowHeight);
                date = date.AddDays(1);
            }
        }

        // paint column area
        private void paintColumns(Graphics g)
        {
            DateTime date;
            // Only the time of day is shown, so the date part of this value never matters.
            date = new DateTime();
            date = date.AddHours(6);
            // Each header cell spans two columns, one hour at 30-minute slots, and takes the full
            // height above the grid.
            Rectangle cell = new Rectangle(componentBounds.X + offsetX, componentBounds.Y, colWidth*2, offsetY);
            Rectangle fullLine = new Rectangle(cell.X, cell.Y, colWidth, gridBounds.Height + offsetY);
            Rectangle dayLine = new Rectangle(cell.X, cell.Y, colWidth*2, gridBounds.Height + offsetY);
            // Steps two columns at a time, so 26 columns give 13 labels from 06:00 to 18:00, each
            // with two light slot outlines and one darker hour outline.
            for (int i = 0; i < cols; i+=2)
            {
                g.DrawRectangle(Pens.LightGray, fullLine);
                fullLine.Offset(colWidth, 0);
                g.DrawRectangle(Pens.LightGray, fullLine);
                fullLine.Offset(colWidth, 0);
                g.DrawRectangle(Pens.Gray, dayLine);
                dayLine.Offset(colWidth*2, 0);
                
                g.FillRectangle(Brushes.LightGray, cell);
                // The label is drawn into its own bitmap so it can be turned through 180 degrees
                // before being copied to the cell.
                Bitmap textImage = new Bitmap(cell.Width, cell.Height);
                Graphics layerGraphics = Graphics.FromImage(textImage);
                RectangleF layerGraphicsArea = layerGraphics.VisibleClipBounds;
                layerGraphics.DrawString(date.ToString("HH:mm"), FONT, Brushes.Black, layerGraphicsArea, HOUR_STRING_FORMAT);
                textImage.RotateFlip(RotateFlipType.Rotate180FlipNone);
                g.DrawImage(textImage, cell);
                layerGraphics.Dispose();
                textImage.Dispose();
                g.DrawRectangle(Pens.Black, cell);
                date = date.AddMinutes(timeInterval*2);
                cell.Offset((colWidth*2), 0);
            }
        }

        // Paint booked items
        private void paintItems(Graphics g)
        {
            // Every booking in the list is drawn, neither selected nor cut.
            foreach (Builder_Schedule i in builderScheduleList)
            {

                paintItem(g, i, false, false);
            }
        }

        /// <summary>
        /// Sets both the card used for new bookings and the one whose bookings are highlighted.
        /// </summary>
        public void setJobcard(Jobcard card)
        {
            orderWindowJC = card;
            this.card = card;
        }

        private void paintItem(Graphics g, Builder_Schedule item, bool selected, bool cut)
        {
            DateTime start = Convert.ToDateTime(item.start_time);
            DateTime end = Convert.ToDateTime(item.end_time);

            // end_time is exclusive, so stepping back one interval gives the last slot the booking
            // occupies.
            end = end.AddMinutes(-timeInterval);
            Pen fill = Pens.Black;

            Color col = Color.WhiteSmoke;
            // A booking of the current job card is drawn in Peru and every other one in LightBlue;
            // WhiteSmoke never survives these branches.
            if (orderWindowJC != null)
            {
                if (item.order_id == orderWindowJC.id)
                {
                    col = Color.Peru;
                }
                else
                {
                    col = Color.LightBlue;
                }
            }
            else
            {
                col = Color.LightBlue;
            }
            Brush c = new SolidBrush(col);
            if (selected)
            {
                fill = Pens.OrangeRed;
            }

            Point cellStart = dateToGridPoint(start);
            Point cellEnd = dateToGridPoint(end);

            // 12 is the number of 30-minute slots from midnight to 06:00; 07:30 becomes slot 15 -
            // 12 = 3, the same column gridPointToDate maps to 07:30.
            cellStart.X = cellStart.X-12;
            cellEnd.X = cellEnd.X-12;
            Rectangle dest = getCellRectangle(cellStart);
            // Width covers the start and end slots inclusive; the row comes from the start alone.
            dest.Width = (cellEnd.X - cellStart.X + 1) * colWidth;
            
            // When cut is set the rectangle is only outlined and labelled, not filled.
            if (!cut)
            {
                g.FillRectangle(c, dest);
                
            }
            if (item != null)
            {
                g.DrawString(item.name, FONT, Brushes.Black, dest, DATE_STRING_FORMAT);
            }
            g.DrawRectangle(fill, dest);
            c.Dispose();
        }

        // Outline selection rectangle
        private void paintSelection(Graphics g)
        {
            // Draws a 2-pixel inset outline around the start cell and, when the mouse is on the
            // grid, around the end cell.
            if (selectionStarted)
            {
                Pen p = new Pen(Color.OrangeRed, 2);
                Pen p1 = Pens.OrangeRed;
                Rectangle r = getCellRectangle(selectionStart);
                r.Offset(2, 2);
                r.Width -= 3;
                r.Height -= 3;
                g.DrawRectangle(p, r);
                if (!selectionEnd.Equals(blankPoint))
                {
                    Rectangle r1 = getCellRectangle(selectionEnd);
                    r1.Offset(2, 2);
                    r1.Width -= 3;
                    r1.Height -= 3;
                    g.DrawRectangle(p, r1);
                    // An invalid end is crossed out, so the user sees that a click there will not
                    // book.
                    if (!validSelectionEnd())
                    {
                        g.DrawLine(p1, new Point(r1.X, r1.Y), new Point(r1.X + r1.Width, r1.Y + r1.Height));
                        g.DrawLine(p1, new Point(r1.X, r1.Y + r1.Height), new Point(r1.X + r1.Width, r1.Y));
                    }
                }
                p.Dispose();
            }

        }

        // Find booking at specific grid point
        private Builder_Schedule getItemAtGridPoint(Point point)
        {
            // Compares by weekday and time of day only, so a booking from any week matches the
            // same cell in the shown week.
            DateTime cell = gridPointToDate(point);
            Builder_Schedule ret = null;
            IEnumerator i = builderScheduleList.GetEnumerator();
            // Stops at the first match, so with overlapping bookings the earliest one in the list
            // wins.
            while (i.MoveNext() && ret == null)
            {
                Builder_Schedule item = (Builder_Schedule)i.Current;
                // Both bounds are moved into the cell's week: for a Wednesday 08:00 cell, a
                // booking from 07:30 to 09:00 on any Wednesday matches, but 09:00 does not.
                DateTime start = alignDates(cell, Convert.ToDateTime(item.start_time));
                DateTime end = alignDates(cell, Convert.ToDateTime(item.end_time));
                // The end is exclusive.
                if (cell.CompareTo(start) >= 0 && cell.CompareTo(end) < 0)
                {
                    ret = item;
                }
            }
            return ret;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Drawing goes to a bitmap first and is then copied in one step, which avoids flicker
            // together with the empty OnPaintBackground.
            Graphics mainG = e.Graphics;
            RectangleF dest = this.ClientRectangle;
            // Layout is recalculated on every paint from the whole client area, not the clip of a
            // partial repaint, so a resize needs no extra step.
            Rectangle recto = new Rectangle((int)Math.Floor(dest.X), (int)Math.Floor(dest.Y), (int)Math.Floor(dest.Width), (int)Math.Floor(dest.Height));
            calculateLayout(recto);
            recMonSund = recto;
            Bitmap bmp = new Bitmap(recto.Width, recto.Height);
            Graphics g = Graphics.FromImage(bmp);
            // Clearing the bitmap stands in for the background erase that OnPaintBackground skips.
            g.Clear(this.BackColor);
            g.FillRectangle(Brushes.WhiteSmoke, gridBounds);
            paintRows(g);
            paintColumns(g);
            paintItems(g);
            paintSelection(g);
            g.DrawRectangle(Pens.Black, gridBounds);
            mainG.DrawImage(bmp, recto);
            g.Dispose();
            bmp.Dispose();
        }

        /// <summary>
        /// Left empty because the bitmap drawn in OnPaint covers the whole client area.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
        }

        /// <summary>
        /// Must be called before a booking is made or deleted, since both call populate on this
        /// screen.
        /// </summary>
        public void setScreen(BuilderSchedule.BuilderSchedule bs)
        {
            this.bs = bs;   
        }

        public void setOrderWindow()
        {
            orderwin = true;
        }

        // Make booking
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            this.Focus();
            // Outside the grid this is the blank point, which both button branches check.
            Point point = pointToGridPoint(new Point(e.X, e.Y));            // Get grid point from mouse co-ords
            if (e.Button == MouseButtons.Left)                              // Left button pressed, make bookings
            {
                
                if (!point.Equals(blankPoint))
                {
                    Builder_Schedule item = getItemAtGridPoint(point);
                    // A free cell starts or ends a selection only when a job card is set; a click
                    // on a booking, or with no card, only selects.
                    if (item == null && card != null)
                    {
                        if (selectionStarted)
                        {
                            
                            // With an invalid end nothing changes, so the selection stays open for
                            // another click.
                            if (validSelectionEnd())
                            {
                                if (item == null)
                                {
                                    DateTime start = gridPointToDate(selectionStart);
                                    DateTime end = gridPointToDate(selectionEnd);
                                    Builder_Schedule booking = new Builder_Schedule();
                                    // Name joins the cached region, job id, title, names and
                                    // suburb.
                                    booking.name = AllafenCache.getCache().AllafenWrapper.glob.region + card.id + " " + card.title + ", " + card.first_names + ", " + card.surname + " " + card.suburb;
                                    booking.start_time = start.ToString("yyyy-MM-dd HH:mm");
                                    // One interval is added so the end is exclusive: selecting
                                    // only the 08:00 cell books 08:00 to 08:30.
                                    booking.end_time = end.AddMinutes(timeInterval).ToString("yyyy-MM-dd HH:mm");
                                    booking.deleted = "no";
                                    booking.builder_id = builder_id;
                                    booking.order_id = card.id;
                                    
                                    if (builder_id != 0)
                                    {
                                        // The object returned by save is the one added to the
                                        // list, not the local booking.
                                        Builder_Schedule saved = (Builder_Schedule)AllafenCache.getCache().connect.save(booking);
                                        builderScheduleList.Add(saved);

                                        AllafenCache.getCache().AllafenWrapper.refresh();
                                    }
                                    // Runs whether or not the booking was saved.
                                    bs.populate();
                                    selectionStarted = false;
                                    refreshData();
                                    this.Refresh();
                                }
                                else
                                {
                                    selectionStarted = false;
                                    refreshData();
                                    this.Cursor = Cursors.Default;
                                }
                            }

                        }
                        else
                        {
                            // First click on a free cell: start and end share the cell until the
                            // mouse moves.
                            selectionStart = point;
                            selectionEnd = point;
							selectionStarted = true;
						}
                    }
                    else if (!selectionStarted)
                    {
                        // With no job card set this may be null, which leaves nothing for Delete
                        // to act on.
                        selectedItem = item;
                    }
                }
                else
                {
                    // A click outside the grid cancels any selection.
                    selectionStarted = false;
                }
                this.Refresh();
            }
            else if (e.Button == MouseButtons.Right)                        // Right click, do pop-up menu.
            {
                if (!point.Equals(blankPoint))
                {
                    Builder_Schedule item = getItemAtGridPoint(point);
                        if (item != null )
                        {
                            // In order-window mode only bookings of the current job card get the
                            // menu.
                            if (orderwin && (card.id != item.order_id))
                            {
                            }
                            else
                            {
                                selectedItem = item;
                                menu.Show(this, new Point(e.X, e.Y));
                            }
                        }
                    
                    
                }
            }
        }

        // Capture mouse co-ordinates to determine end point of selection
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (selectionStarted)
            {
                Point point = pointToGridPoint(new Point(e.X, e.Y));
                // Repaints only when the pointer enters another cell, not on every pixel of
                // movement.
                if (!point.Equals(selectionEnd))
                {
                    selectionEnd = point;
                    this.Refresh();
                }
            }
        }

        // respond to resizing
        protected override void OnResize(EventArgs e)
        {
            // OnPaint recalculates the layout, so a repaint is all a resize needs.
            base.OnResize(e);
            this.Refresh();
        }




        public void moveItem()
        {

        }

        public void cancelMove()
        {

        }

        // delete a booking
        public void deleteItemWarning()
        {
            
        }

        /// <summary>
        /// Uses the booking chosen by a click, usually through the Delete menu.
        /// </summary>
        public void deleteItem()
        {
            if (selectedItem != null)
            {
                    // A booking is marked deleted with a timestamp, where new bookings carry "no";
                    // it stays in the store.
                    selectedItem.deleted = DateTime.Now.ToString("yyyy-MM-dd HH:mm");
                    // The booking is saved first, so that populate() below no longer loads it.
                    AllafenCache.getCache().connect.save(selectedItem);
                    // The booked job loses its start date.
                    ArrayList jobcards = AllafenCache.getCache().connect.retrieveAll(new Jobcard(), "WHERE id = " + selectedItem.order_id);
                    // The screen is repopulated only when the booked job card is found.
                    if (jobcards.Count > 0)
                    {
                        Jobcard j = (Jobcard)jobcards[0];
                        j.starting_date = "";
                        AllafenCache.getCache().connect.save(j);
                        AllafenCache.getCache().AllafenWrapper.refresh();
                        bs.populate();
                    }
                    
                // Removed from the local list too, so it disappears at the next repaint without
                // reloading.
                builderScheduleList.Remove(selectedItem);
                selectedItem = null;
                this.Refresh();
            }
        }

        public void monTo(int days)
        {

        }

        /// <summary>
        /// Numbers weekdays from Monday as 1 to Sunday as 7, unlike DayOfWeek, where Sunday is 0.
        /// </summary>
        private int getDayOfWeek(DateTime date)
        {
            int skip = 0;
            switch (date.DayOfWeek)
            {
                case DayOfWeek.Monday:
                    skip = 1;
                    break;
                case DayOfWeek.Tuesday:
                    skip = 2;
                    break;
                case DayOfWeek.Wednesday:
                    skip = 3;
                    break;
                case DayOfWeek.Thursday:
                    skip = 4;
                    break;
                case DayOfWeek.Friday:
                    skip = 5;
                    break;
                case DayOfWeek.Saturday:
                    skip = 6;
                    break;
                case DayOfWeek.Sunday:
                    skip = 7;
                    break;
            }
            return skip;
        }

        // Find timestamp for current beginning of DateRange given a row index
        private DateTime getDayStamp(int day)
        {
            // Takes day as 1 for Monday to 7 for Sunday: day 1 moves selectedRange back to its
            // Monday.
            DateTime d = selectedRange;
            int skip = getDayOfWeek(d);
            d = d.AddDays(-skip + day);
            // Adds 6 hours and clears minutes and seconds; with a midnight selectedRange the
            // result is exactly 06:00.
            d = d.AddHours(6);
            d = d.AddMinutes(-(d.Minute));
            d = d.AddSeconds(-d.Second);
            return d;
        }

        // modify a datetiems day (ie change it day of week independent of date)
        private DateTime changeDayOfWeek(int day, DateTime reference)
        {
            // Moves reference to the given weekday, 1 to 7, within its own Monday-based week,
            // keeping its time.
            int days = getDayOfWeek(reference);
            reference = reference.AddDays(-days + day);
            return reference;
        }

        // align dates to the same time value (ie after calculating day of week seperately
        private DateTime alignDates(DateTime reference, DateTime weekHours)
        {

            // Tuesday 08:00 as reference and a Thursday 07:30 booking: days 2 and newday 4 give
            // Thursday 08:00, then -1 hour and +30 minutes give Thursday 07:30 in the reference's
            // week.
            int days = getDayOfWeek(reference);
            int newday = getDayOfWeek(weekHours);
            reference = reference.AddDays(-days + newday);
            reference = reference.AddHours((weekHours.Hour - reference.Hour));
            reference = reference.AddMinutes((weekHours.Minute - reference.Minute));
            return reference;
        }

        /// <summary>
        /// Stores the list object itself, not a copy, and repaints; builder 0 keeps new bookings
        /// from being saved.
        /// </summary>
        public void setList(ArrayList list, int builder)
        {
            builder_id = builder;
            builderScheduleList = list;
            this.Refresh();
            
        }
    }
}
