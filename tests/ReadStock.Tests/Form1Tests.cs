/*
 * Drives a shown Form1 as a user would, through temporary vipdoc day files and automatic answers
 * to its dialogs, then checks its private controls by reflection. Each test writes binary .day
 * records, clicks the add button so Answer can pick the test folder's TdxW.exe, and waits until
 * the stock list is full. Selecting a stock then fills the grid and the candle chart. Mouse events
 * are sent straight to the chart's handlers, so hovering and drag-zooming can be checked without
 * real input.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;

namespace ReadStock.Tests
{
    public class Form1Tests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own random temp folder,
        /// and Dispose removes it with everything written inside.
        /// </summary>
        private string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        private Form1 form = new Form1();

        public Form1Tests()
        {
            Directory.CreateDirectory(dir);
            // The file only has to exist so the file dialog accepts it; the folder-label asserts
            // show that vipdoc is looked for next to the chosen program.
            File.WriteAllText(Path.Combine(dir, "TdxW.exe"), "");
            //Mono 的文件对话框从上次的目录开始，那个目录不在时打不开文件
            Field<OpenFileDialog>("openFileDialog1").InitialDirectory = dir;
            form.Show();
        }

        public void Dispose()
        {
            form.Dispose();
            Directory.Delete(dir, true);
        }

        private T Field<T>(string name)
        {
            // GetField returns null for an unknown name, so a misspelt field fails with a
            // NullReferenceException instead of a clear message.
            return (T)typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        //每天：日期，开盘价，最高价，最低价，收盘价 (×100)
        private void WriteDay(string code, params int[][] days)
        {
            // The first two letters of the code pick the market folder, so sh600000 is written to
            // vipdoc/sh/lday/sh600000.day.
            string lday = Path.Combine(dir, "vipdoc", code.Substring(0, 2), "lday");
            Directory.CreateDirectory(lday);
            using (BinaryWriter w = new BinaryWriter(File.Create(Path.Combine(lday, code + ".day"))))
            {
                foreach (int[] d in days)
                {
                    w.Write(d[0]);
                    w.Write(d[1]);
                    w.Write(d[2]);
                    w.Write(d[3]);
                    w.Write(d[4]);
                    // Each record is eight 4-byte values, 32 bytes in all: five ints from the
                    // caller, a float amount, an int volume, and open minus 5 as the previous
                    // close, so an open of 1000 reads back as a previous close of 9.95.
                    w.Write(123456.0f);
                    w.Write(7890);
                    w.Write(d[1] - 5);
                }
            }
        }

        //像用户一样回答弹出的对话框：文件对话框填入路径，消息框记下内容后关闭
        private List<string> Answer(Action click)
        {
            // A modal dialog opened by click runs its own message loop, and this timer keeps
            // ticking inside it, so dialogs can be answered before click returns.
            List<string> messages = new List<string>();
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != form && f.Visible).ToList())
                {
                    // Any open form with a private msgbox_text field is treated as a message box;
                    // its caption and text are saved as "caption:text".
                    FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    if (text != null)
                    {
                        messages.Add(f.Text + ":" + text.GetValue(f));
                        f.Close();
                    }
                    else
                    {
                        // Every other visible form is taken to be the file dialog: its focused box
                        // gets the program path and its accept button is clicked.
                        f.ActiveControl.Text = Path.Combine(dir, "TdxW.exe");
                        ((IButtonControl)f.AcceptButton).PerformClick();
                    }
                }
            };
            timer.Start();
            click();
            timer.Dispose();
            return messages;
        }

        private ListBox Load()
        {
            ListBox list = Field<ListBox>("lstStock");
            Answer(() => Field<ToolStripButton>("btnAdd").PerformClick());
            DateTime end = DateTime.Now.AddSeconds(10);
            // The list can fill after the click returns, so messages are pumped until it holds as
            // many entries as myDictStkID, or for at most ten seconds.
            while (list.Items.Count < Field<Dictionary<string, string>>("myDictStkID").Count && DateTime.Now < end)
            {
                Application.DoEvents();
            }
            return list;
        }

        private List<string> Pick(string code)
        {
            ListBox list = Field<ListBox>("lstStock");
            // FindString gives the index of the first item that starts with the code; setting
            // SelectedIndex triggers Form1's loading, and the messages from any dialog it shows
            // are returned.
            return Answer(() => list.SelectedIndex = list.FindString(code));
        }

        private Chart Show(params int[][] days)
        {
            WriteDay("sh600000", days);
            // A second market is always written because loading with only the sh folder ends in
            // the "not found" message checked in the first test.
            WriteDay("sz000001", new[] { 20240102, 800, 820, 790, 810 });
            Load();
            Pick("sh600000");
            return Field<Chart>("chart1");
        }

        private void Mouse(Chart chart, string what, int x, int y)
        {
            // Invoking Control's protected handler still dispatches to Chart's override, as
            // virtual calls made through reflection do.
            typeof(Control).GetMethod("OnMouse" + what, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(chart, new object[] { new MouseEventArgs(MouseButtons.Left, 0, x, y, 0) });
        }

        [Fact]
        public void LoadingAFolderListsEveryStockAndItsTwoFolders()
        {
            WriteDay("sh600000", new[] { 20240102, 1000, 1050, 980, 1020 });
            List<string> messages = Answer(() => Field<ToolStripButton>("btnAdd").PerformClick());
            // With only the sh folder present, loading shows one message with an empty caption and
            // leaves the add button usable.
            Assert.Equal(new[] { ":没有找到日线文件或指定的程序目录不正确！" }, messages);
            Assert.True(Field<ToolStripButton>("btnAdd").Enabled);

            WriteDay("sz000001", new[] { 20240102, 800, 820, 790, 810 });
            //列表只能在界面线程里改
            ListBox list = Field<ListBox>("lstStock");
            List<System.Threading.Thread> threads = new List<System.Threading.Thread>();
            // Every redraw of the list records its thread, so any change made to the list from a
            // worker thread would fail the next assert.
            list.Invalidated += delegate { threads.Add(System.Threading.Thread.CurrentThread); };
            Load();
            Assert.All(threads, t => Assert.Equal(System.Threading.Thread.CurrentThread, t));
            string stocknum = (string)typeof(Form1).Assembly.GetType("ReadStock.Properties.Resources")
                .GetProperty("stocknum", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            // Each non-blank "code<TAB>name" resource line becomes "code - name", and the list
            // must match these entries in order.
            string[] expected = stocknum.Replace("\r", "").Split('\n').Where(l => l.Trim() != "")
                .Select(l => l.Split('\t')[0] + " - " + l.Split('\t')[1]).ToArray();
            Assert.Equal(expected, list.Items.Cast<string>());
            Assert.Contains("sh000001 - 上证指数", expected);
            Assert.Equal(Path.Combine(dir, "vipdoc", "sh", "lday"), Field<ToolStripLabel>("tslSHDir").Text);
            Assert.Equal(Path.Combine(dir, "vipdoc", "sz", "lday"), Field<ToolStripLabel>("tslSZDir").Text);
        }

        [Fact]
        public void PickingAStockShowsItsDaysInTheTableAndTheChart()
        {
            Chart chart = Show(new[] { 20240102, 1000, 1050, 980, 1020 }, new[] { 20240103, 1020, 1030, 950, 960 });
            DataGridView grid = Field<DataGridView>("dataGridView1");
            Assert.Equal(new[] { "日期", "开盘价", "最高价", "最低价", "收盘价", "成交额", "成交量", "前收盘价" },
                grid.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));
            Assert.Equal(new object[] { new DateTime(2024, 1, 2), 10.0, 10.5, 9.8, 10.2, 123456L, 7890, 9.95 },
                grid.Rows[0].Cells.Cast<DataGridViewCell>().Select(c => c.Value));
            Assert.Equal(2, grid.Rows.Count);

            DataPointCollection points = chart.Series["Candle"].Points;
            // Candle Y values run high, low, open, close; a close above the open (10.2 over 10.0)
            // is red and a close below it (9.6 under 10.2) is green.
            Assert.Equal(new[] { 10.5, 9.8, 10.0, 10.2 }, points[0].YValues.Take(4));
            Assert.Equal(System.Drawing.Color.Red, points[0].Color);
            Assert.Equal(new[] { 10.3, 9.5, 10.2, 9.6 }, points[1].YValues.Take(4));
            Assert.Equal(System.Drawing.Color.Green, points[1].Color);
            // The price axis spans the lowest low less 10 percent to the highest high plus 10
            // percent of the shown days: 10.5 × 1.1 and 9.5 × 0.9.
            Assert.Equal(10.5 * 1.1, chart.ChartAreas[0].AxisY2.Maximum, 6);
            Assert.Equal(9.5 * 0.9, chart.ChartAreas[0].AxisY2.Minimum, 6);

            // The earlier Points reference now holds one point, so the series' own collection must
            // be cleared and refilled, not replaced.
            Assert.Empty(Pick("sz000001"));
            Assert.Equal(8.1, (double)grid.Rows[0].Cells[4].Value);
            Assert.Single(points);

            // No day file was written for sh600028, so the expected message has a caption starting
            // with 访问异常 and names the missing file.
            List<string> messages = Pick("sh600028");
            Assert.Single(messages);
            Assert.StartsWith("访问异常:", messages[0]);
            Assert.Contains("sh600028.day", messages[0]);
        }

        [Fact]
        public void HoveringOverACandleShowsThatDaysPrices()
        {
            Chart chart = Show(new[] { 20240102, 1000, 1050, 980, 1020 }, new[] { 20240103, 1020, 1030, 950, 960 });
            string text = null;
            int index = -1;
            // Handlers run in the order they were added, so this one sees the text that Form1's
            // handler has already set.
            chart.GetToolTipText += (s, e) =>
            {
                text = e.Text;
                index = e.HitTestResult.PointIndex;
            };
            // Scans every second pixel from the left edge until a candle is hit, so the first hit
            // is the leftmost candle, index 0.
            for (int x = 0; x < chart.Width && text == null; x += 2)
            {
                for (int y = 0; y < chart.Height && text == null; y += 2)
                {
                    Mouse(chart, "Move", x, y);
                }
            }
            Assert.Equal(0, index);
            Assert.Equal(string.Format("时间: {0}\n最高价：10.5 \n最低价：9.8\n开盘价：10.0\n收盘价： 10.2\n", new DateTime(2024, 1, 2)), text);
        }

        [Fact]
        public void DraggingOverSomeDaysSetsThePriceAxisFromThem()
        {
            // Day k has high 10.5 + k and low 9.5 + k in yuan, so the axis limits show exactly
            // which days are in view.
            Chart chart = Show(Enumerable.Range(0, 10).Select(k => new[] { 20240101 + k, 1000 + 100 * k, 1050 + 100 * k, 950 + 100 * k, 1020 + 100 * k }).ToArray());
            Mouse(chart, "Down", chart.Width * 3 / 10, 100);
            Mouse(chart, "Move", chart.Width * 6 / 10, 100);
            Mouse(chart, "Up", chart.Width * 6 / 10, 100);

            AxisScaleView view = chart.ChartAreas[0].AxisX.ScaleView;
            // For a chart 800 pixels wide, with the plot from 10 to 730 and the view from 0 to 11,
            // the drag from 240 to 480 gives positions 3.5 and 7.2, zoomed to 3 to 8; the maximum
            // is then (10.5 + 6) × 1.1 and the minimum (9.5 + 3) × 0.9.
            Assert.InRange(view.ViewMinimum, 1, 5);
            Assert.InRange(view.ViewMaximum, view.ViewMinimum + 2, 10);
            //Form1 取 ViewMinimum 到 ViewMaximum - 2 的日子
            Assert.Equal((10.5 + view.ViewMaximum - 2) * 1.1, chart.ChartAreas[0].AxisY2.Maximum, 6);
            Assert.Equal((9.5 + view.ViewMinimum) * 0.9, chart.ChartAreas[0].AxisY2.Minimum, 6);
        }
    }
}
