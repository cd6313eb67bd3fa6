/*
 * Runs the same counting, listing and paging checks against five weixin BLL classes by wrapping
 * each one's methods in a Table record, so every assertion is written once and repeated per table.
 * Each check writes rows under a fresh site id from NewSite and reads them back through the where
 * text siteid=N. It then compares the HangBiaoShi values in the order they were returned. A last
 * test checks the null results for missing rows and the exception for a where that names an
 * unknown column.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using BralaRia.ClassManager.BLL;
using BralaRia.ClassManager.Model;
using Xunit;
using static BralaRia.ClassManager.Tests.StandIn;

namespace BralaRia.ClassManager.Tests
{
    /// <summary>
    /// Sharing this xUnit collection with RecordTests gives both classes one StandIn fixture,
    /// created once, and keeps their tests from running in parallel.
    /// </summary>
    [Collection("stand-in")]
    public class ListingTests
    {
        /// <summary>One BLL's counting, listing and paging calls, and a way to add a row of a site with a HangBiaoShi.</summary>
        public record Table(string Name, Action<long, long> Add, Func<string, int> Count, Func<string, DataSet> List, Func<int, string, string, DataSet> Top, Func<DataSet> All,
            Func<int, int, int, string, DataSet> Page, Func<int, int, string, string, string, int, DataSet> PageOrder);

        /// <summary>
        /// Each BLL is built on the configured instance name; the PageOrder adapter fixes
        /// TotalCount at 0 so that all five fit one delegate shape.
        /// </summary>
        static IEnumerable<Table> Tables()
        {
            var config = new wap_weixin_Config_BLL(Instance);
            // String columns get empty strings and addTime the current time, so between rows only
            // siteid and HangBiaoShi vary.
            yield return new Table("Config", (s, h) => config.Add(new wap_weixin_Config_Model { siteid = s, HangBiaoShi = h, publicName = "", publicID = "", weiXinName = "", token = "", AppId = "", AppSecret = "", publicType = "", sendMassTime = "", addTime = DateTime.Now }),
                config.GetListCount, config.GetList, config.GetList, config.GetAllList, config.GetList, (size, index, where, show, order, type) => config.GetList(size, index, where, show, order, 0, type));
            var menu = new wap_weixin_Menu_BLL(Instance);
            yield return new Table("Menu", (s, h) => menu.Add(new wap_weixin_Menu_Model { siteid = s, HangBiaoShi = h, name = "", type = "", typeValue = "", addtime = DateTime.Now }),
                menu.GetListCount, menu.GetList, menu.GetList, menu.GetAllList, menu.GetList, (size, index, where, show, order, type) => menu.GetList(size, index, where, show, order, 0, type));
            var messages = new wap_weixin_MsgList_BLL(Instance);
            yield return new Table("MsgList", (s, h) => messages.Add(new wap_weixin_MsgList_Model { siteid = s, HangBiaoShi = h, keyWord = "", title = "", description = "", picUrl = "", url = "", sendMassTime = "", addTime = DateTime.Now }),
                messages.GetListCount, messages.GetList, messages.GetList, messages.GetAllList, messages.GetList, (size, index, where, show, order, type) => messages.GetList(size, index, where, show, order, 0, type));
            var plugs = new wap_weixin_PlugConfig_BLL(Instance);
            yield return new Table("PlugConfig", (s, h) => plugs.Add(new wap_weixin_PlugConfig_Model { siteid = s, HangBiaoShi = h, types = "t" + h, config = "", addtime = DateTime.Now }),
                plugs.GetListCount, plugs.GetList, plugs.GetList, plugs.GetAllList, plugs.GetList, (size, index, where, show, order, type) => plugs.GetList(size, index, where, show, order, 0, type));
            var received = new wap_weixin_ReceiveMsg_BLL(Instance);
            yield return new Table("ReceiveMsg", (s, h) => received.Add(new wap_weixin_ReceiveMsg_Model { siteid = s, HangBiaoShi = h, weixinID = "", nickname = "", sex = "", city = "", headimg = "", content = "", addtime = DateTime.Now }),
                received.GetListCount, received.GetList, received.GetList, received.GetAllList, received.GetList, (size, index, where, show, order, type) => received.GetList(size, index, where, show, order, 0, type));
        }

        /// <summary>
        /// Returns HangBiaoShi in row order, so comparing the result also checks ordering; the
        /// DataSet must include that column.
        /// </summary>
        static long[] Marks(DataSet ds)
        {
            return ds.Tables[0].Rows.Cast<DataRow>().Select(r => Convert.ToInt64(r["HangBiaoShi"])).ToArray();
        }

        [Fact]
        public void Counting_and_listing_on_every_BLL()
        {
            foreach (Table table in Tables())
            {
                long site = NewSite();
                string where = "siteid=" + site;
                // Three rows marked 1, 2 and 3 go under a site no other test uses, so every count
                // below is exact.
                for (int mark = 1; mark <= 3; mark++) table.Add(site, mark);
                Assert.True(3 == table.Count(where), table.Name);
                // GetList(where) adds no order by, so its marks are sorted before comparing.
                Assert.Equal(new long[] { 1, 2, 3 }, Marks(table.List(where)).OrderBy(m => m));
                // Taking the top 2 by HangBiaoShi desc over marks 1, 2 and 3 keeps 3 and then 2.
                Assert.Equal(new long[] { 3, 2 }, Marks(table.Top(2, where, "HangBiaoShi desc")));
                // GetAllList returns the whole table, so the same where text is applied in memory
                // with DataTable.Select, which accepts siteid=N as a filter expression.
                Assert.Equal(3, table.All().Tables[0].Select(where).Length);
            }
        }

        [Fact]
        public void Paging_through_both_procedures_on_every_BLL()
        {
            foreach (Table table in Tables())
            {
                // marks above any other test's, so that the page without a where is this test's too
                long site = NewSite();
                string where = "siteid=" + site;
                for (int mark = 1000001; mark <= 1000005; mark++) table.Add(site, mark);

                // Ascending by HangBiaoShi, page 2 of size 2 over 1000001..1000005 skips the first
                // two rows and yields 1000003 and 1000004.
                Assert.Equal(new long[] { 1000003, 1000004 }, Marks(table.Page(2, 2, 0, where)));
                // Descending over the whole table, page 1 is 1000005 and 1000004, so page 2 is
                // 1000003 and 1000002.
                Assert.Equal(new long[] { 1000003, 1000002 }, Marks(table.Page(2, 2, 1, "")));

                // Asking for only id and HangBiaoShi must return exactly those two columns, as
                // checked below.
                DataSet ascending = table.PageOrder(2, 2, where, "id,HangBiaoShi", "HangBiaoShi", 0);
                Assert.Equal(new long[] { 1000003, 1000004 }, Marks(ascending));
                Assert.Equal(2, ascending.Tables[0].Columns.Count);
                Assert.Equal(new long[] { 1000003, 1000002 }, Marks(table.PageOrder(2, 2, "", "*", "HangBiaoShi", 1)));
            }
        }

        [Fact]
        public void Missing_rows_give_null_and_a_where_naming_no_column_throws()
        {
            var messages = new wap_weixin_MsgList_BLL(Instance);
            long site = NewSite();
            messages.Add(new wap_weixin_MsgList_Model { siteid = site, keyWord = "", title = "only", description = "", picUrl = "", url = "", sendMassTime = "", addTime = DateTime.Now });
            // Page 1 of size 10 holds the single row; page 2 is past the end, where GetListVo
            // returns null rather than an empty list.
            Assert.Single(messages.GetListVo(10, 1, "siteid=" + site, "*", "id", 0, 0));
            Assert.Null(messages.GetListVo(10, 2, "siteid=" + site, "*", "id", 0, 0));
            // GetModel with a where that matches nothing, and GetModel with an id that no row has
            // (-1), both give null.
            Assert.Null(messages.GetModel("siteid=" + site + " and title='none'"));
            Assert.Null(new wap_weixin_Menu_BLL(Instance).GetModel(-1));

            // The where text reaches the database unchanged, so an unknown column surfaces as a
            // SqlException whose message names it.
            var error = Assert.Throws<SqlException>(() => new wap_weixin_PlugConfig_BLL(Instance).GetListCount("nosuchcolumn=1"));
            Assert.Contains("nosuchcolumn", error.Message);
        }
    }
}
