/*
 * A WinForms DataGrid that shows arbitrary objects by storing, in every cell of a row, an
 * ObjectWrapper that pairs the row's object with that column's SELTEZAColumnStyle. initialize
 * resets the table style and creates an empty template table. addColumn then adds a style and a
 * matching object-typed column, so initialize must run before addColumn. setObjects clones the
 * template, fills one row per object and hands the table to setDataTable, which binds its
 * DefaultView. The mouse and key overrides keep view row indices in rowSelection and raise
 * SelectionChanged, and the get methods turn those indices back into objects. resize shares the
 * width among columns, and saveExcel writes headers and display strings to a new Excel sheet.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Diagnostics;
using System.ComponentModel;
using System.Collections;
using System.Data;
using System.Reflection;
using SortOrder = System.Windows.Forms.SortOrder;
using Allafen.Cache;
using Excel=Microsoft.Office.Interop.Excel;

namespace SELTEZA.Grid
{
	/// <summary>
	/// Summary description for SELTEZAGrid.
	/// </summary>

	
	public class SELTEZAGrid : DataGrid
	{
		/// <summary>
		/// Holds the schema only. It has one object-typed column per column style, in the same
		/// order, and setObjects relies on column i matching GridColumnStyles[i].
		/// </summary>
		protected System.Data.DataTable dataTableTemplate;
		public DataGridTableStyle dataGridStyle = new System.Windows.Forms.DataGridTableStyle();
		/// <summary>
		/// Boxed row indices into the current DataView, in the order they were selected. Entry 0 is
		/// the anchor for shift ranges and is the row getSelectedObject returns. Contains and
		/// Remove compare boxed ints by value.
		/// </summary>
		private System.Collections.ArrayList rowSelection = new System.Collections.ArrayList();
		/// <summary>
		/// One SolidBrush per combo item index, read by drawItemsInColoredComboBoxes.
		/// </summary>
		private System.Collections.ArrayList colorArray = new System.Collections.ArrayList();
		/// <summary>
		/// Copied into PreferredRowHeight only inside initialize. pointToGridPoint also uses it as
		/// the row height.
		/// </summary>
		public int seltezaRowHeight = 35;
		/// <summary>
		/// Set and cleared by the key handlers. Both flags are public, so callers can also set
		/// them.
		/// </summary>
		public bool shiftOn;
		public bool controlOn;
		/// <summary>
		/// The width used by the last resize layout, so the columns are only recomputed when the
		/// width actually changes.
		/// </summary>
		private int lastWidth = 0;
		private bool selectable = true;
		private bool showInfo = true;
		public ComboBox tagComboBox = new ComboBox();
		private bool init = false;
		private ArrayList colDivisions = new ArrayList();
		private bool divisionsSet = false;
		/// <summary>
		/// One popup shared by every hover tip. It is moved, resized and refilled on each use.
		/// </summary>
		public Allafen.Orders.Popup pop = new Allafen.Orders.Popup();
        /// <summary>
        /// The object under the last mouse-down cell. It is kept apart from rowSelection and is not
        /// cleared when rows are unselected.
        /// </summary>
        private object selectedObject = null;

		public event GridSelectionChanged SelectionChanged;

		public int SELTEZARowHeight
		{
			get{ return seltezaRowHeight; }
			set{ seltezaRowHeight = value; }
		}

		/// <summary>
		/// The combo box is added as a hidden child control.
		/// </summary>
		public SELTEZAGrid()
		{
			tagComboBox = new ComboBox();
			this.Controls.Add(this.tagComboBox);
			tagComboBox.Visible = false;
		}

		public bool Selectable
		{
			get{ return selectable; }
			set{ selectable = value; }
		}

		/// <summary>
		/// Must run before any addColumn call. It resets the look of the table style, drops every
		/// previous column, and binds an empty table. The style's ReadOnly is copied from the grid
		/// before the grid is forced read-only. On a first call with the default ReadOnly false,
		/// the style therefore stays editable, while on a second call it becomes read-only.
		/// </summary>
		public void initialize(string mapName)
		{
			dataGridStyle.AlternatingBackColor = Color.WhiteSmoke;
			dataGridStyle.BackColor = Color.White;
			dataGridStyle.ForeColor = Color.Black;
			this.BackColor = Color.White;
			dataGridStyle.GridLineColor = Color.LightGray;
			dataGridStyle.HeaderBackColor = SystemColors.Control;
			dataGridStyle.HeaderFont = new System.Drawing.Font("Tahoma", 8,FontStyle.Regular);
			dataGridStyle.HeaderFont = new System.Drawing.Font("Tahoma", (float)8);
			dataGridStyle.HeaderForeColor = Color.Black;
			dataGridStyle.ReadOnly=this.ReadOnly;
			dataGridStyle.RowHeadersVisible = false;
			dataGridStyle.SelectionBackColor = Color.Gray;
			dataGridStyle.SelectionForeColor = Color.White;
			dataGridStyle.PreferredRowHeight = seltezaRowHeight;
			this.CaptionVisible = false;
			this.ReadOnly = true;
		
			// The table and the style share mapName. Clone keeps the table name, so every table
			// made from the template is matched by this style.
			dataTableTemplate = new System.Data.DataTable(mapName);
			TableStyles.Clear();
			dataGridStyle.MappingName = mapName;
			dataGridStyle.GridColumnStyles.Clear();
			TableStyles.Add(dataGridStyle);
			setDataTable(dataTableTemplate);
			if(!init)
			{
				init=true;
			}
		}

		/// <summary>
		/// Sorts through the base DataGrid's non-public ColumnHeaderClicked, found by reflection,
		/// just as if the header had been clicked. It does nothing when the source is null or has
		/// no rows. When the column style has no property descriptor, the descriptor is looked up
		/// by mapping name on the type of the first row item.
		/// </summary>
		public void SortColumn(int columnIndex)
		{
			if(this.DataSource != null && ((IList)this.DataSource).Count > 0 )
			{
				Type type = ((IList)this.DataSource)[0].GetType();
				System.Reflection.MethodInfo info = typeof(DataGrid).GetMethod("ColumnHeaderClicked",BindingFlags.Instance | BindingFlags.NonPublic);
				System.ComponentModel.PropertyDescriptor prop = this.TableStyles[0].GridColumnStyles[columnIndex].PropertyDescriptor; 
			
				if( prop == null )
				{
					prop = TypeDescriptor.GetProperties(type).Find(this.TableStyles[0].GridColumnStyles[columnIndex].MappingName,false);
				}
				info.Invoke(this,new object[]{prop});
			}
		}

		private void tagComboBox_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
		{			
			drawItemsInColoredComboBoxes(this.tagComboBox,e);
		}

		/// <summary>
		/// Draws a black-outlined colour block on the left of the item, filled with the brush at
		/// the item's index in colorArray. Then it fills the rest white when the state is exactly
		/// NoAccelerator plus NoFocusRect, and royal blue otherwise.
		/// </summary>
		private void drawItemsInColoredComboBoxes(ComboBox cbox,DrawItemEventArgs e) 
		{
			Graphics g = e.Graphics;
			Rectangle rect = e.Bounds;
			if(e.Index >=0)
			{
				Rectangle r1 = rect;
				int colorBlockWidth = 50;
				// Width is set to Left + 50, so the block is 50 pixels wide only when the item
				// starts at x = 0.
				r1.Width = r1.Left + colorBlockWidth;
				rect.X = r1.Right;
				SolidBrush engravingColor = (SolidBrush)colorArray[e.Index];

				Pen blackPen = new Pen(new SolidBrush(Color.Black));
				g.FillRectangle(engravingColor, r1);
                g.DrawRectangle(blackPen, r1);
                string sColorName = "";
                Font tagFont = new Font("Ariel", (float)8, FontStyle.Regular);
                Brush brush = new SolidBrush(Color.Black);
                RectangleF rectf = rect;
                StringFormat strt = new StringFormat();
                strt.Alignment = StringAlignment.Near;
                if (e.State == (DrawItemState.NoAccelerator | DrawItemState.NoFocusRect))
                {
                    e.Graphics.FillRectangle(new SolidBrush(Color.White), rect);
                    e.Graphics.DrawString(sColorName, tagFont, brush, rectf, strt);
                    e.DrawFocusRectangle();
                }
                else
                {
                    e.Graphics.FillRectangle(new SolidBrush(Color.RoyalBlue), rect);
                    e.Graphics.DrawString(sColorName, tagFont, brush, rectf, strt);
                    e.DrawFocusRectangle();
                }
			}
		}

	
		private void setDivisionHeadingNames()
		{
			if(!divisionsSet)
			{
				colDivisions.Clear();
			}
		}

		/// <summary>
		/// The mapping name is the header text plus the current column count, so repeated headers
		/// stay unique. For example, "Comments" added as the third column becomes "Comments2".
		/// retrieveColumnName strips that suffix again, and the object column type lets any wrapper
		/// fit.
		/// </summary>
		public SELTEZAColumnStyle addColumn(string name,int width)
		{
			SELTEZAColumnStyle style = new SELTEZAColumnStyle();
			style.MappingName = name+this.dataTableTemplate.Columns.Count;
			style.HeaderText = name;
			style.MinWidth = width;
			this.dataGridStyle.GridColumnStyles.Add(style);
			dataTableTemplate.Columns.Add(new System.Data.DataColumn(style.MappingName,new System.Object().GetType()));
			return style;
		}

		/// <summary>
		/// The caller's MappingName becomes the column name, so it must not clash with an existing
		/// column.
		/// </summary>
		public void addColumn(SELTEZAColumnStyle colStyle)
		{
			this.dataGridStyle.GridColumnStyles.Add(colStyle);
			this.dataTableTemplate.Columns.Add(new System.Data.DataColumn(colStyle.MappingName,new System.Object().GetType()));
		}

		/// <summary>
		/// Rebinds the grid to the given table's default view. When a DataView is already bound,
		/// its sort order and current position carry over. Any exception is written to the console
		/// and the old binding is left as far as it got.
		/// </summary>
		public void setDataTable(DataTable table)
		{
			try
			{
				int position = 0;
				if(this.DataSource != null && this.DataSource is DataView)
				{
					table.DefaultView.Sort = ((DataView)this.DataSource).Sort;
					position = ((CurrencyManager)BindingContext[DataSource, DataMember]).Position;
					// Mono's grid keeps its selected row numbers across the swap and fails on those
					// the new table lacks, so they are cleared while the old table is bound.
					clearSelection();
				}
				// The grid only shows rows. Without a new-row place, Mono's grid entered while empty
				// has no cell to edit instead of failing on one.
				table.DefaultView.AllowNew = false;
				this.DataSource = table.DefaultView;
				((CurrencyManager)BindingContext[DataSource, DataMember]).Position = position;
				// The selection is cleared first because selectRow toggles. That way the
				// carried-over row is always selected, and an index beyond the new row count
				// selects nothing.
				clearSelection();
				selectRow(position);
			}
			catch(System.Exception e)
			{
				Console.WriteLine(e.Message + "\n" + e.StackTrace);
			}
		}

		/// <summary>
		/// Builds one row per object, in enumeration order. Every cell holds a wrapper of the whole
		/// object with that column's style, so any column can yield the object. Does nothing until
		/// initialize has created the template.
		/// </summary>
		public void setObjects(ICollection objects)
		{
			if(this.dataTableTemplate != null)
			{
				System.Data.DataTable newTable = this.dataTableTemplate.Clone();
				IEnumerator enu = objects.GetEnumerator();
				while(enu.MoveNext())
				{
					DataRow row = newTable.NewRow();
					newTable.Rows.Add(row);
					// The loop indexes GridColumnStyles by column position, so the template
					// columns and the styles must stay in step.
					for(int i = 0; i < row.ItemArray.Length; i++)
					{
						row[i] = new ObjectWrapper(enu.Current,((SELTEZAColumnStyle)this.dataGridStyle.GridColumnStyles[i]));
					}
				}
				// Marks the filled rows as unchanged before they are bound.
				newTable.AcceptChanges();
				this.setDataTable(newTable);
			}
		}
	
		/// <summary>
		/// Toggles one row in both the grid highlight and rowSelection. An index outside the bound
		/// view is ignored.
		/// </summary>
		private void selectRow(int index)
		{

			if (index >= 0 && index < ((DataView)this.DataSource).Count)
			{
				if (rowSelection.Contains(index))
				{
					UnSelect(index);
					rowSelection.Remove(index);
				}
				else
				{
					Select(index);
					rowSelection.Add(index);
				}
			}
		}

		/// <summary>
		/// Clears the base grid's highlighted rows and this list together, so the two stay in step.
		/// </summary>
		public void clearSelection()
		{
			ResetSelection();
			rowSelection.Clear();
		}

		/// <summary>
		/// Selects every row from the anchor (first selected row) to index, both inclusive, walking
		/// from the anchor so it stays at entry 0. For example, with anchor 5 and a click on 2,
		/// rows 5, 4, 3 and 2 are selected. With no selection it does nothing.
		/// </summary>
		private void shiftSelect(int index)
		{
			if(rowSelection.Count > 0)
			{
				int first = (int)rowSelection[0];
				clearSelection();
				if(first < index)
				{
					for(int i = first; i <= index; i++)selectRow(i);
				}
				else
				{
					for(int i = first; i >= index; i--)selectRow(i);
				}
			}
		}

		public void setScreen(System.Object screen)
		{
		}

		public void setShowInfo(bool showInfo)
		{
			this.showInfo = showInfo;
		}

		/// <summary>
		/// Shows a hover popup for a few named columns and hides it over other cells. Outside cells
		/// the popup keeps its current state. The tip is placed 20 pixels right of and 10 below the
		/// pointer unless a branch moves it.
		/// </summary>
		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove (e);
			if(showInfo)
			{
				Point point = new Point();
				point.X = e.X + 20;
				point.Y = e.Y + 10;

				DataGrid.HitTestInfo hti = HitTest(new Point(e.X,e.Y));
				if(hti.Type == HitTestType.Cell)
				{
					int rowNum = hti.Row;
					int colNum = hti.Column;

					// The column name comes from the view column name with the addColumn number
					// suffix removed.
					string columnName =  retrieveColumnName(colNum);
					
					var rowObject = this.getObjectFromRow(rowNum);
					if (columnName == "Comments")
					{
                        // The row object is first read as an OrderWrapper. If that cast or its
                        // member access throws, the catch reads it as a RepairJobcardWrapper
                        // instead.
                        try
                        {
                            OrderWrapper ow = ((OrderWrapper)rowObject);
                            pop.setText("Order #: " + ow.order.id + "\nComments:(use mouse wheel to scoll)\n\n" + ow.order.actual_comments);
                            pop.Location = PointToScreen(point);
                            pop.Size = new Size(250, 250);
                            pop.Show();
                        }
                        catch {
                            RepairJobcardWrapper rw = ((RepairJobcardWrapper)rowObject);
                            pop.setText("Order #: " + rw.repairorder.id + "\nComments:(use mouse wheel to scoll)\n\n" + rw.repairorder.repair_comments);
                            pop.Location = PointToScreen(point);
                            pop.Size = new Size(250, 250);
                            pop.Show();
                        }

					}
					else if (columnName == "Number Jobs")
					{
						// Lists the order's jobs numbered from 1, one stock code per line, in the
						// order the Jobs values enumerate.
						string text="Order #: "+((OrderWrapper)rowObject).order.id+"\n";
						int jobnumber=1;
						foreach(JobsWrapper j in (((OrderWrapper)rowObject).Jobs).Values)
						{
							text=text+jobnumber+": "+j.job.stock_code+"\n";
							jobnumber++;
						}
						pop.setText(text);
						pop.Location = PointToScreen(point);
						pop.Size = new Size(250,250);
						pop.Show();
					}
					else if (columnName == "Petrol Paid")
					{
						string petrol_date=((OrderWrapper)rowObject).order.petrol_paid_date;
						pop.setText(petrol_date);
						point.X = e.X + 20;
						point.Y = e.Y + 50;
						pop.Location = PointToScreen(point);
						pop.Size = new Size(100,50);
						pop.Show();
					}
					else if (columnName == "Orders")
					{
						OrderWrapper ow = ((OrderWrapper)rowObject);
						// Queries the cache connection for unordered, undeleted stock lines of
						// this order, sorted by supplier. The query runs on every mouse move over
						// this column's cells.
						ArrayList stockOrders = AllafenCache.getCache().connect.retrieveOutstandingStockOrders(new Allafen.Objects.Order_Stock(),"WHERE deleted = 'no' AND ordered = 0 AND order_id = "+ow.order.id +" order by supplier ASC");
						
						string text = "Outstanding:\n";
						int itemnUmber=1;
						foreach(Allafen.Objects.Order_Stock s in stockOrders)
						{
							text =text + itemnUmber++ + ". "+s.stockName+"\n";
						}
						pop.setText(text);
						// This tip opens 370 pixels left of the pointer instead of to its right.
						point.X = e.X -370;
						point.Y = e.Y + 50;
						pop.Location = PointToScreen(point);
						pop.Size = new Size(300,150);
						pop.Show();
					}
					else
					{
						pop.Hide();
					}
				}
			}
		}

		/// <summary>
		/// Removes the numeric suffix that addColumn appended, using the digit count of the column
		/// index. Above 12 the index is reduced by 9 before counting. For example, "Orders10" at
		/// column 10 loses two characters, while column 13 counts as 4 and loses one. Any name
		/// containing "Inv" becomes "Inv".
		/// </summary>
		public string retrieveColumnName(int col) {

            string s = getDataView().Table.Columns[col].ColumnName.ToString();
            if (col > 12)
            {
                col = col - 9;
            }
            int charNum = col.ToString().Length;
            if (s.Contains("Inv"))
            {
                s = "Inv";
            }
            else
            {
                s = s.Substring(0, s.Length - charNum);
            }
            return s;

		}

		/// <summary>
		/// Returns the bounds of the cell in row 0 of the column. An index with no matching view
		/// column, or any other failure, gives an empty rectangle.
		/// </summary>
		public System.Drawing.Rectangle getHeaderRect(int col) {

			Rectangle rect = new Rectangle();
			try {
				String columnName =  getDataView().Table.Columns[col].ColumnName.ToString();
				rect = GetCellBounds(0,col);
			}catch(System.Exception e) {
				string s = e.Message;
			}
			return rect;
		}

		public void LeaveGrid()
		{
			this.Refresh();
		}

		/// <summary>
		/// Converts a pixel point to (column, row), assuming a 20-pixel header. With row height 35,
		/// y = 90 gives round(70 / 35) = 2. x is reduced by the row height and divided by the whole
		/// grid width, so x = 100 on a 500-wide grid gives column floor(65 / 500) = 0.
		/// </summary>
		public Point pointToGridPoint(Point point)
		{

			int headerHeight = 20;
			int rowHeight =  this.seltezaRowHeight;
			int x = point.X - rowHeight;
			int row =  (int)Math.Round((((double)(point.Y-headerHeight))/(double)this.seltezaRowHeight));
			int column = (int)Math.Floor((double)x/(double)this.Width);
			return new Point(column,row);
        }
    
        /// <summary>
        /// Applies the selection after the base handling when the grid is selectable. Row-resize
        /// hits are ignored. A header click clears the selection, since sorting moves the rows its
        /// indices point to. A left click on a cell extends the range when Shift is held, toggles
        /// the row when Control is held, and otherwise selects that row alone. Clicks elsewhere
        /// clear the selection. Exceptions are written to the console.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            try
            {
                base.OnMouseUp(e);
                if (selectable)
                {
                    DataGrid.HitTestInfo hti = HitTest(new Point(e.X, e.Y));
                    if (hti.Type == HitTestType.RowResize)
                    {
                        return;
                    }
                    else if (hti.Type == HitTestType.ColumnHeader)
                    {
                        this.clearSelection();

                        if (SelectionChanged != null)
                        {
                            SelectionChanged();
                        }
                    }
                    else if (hti.Type == HitTestType.Cell)
                    {
                        if (e.Button == MouseButtons.Left && hti.Row > -1)
                        {
                            // Control is read from the live modifier state on every click,
                            // overriding whatever the key handlers left in controlOn.
                            if ((ModifierKeys & Keys.Control) == Keys.Control)
                            {
                                controlOn = true;
                            }
                            else
                            {
                                controlOn = false;
                            }

                            if (shiftOn)
                            {
                                shiftSelect(hti.Row);
                            }
                            else
                            {
                                if (controlOn)
                                {
                                    selectRow(hti.Row);
                                }
                                else
                                {
                                    clearSelection();
                                    selectRow(hti.Row);
                                }
                            }
                            if (SelectionChanged != null)
                            {
                                SelectionChanged();
                            }
                        }
                    }
                    else
                    {
                        clearSelection();

                        if (SelectionChanged != null)
                        {
                            SelectionChanged();
                        }
                    }
                }
            }
            catch (Exception ee) { Console.WriteLine(ee.StackTrace); }
		}

        protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs e)
        {
					// The sort is captured before the base handler runs, so a header click that
					// leaves it unchanged can be detected afterwards.
					string sort = this.DataSource is DataView ? ((DataView)this.DataSource).Sort : "";
					// While Shift or Control is held, the base grid does not see the press.
					if(!shiftOn && !controlOn)
					base.OnMouseDown(e);
					// Mono's grid sorts a header clicked again ascending again, so it is reversed here.
					if(sort != "" && HitTest(e.X,e.Y).Type==DataGrid.HitTestType.ColumnHeader && ((DataView)this.DataSource).Sort == sort)
					{
						((DataView)this.DataSource).Sort = sort + " DESC";
						Refresh();
					}
					// Records the object under the pressed cell for getSelectedObjectForFilters,
					// whether or not the row ends up selected.
					if(selectable)
					{
						DataGrid.HitTestInfo hti = HitTest(new System.Drawing.Point(e.X,e.Y));
						if(hti.Type==DataGrid.HitTestType.RowResize)
							return;
						else if(hti.Type==HitTestType.Cell)
						{
							this.selectedObject = this.getObjectFromRow(hti.Row);
						}
					}
		}
		
        /// <summary>
        /// Returns the object from the last mouse-down on a cell, which may differ from the
        /// selected rows.
        /// </summary>
        public object getSelectedObjectForFilters()
        {
            return this.selectedObject;
        }
		/// <summary>
		/// Tracks the Shift and Control keys while the grid has focus.
		/// </summary>
		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown (e);

			if(e.KeyCode==Keys.ShiftKey)
				shiftOn = true;
			else if(e.KeyCode==Keys.ControlKey)
				controlOn = true;
		}

		protected override void OnKeyUp(KeyEventArgs e)
		{
			base.OnKeyUp (e);
			if(e.KeyCode==Keys.ShiftKey)
				shiftOn = false;
			else if(e.KeyCode==Keys.ControlKey)
				controlOn = false;
		}

		/// <summary>
		/// Returns the object of the first selected row, or null with no selection. Column 0 is
		/// enough because every cell wraps the same object.
		/// </summary>
		public object getSelectedObject()
		{
			object ret = null;
			
			if(rowSelection.Count>0)
			{
				DataView view = (DataView)((CurrencyManager)BindingContext[DataSource, DataMember]).List;
				ret = ((ObjectWrapper)view[(int)rowSelection[0]].Row.ItemArray[0]).getObject();
			}
			return ret;
		}

		/// <summary>
		/// Returns null for an index outside the current view.
		/// </summary>
		public object getObjectFromRow(int row)
		{
			object ret = null;
			DataView view = (DataView)((CurrencyManager)BindingContext[DataSource, DataMember]).List;

			if(row >=0 && row < (view.Count) && view != null && view.Count > 0 && row <= view.Count)
			{
				ret = ((ObjectWrapper)view[row].Row.ItemArray[0]).getObject();
			}

			return ret;
		}
		
		public DataView getDataView()
		{
			DataView view = (DataView)((CurrencyManager)BindingContext[DataSource, DataMember]).List;
			return view;
		}

		/// <summary>
		/// Objects come back in the order their rows were selected, not in view order.
		/// </summary>
		public ArrayList getSelectedObjects()
		{
			ArrayList ret = new ArrayList();
			DataView view = (DataView)((CurrencyManager)BindingContext[DataSource, DataMember]).List;
			for (int i = 0; i < rowSelection.Count; i++)
			{
				ret.Add(((ObjectWrapper)view[(int)rowSelection[i]].Row.ItemArray[0]).getObject());
			}
			return ret;
		} 

		public ArrayList getSelectedRows()
		{
			ArrayList ret = new ArrayList();
			DataView view = (DataView)((CurrencyManager)BindingContext[DataSource, DataMember]).List;
			for (int i = 0; i < rowSelection.Count; i++)
			{
				ret.Add(view[(int)rowSelection[i]]);
			}
			return ret;
		} 

		/// <summary>
		/// A row whose first cell is not an ObjectWrapper throws on the cast and is skipped.
		/// </summary>
		public ArrayList getObjects()
		{
			ArrayList ret = new ArrayList();
			DataView view = (DataView)((CurrencyManager)BindingContext[DataSource, DataMember]).List;
			for (int i = 0; i < view.Count; i++)
			{
				try
				{
					ret.Add(((ObjectWrapper)view[i].Row.ItemArray[0]).getObject());
				}
				catch { }
			}
			return ret;
		}

		/// <summary>
		/// Same walk as getObjects but without the catch, so a row whose first cell is not an
		/// ObjectWrapper throws to the caller.
		/// </summary>
		public ArrayList getObjectsForPrintAllDetails()
		{
			ArrayList ret = new ArrayList();
			DataView view = (DataView)((CurrencyManager)BindingContext[DataSource, DataMember]).List;
			for (int i = 0; i < view.Count; i++)
			{
				ret.Add(((ObjectWrapper)view[i].Row.ItemArray[0]).getObject());
			}
			return ret;
		} 

		protected override void OnResize(EventArgs e)
		{
			base.OnResize (e); 
			resize();
		}

		/// <summary>
		/// Fixed-width columns keep their width. The rest of the inner width is shared in
		/// proportion to each column's MinWidth, never going below that minimum. For example, a
		/// 604-pixel bordered grid has 600 inside. A 100-pixel fixed column leaves 500, so flexible
		/// minimums of 100 and 150 become 200 and 300.
		/// </summary>
		public void resize()
		{
			if(this.Width != lastWidth)
			{
				lastWidth = this.Width;
				if(this.dataGridStyle.GridColumnStyles.Count > 0)
				{
					int availableWidth = this.Width;
					if(BorderStyle!= BorderStyle.None)
					{
						availableWidth = availableWidth - 4;
					}
					if(VertScrollBar.Visible)
					{
						availableWidth = availableWidth-VertScrollBar.Width;
					}

					int minWidthSum = 0;
					int lastWidthSum = 0;

					for (int i = 0; i < this.dataGridStyle.GridColumnStyles.Count; i++)
					{
						SELTEZAColumnStyle col = ((SELTEZAColumnStyle)this.dataGridStyle.GridColumnStyles[i]);
						if(col.fixedWidth)
						{
							availableWidth -= col.Width;
						}
						else
						{
							minWidthSum += col.MinWidth;
						}
					}

					for (int i = 0; i < this.dataGridStyle.GridColumnStyles.Count; i++)
					{
						SELTEZAColumnStyle col = ((SELTEZAColumnStyle)this.dataGridStyle.GridColumnStyles[i]);
						if(!col.fixedWidth)
						{
							// The result is truncated to int. The remainder is added to the last
							// column afterwards, even when that column is fixed-width.
							int width = (int)((double)availableWidth*((double)col.MinWidth/(double)minWidthSum));
							col.Width = width < col.MinWidth ? col.MinWidth : width;
							lastWidthSum += col.Width;
						}
					}

					// When the minimums exceed the available width, nothing is shrunk, and the
					// columns can overflow into horizontal scrolling.
					if(lastWidthSum < availableWidth)
					{
						((SELTEZAColumnStyle)this.dataGridStyle.GridColumnStyles[dataGridStyle.GridColumnStyles.Count-1]).Width += availableWidth - lastWidthSum;
					}
				}
			}
		}

		public int getColWidth(int col)
		{
			return ((SELTEZAColumnStyle)this.dataGridStyle.GridColumnStyles[col]).Width;
		}

		private void dataGridView1_CellPainting( object sender, DataGridViewCellPaintingEventArgs e )
		{
			if ( ( e.RowIndex == -1 ) && ( e.ColumnIndex == 0 ) )
			{
				// background
				e.PaintBackground( e.CellBounds, true );

				// contents
				// translate the transform so bottom of the text is aligned with the bottom of the cell
				e.Graphics.TranslateTransform( e.CellBounds.Left, e.CellBounds.Bottom );
				// rotate text 270 degrees
				e.Graphics.RotateTransform( 270 );
				// draw the text at the origin of the cell (since we've translated and rotated the Graphics object).  Let's also add a 5 pixel margin
				e.Graphics.DrawString( e.FormattedValue.ToString(), e.CellStyle.Font, Brushes.Black, 5, 5 );

				// restore the Graphics object
				e.Graphics.ResetTransform();

				// Marking the event handled stops the default header painting from drawing over
				// the rotated text.
				e.Handled = true;
			}
		}

		
		private void InitializeComponent()
		{
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			this.SuspendLayout();
			// 
			// SELTEZAGrid
			// 
			this.PreferredRowHeight = 50;
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Does nothing when the view is empty. Otherwise it starts Excel through COM and adds a
		/// workbook. It writes the headers, then the rows starting below them, formats the range,
		/// and leaves Excel visible under user control so the sheet stays open.
		/// </summary>
		public void saveExcel()
		{
			DataView view = (DataView)((CurrencyManager)BindingContext[DataSource, DataMember]).List;

			if(view.Count>0)
			{
				Excel.ApplicationClass excelApp = new Excel.ApplicationClass();
				
				Excel._Worksheet oSheet = (Excel._Worksheet)((Excel._Workbook)excelApp.Workbooks.Add(Type.Missing)).ActiveSheet; 

				int headerSpace = setExcelHeaders(oSheet);
				// The range spans as many sheet columns as there are column styles. Gaps or
				// subcolumns can push the data further right than this.
				Excel.Range fitRange =  oSheet.get_Range(oSheet.Cells[1,1],oSheet.Cells[(object)(view.Count+ headerSpace-1), (object)dataGridStyle.GridColumnStyles.Count]);
				setExcelData(oSheet, view, headerSpace);
				fitRange.EntireColumn.AutoFit();
				Excel.Range cr =  oSheet.get_Range(oSheet.Cells[1,1],oSheet.Cells[(object)(view.Count+ headerSpace), (object)dataGridStyle.GridColumnStyles.Count]);
				cr.BorderAround(Excel.XlLineStyle.xlContinuous,Excel.XlBorderWeight.xlMedium,Excel.XlColorIndex.xlColorIndexAutomatic, 1);
				oSheet.get_Range(oSheet.Cells[1,1],oSheet.Cells[1, 1]).EntireColumn.AutoFit();
				cr.Font.Bold = false;
				cr.Select();
				cr.WrapText = true;
				cr.HorizontalAlignment = Excel.Constants.xlCenter;
				cr.Borders.Weight = Excel.Constants.xlMedium;
				cr.Borders.LineStyle= Excel.Constants.xlContinuous;
				cr.Cells.EntireRow.AutoFit();
				cr.Cells.EntireColumn.AutoFit();
				excelApp.Visible = true;
				excelApp.UserControl = true;
			}
		}

		/// <summary>
		/// Writes the header row or rows and returns how many rows they take: 1, or 2 when any
		/// column has subcolumns. A subcolumn column merges one header cell across its width and
		/// writes one label per subcolumn in row 2. For example, three subcolumns starting at
		/// column 2 merge B1:D1, label B2 to D2, and move the next header to column 5.
		/// </summary>
		public int setExcelHeaders(Excel._Worksheet oSheet)
		{
			int nextRow = 1;
			IEnumerator enu = dataGridStyle.GridColumnStyles.GetEnumerator();
			
			int curCol = 1;
            while(enu.MoveNext())
			{
				SELTEZAColumnStyle colStyle = (SELTEZAColumnStyle)enu.Current;
				// Plain columns take one cell plus ExcelColGapInFile blank columns. With a gap of
				// 1 at column 1, the next header goes in column 3. Columns with a hidden title
				// keep their header cell blank.
				if(colStyle.ExcelSubcols == 0)
				{
                    if (colStyle.ExcelHeaderTitleHidden != 1)
                    {
                        oSheet.Cells[1, curCol] = colStyle.HeaderText;
                    }
                    curCol = curCol + colStyle.ExcelColGapInFile + 1;
				}
				else
				{
					Excel.Range c = oSheet.get_Range(oSheet.Cells[1,curCol],oSheet.Cells[1, curCol+colStyle.ExcelSubcols-1]);
					c.Merge(false);
                    if (colStyle.ExcelHeaderTitleHidden != 1)
                    {
                        c.Value = colStyle.HeaderText;
                    }
					string[] subColLabel = colStyle.ExcelSubcolLabels;
					for (int j = 0; j < subColLabel.Length; j++)
					{
						oSheet.Cells[2, curCol + j] = subColLabel[j] ;
					}
					nextRow = 2;
					curCol += colStyle.ExcelSubcols;
				}
			}
			Excel.Range headerRange = oSheet.get_Range(oSheet.Cells[1,1],oSheet.Cells[nextRow,curCol-1]);
			headerRange.Font.Bold = true;
			headerRange.HorizontalAlignment= Excel.XlHAlign.xlHAlignCenter;
			headerRange.Borders.Weight = Excel.XlBorderWeight.xlMedium;
			headerRange.Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Gainsboro);
			headerRange.RowHeight = 50;
			return nextRow;
		}

		/// <summary>
		/// Writes one sheet row per view row, in view order, starting just below the header rows.
		/// Columns advance exactly as setExcelHeaders did, so each value lands under its header.
		/// </summary>
		public void setExcelData(Excel._Worksheet oSheet, DataView view, int headerSpace)
		{
			int tableItterator=0;
			IEnumerator enu = view.GetEnumerator();
			int nextRow = headerSpace+1;
			int nextCol = 1;
			
			while(enu.MoveNext())
			{
				DataRowView dr = (DataRowView)enu.Current;
				object rowObject = getObjectFromRow(tableItterator);
				tableItterator++;
				nextCol = 1;
				for(int itt = 0 ; itt < dr.Row.ItemArray.Length; itt++)
				{
					SELTEZAColumnStyle colStyle = (SELTEZAColumnStyle)(this.dataGridStyle.GridColumnStyles[(itt)]);
					ObjectWrapper cellValue = (ObjectWrapper)(dr.Row.ItemArray[itt]);
					if(colStyle.ExcelSubcols == 0)
					{
						string s =  cellValue.ToDisplayString();
                        // This is the text base ToString gives for a wrapper whose column has
                        // neither delegate, so such cells are left blank.
                        if (s != "SELTEZA.Grid.ObjectWrapper")
                        {
                            oSheet.Cells[nextRow, nextCol] = s;
                        }

                        nextCol = nextCol + colStyle.ExcelColGapInFile + 1;
					}
					else
					{
						// Exactly ExcelSubcols entries are read, so the delegate's array must have
						// at least that many.
						string[] s = cellValue.ToSubcolArray();
						for(int i = 0; i < colStyle.ExcelSubcols; i++)
						{
							oSheet.Cells[nextRow, nextCol] = s[i];
							nextCol++;
						}
					}
				}
				nextRow++;
			}
			Excel.Range fitRange = oSheet.get_Range(oSheet.Cells[(object)1, (object)10],oSheet.Cells[nextRow-1, (object)10]);
			fitRange = oSheet.get_Range(oSheet.Cells[(object)1, (object)1],oSheet.Cells[nextRow-1, (object)(nextCol-1)]);
			fitRange.EntireColumn.AutoFit();
			Excel.Range cr = oSheet.get_Range(oSheet.Cells[(object)1, (object)1],oSheet.Cells[(object)(nextRow-1), (object)(nextCol-1)]);
			cr.BorderAround(Excel.XlLineStyle.xlContinuous,Excel.XlBorderWeight.xlMedium,Excel.XlColorIndex.xlColorIndexAutomatic, 1);
            cr.Font.Bold = false;
			cr.Select();
			cr.HorizontalAlignment= Excel.Constants.xlCenter;
			cr.Borders.Weight = Excel.Constants.xlMedium;
			cr.Borders.LineStyle= Excel.Constants.xlContinuous;
			cr.Cells.EntireColumn.AutoFit();
		}
	}

	/// <summary>
	/// Summary description for ObjectWrapper.
	/// </summary>
	public class ObjectWrapper
	{
		/// <summary>
		/// The whole row object, shared by every cell of that row.
		/// </summary>
		protected object obj;
		private SELTEZAColumnStyle colStyle;
	
		public ObjectWrapper(System.Object obj, SELTEZAColumnStyle colStyle)
		{
			this.obj = obj;
			this.colStyle = colStyle;
		}
		public object getObject()
		{
			return obj;
		}

		/// <summary>
		/// Prefers the sorting delegate, then the display delegate, and falls back to the type
		/// name. The grid's Paint methods instead prefer the display delegate.
		/// </summary>
		public override string ToString()
		{
			string ret = base.ToString();
			if (colStyle != null && colStyle.DelegateToSortingString != null)
			{
				ret = colStyle.DelegateToSortingString(this);
			}
			else if (colStyle != null && colStyle.DelegateToDisplayString != null)
			{
				ret = colStyle.DelegateToDisplayString(this);
			}
			return ret;
		}

		/// <summary>
		/// Prefers the display delegate and falls back to the sorting one. Unlike ToString, it
		/// reads colStyle without a null check.
		/// </summary>
		public string ToDisplayString()
		{
			string ret = base.ToString();
            if (colStyle.DelegateToDisplayString != null)
				ret = colStyle.DelegateToDisplayString(this);
			else if (colStyle.DelegateToSortingString != null)
				ret = colStyle.DelegateToSortingString(this);
			return ret;
		}

		/// <summary>
		/// With no subcolumn delegate it returns an empty array.
		/// </summary>
		public string[] ToSubcolArray()
		{
			string[] ret = new string[] {};

			if (colStyle.DelegateToSubcolArray != null)
			{
				ret = colStyle.DelegateToSubcolArray(this);
			}
			
			return ret;
		}

		/// <summary>
		/// Fills the background, insets the text 2 pixels horizontally and 1 vertically, and draws
		/// it left-aligned, wrapping when the column asks for wrapped cells.
		/// </summary>
		public virtual void Paint(Graphics g, Rectangle bounds, Brush backBrush, Brush foreBrush, bool alignToRight)
		{
			string ret;
			if(colStyle != null && colStyle.DelegateToDisplayString != null)
				ret = colStyle.DelegateToDisplayString(this);
			else
				ret = ToString();

			g.FillRectangle(backBrush, bounds);
			bounds.Inflate(-2,-1);
			StringFormat format = SELTEZA.Histogram.Util.STRING_FORMAT_LEFT;
			if(colStyle != null && colStyle.WrapCells)
			{
				format = SELTEZA.Histogram.Util.STRING_FORMAT_LEFT_WRAP;
			}
            g.DrawString(ret, SELTEZA.Histogram.Util.FONT, foreBrush, bounds, format);
		}

		/// <summary>
		/// Draws a black outline instead of a background fill, with black text. It reads colStyle
		/// without a null check.
		/// </summary>
		public virtual void Paint(Graphics g, Rectangle bounds)
		{
			string ret;
			if(colStyle.DelegateToDisplayString != null)
				ret = colStyle.DelegateToDisplayString(this);
			else
				ret = ToString();

			g.DrawRectangle(Pens.Black, bounds);
			bounds.Inflate(-2,-1);
			StringFormat format = SELTEZA.Histogram.Util.STRING_FORMAT_LEFT;
			if(colStyle.WrapCells)
			{
				format = SELTEZA.Histogram.Util.STRING_FORMAT_LEFT_WRAP;
			}
            g.DrawString(ret, SELTEZA.Histogram.Util.FONT, Brushes.Black, bounds, format);
		}
	}
}
