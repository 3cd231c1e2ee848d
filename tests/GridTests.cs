/*
 * Exercises the SELTEZA grid on its own plain form, filled with three job cards and three columns.
 * The columns are a painted square, the client surname, and the amount due shown with an R. One
 * test clicks the due column's header to sort in both directions, selects rows with a click and a
 * shift-click, and then replaces the rows with a shorter list and with none. The other sends
 * saveExcel's file to a scratch folder through OFFICE_OUTPUT and checks that a hidden title leaves
 * its header cell blank while the other texts keep their columns.
 */
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Allafen.Objects;
using SELTEZA.Grid;
using Xunit;

namespace Allafen.Tests
{
    public class GridTests
    {
        public GridTests()
        {
            TestDb.Reset();
        }

        /// <summary>
        /// Joins the cards' surnames with spaces, in the list's own order.
        /// </summary>
        private static string Names(ArrayList cards)
        {
            string s = "";
            foreach (Jobcard c in cards) s += c.surname + " ";
            return s.Trim();
        }

        /// <summary>A shown grid with a painted column, a client column and a due column sorted on padded amounts.</summary>
        private static SELTEZAGrid ShownGrid()
        {
            Form form = new Form();
            SELTEZAGrid grid = new SELTEZAGrid();
            grid.Dock = DockStyle.Fill;
            form.Controls.Add(grid);
            form.Show();
            grid.initialize("TEST");
            // The painted column has no display text, so it only shows in the export as an empty
            // cell.
            grid.addColumn("FU", 24).DelegatePaint = (w, g, b, back, fore) => SELTEZAColumnStyle.paintSquareText(g, b, 6, Brushes.Tomato, "", back, fore);
            grid.addColumn("Client", 100).DelegateToDisplayString = w => ((Jobcard)w.getObject()).surname;
            SELTEZAColumnStyle due = grid.addColumn("Due", 100);
            // Amounts are zero-padded to four digits so text sorting follows the numbers: 7, 30
            // and 500 sort as 0007, 0030, 0500.
            due.DelegateToSortingString = w => string.Format("{0:0000}", ((Jobcard)w.getObject()).payment_due);
            due.DelegateToDisplayString = w => "R" + ((Jobcard)w.getObject()).payment_due;
            ArrayList cards = new ArrayList();
            foreach (string s in new[] { "Brown:30", "Adams:500", "Cole:7" })
            {
                Jobcard c = new Jobcard();
                c.surname = s.Split(':')[0];
                c.payment_due = double.Parse(s.Split(':')[1]);
                cards.Add(c);
            }
            // The rows go in as Brown, Adams, Cole, the order the export test expects before any
            // sort.
            grid.setObjects(cards);
            // Lets the form lay out the grid so the header and cell bounds read next are real.
            Application.DoEvents();
            return grid;
        }

        [Fact]
        public void HeaderClicksSortBothWaysAndClicksSelectRows()
        {
            SELTEZAGrid grid = ShownGrid();
            int changes = 0;
            grid.SelectionChanged += delegate { changes++; };

            Rectangle cell = grid.getHeaderRect(2);
            Point header = new Point(cell.X + 5, cell.Y - 5);
            // The first header click sorts ascending (7, 30, 500), and the second reverses it.
            Ui.Press(grid, header);
            Assert.Equal("Cole Brown Adams", Names(grid.getObjectsForPrintAllDetails()));
            Ui.Press(grid, header);
            Assert.Equal("Adams Brown Cole", Names(grid.getObjectsForPrintAllDetails()));

            Rectangle row0 = grid.GetCellBounds(0, 0), row2 = grid.GetCellBounds(2, 0);
            // After the descending sort, row 2 is Cole, the smallest amount.
            Ui.Press(grid, new Point(row2.X + 5, row2.Y + 5));
            Assert.Equal("Cole", Names(grid.getSelectedObjects()));
            // Every row, in the shown order, whatever is selected.
            Assert.Equal("Adams Brown Cole", Names(grid.getObjects()));
            // Shift is held through the click on row 0, extending the selection from Cole up to
            // Adams.
            Ui.Call(grid, "OnKeyDown", new KeyEventArgs(Keys.ShiftKey));
            Ui.Press(grid, new Point(row0.X + 5, row0.Y + 5));
            Ui.Call(grid, "OnKeyUp", new KeyEventArgs(Keys.ShiftKey));
            Assert.Equal("Cole Brown Adams", Names(grid.getSelectedObjects()));
            Assert.Equal(4, changes);

            // Fewer rows than the selected ones, as after a search: nothing stays selected.
            grid.setObjects(new ArrayList(grid.getObjectsForPrintAllDetails().GetRange(0, 1)));
            // With one row left after two or three were selected, the selection is cleared instead
            // of pointing past the rows.
            Assert.Null(grid.getSelectedObject());
            // Empty, as after a search that finds nothing, it still takes the focus.
            grid.setObjects(new ArrayList());
            TextBox other = new TextBox();
            grid.FindForm().Controls.Add(other);
            other.Focus();
            // No assertion follows: the test only needs the empty grid to take focus without
            // throwing.
            grid.Focus();
            Application.DoEvents();
            grid.FindForm().Close();
        }

        [Fact]
        public void SaveExcelWritesTheHeadersAndTheShownTexts()
        {
            SELTEZAGrid grid = ShownGrid();
            // The painted column's title is hidden: its header cell stays blank and the texts stay
            // under their headers.
            ((SELTEZAColumnStyle)grid.dataGridStyle.GridColumnStyles[0]).ExcelHeaderTitleHidden = 1;
            string dir = System.IO.Path.Combine(System.IO.Directory.GetCurrentDirectory(), "grid-excel");
            if (System.IO.Directory.Exists(dir)) System.IO.Directory.Delete(dir, true);
            System.IO.Directory.CreateDirectory(dir);
            System.Environment.SetEnvironmentVariable("OFFICE_OUTPUT", dir);
            try
            {
                grid.saveExcel();
            }
            finally
            {
                System.Environment.SetEnvironmentVariable("OFFICE_OUTPUT", null);
            }
            // lines[1] holds the headers, and the cards follow from lines[2] in their unsorted
            // order, so Cole is at lines[4].
            string[] lines = System.IO.File.ReadAllLines(System.IO.Directory.GetFiles(dir)[0]);
            Assert.Equal("\tClient\tDue", lines[1]);
            Assert.Equal("\tBrown\tR30", lines[2]);
            Assert.Equal("\tCole\tR7", lines[4]);
            grid.FindForm().Close();
        }
    }
}
