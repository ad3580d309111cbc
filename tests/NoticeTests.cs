/*
 * Tests the status-strip notices stored in a local database. A first start seeds default notices
 * that FrmNA shows and its timer rotates. GetECG_ADJson cuts the JSON out of HTML page text
 * between two copies of Tag, and SaveJson replaces the T_AD rows and stamps the T_SYNCH row. The
 * NA_AD methods are private and static, so they are reached by reflection through CallNA. Each
 * test first deletes the database file, so no test depends on another's rows.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DRAVOTRO.NA.Main.Entity;
using SelreVik.NA.Main;
using SelreVik.NA.Main.Entity;
using System.Database.Extend;
using Xunit;

namespace NumericalAnalysis.Tests
{
    /// <summary>
    /// The notices in the status strip: first start, the sync's own code on page text, and T_AD read back.
    /// </summary>
    public class NoticeTests
    {
        /// <summary>
        /// Must appear both before and after the JSON for GetECG_ADJson to return anything.
        /// </summary>
        const string Tag = "{5EA4E791-8BFA-4ce0-A52B-7A306DEC1186}";

        /// <summary>Deletes the notices' database, so the next CreateADDBWithFirst is a first start.</summary>
        static void FirstStart(bool create)
        {
            // File.Delete does nothing when the file is absent, so this can run repeatedly.
            File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "NA_AD.db"));
            if (create)
                CallNA("CreateADDBWithFirst");
        }

        static object CallNA(string method, params object[] args)
        {
            try
            {
                // Invoke wraps any exception in a TargetInvocationException. The catch rethrows
                // the inner one, so a test sees the method's own exception.
                return typeof(NA_AD).GetMethod(method, BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, args);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        static string Notices()
        {
            return string.Join(";", new T_ADS("C_XH", OrderDirection.Ascending).Cast<T_AD>().Select(e => e.C_XH + " " + e.C_NAME + " " + e.C_URL + " " + e.C_DESC));
        }

        [Fact]
        public void FirstStartListsTheDefaultNoticesAndTickRotatesThem()
        {
            // Without create, the database is absent, and constructing FrmNA performs the first
            // start itself.
            FirstStart(false);
            using (var frm = new FrmNA(4))
            {
                var strip = TestUtil.Field<StatusStrip>(frm, "statusStrip1");
                Func<string> labels = () => string.Join("", strip.Items.Cast<ToolStripItem>().Select(i => i.Text));
                Assert.Equal("作者博客|所有作品", labels());
                // Each item keeps its link in Tag, and its tooltip is the name, a newline, then
                // the link.
                Assert.Equal("http://blog.example/author", strip.Items[0].Tag);
                Assert.Equal("作者博客\nhttp://blog.example/author", strip.Items[0].ToolTipText);

                // One tick moves the first notice to the end.
                TestUtil.Call(frm, "timerShowAD_Tick", null, EventArgs.Empty);
                Assert.Equal("所有作品|作者博客", labels());
                Assert.Equal("http://blog.example/author/archive/works.aspx", strip.Items[0].Tag);
            }
        }

        [Fact]
        public void SyncSavesThePageNoticesAndStampsTheSyncRow()
        {
            FirstStart(true);
            // The JSON is HTML-encoded in the page (&quot;, &#39;, a doubly encoded &amp;amp;) and
            // broken by a <br /> and CRLF. The expected rows show the quotes, the apostrophes and
            // a single '&' restored.
            string page = "<html><body><p>" + Tag + "[{&quot;C_XH&quot;:5,&quot;C_NAME&quot;:&quot;甲&quot;,&quot;C_URL&quot;:&quot;http://a.example/?x=1&amp;amp;y=2&quot;,&quot;C_DESC&quot;:null},<br />\r\n"
                + "{&quot;C_XH&quot;:3,&quot;C_NAME&quot;:&quot;乙 &#39;二&#39;&quot;,&quot;C_URL&quot;:&quot;https://b.example/&quot;,&quot;C_DESC&quot;:&quot;说明&quot;}]" + Tag + "</p></body></html>";

            string json = (string)CallNA("GetECG_ADJson", page);
            Assert.StartsWith("[{\"C_XH\":5,", json);
            CallNA("SaveJson", json);

            // C_XH orders the rows, so 3 comes before 5 even though the page lists 5 first.
            Assert.Equal("3 乙 '二' https://b.example/ 说明;5 甲 http://a.example/?x=1&y=2 ", Notices());
            Assert.True((DateTime.Now - new T_SYNCH(1).C_DATE).TotalMinutes < 1);
        }

        [Fact]
        public void SaveJsonKeepsTheNoticesWhenAnEntryFailsAndSavesASingleEntry()
        {
            FirstStart(true);
            string before = Notices();

            // The second entry repeats the key: the insert fails and the deletion is rolled back.
            CallNA("SaveJson", "[{\"C_XH\":7,\"C_NAME\":\"甲\"},{\"C_XH\":7,\"C_NAME\":\"乙\"}]");
            Assert.Equal(before, Notices());
            Assert.Equal(DateTime.MinValue, new T_SYNCH(1).C_DATE);

            // A one-element array replaces every earlier row.
            CallNA("SaveJson", "[{\"C_XH\":9,\"C_NAME\":\"只有一条\",\"C_URL\":\"http://c.example/\"}]");
            Assert.Equal("9 只有一条 http://c.example/ ", Notices());
        }

        [Fact]
        public void PageWithoutBothTagsGivesNull()
        {
            // No tag at all, and a single tag with nothing closing it, both give null.
            Assert.Null(CallNA("GetECG_ADJson", "<html><body>[{&quot;C_XH&quot;:1}]</body></html>"));
            Assert.Null(CallNA("GetECG_ADJson", "<html>" + Tag + "[{&quot;C_XH&quot;:1}]</html>"));
        }
    }
}
