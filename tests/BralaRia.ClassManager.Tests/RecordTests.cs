/*
 * Runs a create, read, update and delete cycle through each of five BLL classes against the shared
 * test database, using one fixed timestamp so stored times compare exactly. Each test takes its
 * own site id from NewSite and stores rows with Add. It keeps the returned id for the later
 * GetModel, Update and Delete calls. InsertBare writes rows that leave other columns NULL, so the
 * tests can check that such columns read back through GetListVo as default values.
 */
using System;
using System.Data;
using System.Linq;
using BralaRia.ClassManager.BLL;
using BralaRia.ClassManager.ExUtility;
using BralaRia.ClassManager.Model;
using Xunit;
using static BralaRia.ClassManager.Tests.StandIn;

namespace BralaRia.ClassManager.Tests
{
    /// <summary>
    /// Being in the same collection as ListingTests means one StandIn fixture serves both classes
    /// and their tests run one at a time.
    /// </summary>
    [Collection("stand-in")]
    public class RecordTests
    {
        /// <summary>
        /// A fixed value in whole seconds, so an addTime or addtime that is read back can be
        /// compared with Assert.Equal.
        /// </summary>
        static readonly DateTime When = new DateTime(2026, 12, 10, 9, 30, 15);

        /// <summary>Stores a row that leaves its other columns NULL, as a row written outside the library may.</summary>
        static void InsertBare(string table, string columns, string values)
        {
            // Bypasses the BLL classes and goes straight to DbHelperSQL, splicing columns and
            // values into the statement as given, so the values text must already be SQL literals
            // such as 'Bare' in quotes.
            DbHelperSQL.ExecuteNonQuery(PubConstant.GetConnectionString(Instance), CommandType.Text, "insert into " + table + "(" + columns + ") values (" + values + ")");
        }

        [Fact]
        public void Public_account_settings_by_id_and_by_site()
        {
            var bll = new wap_weixin_Config_BLL(Instance);
            long site = NewSite();
            var model = new wap_weixin_Config_Model { siteid = site, publicName = "shop", publicID = "gh_1", weiXinName = "wx", token = "t1", AppId = "wx01", AppSecret = "s", addTime = When, HangBiaoShi = 1, publicType = "service", sendMassTime = "08:00" };
            // Add returns the new row's id, which the later GetModel, Update and Delete calls key
            // on.
            model.id = bll.Add(model);
            Assert.Equal("shop", bll.GetModel(model.id).publicName);
            // The string overload of GetModel is given the site id as text and finds the same row.
            Assert.Equal(When, bll.GetModel(site.ToString()).addTime);

            model.token = "t2";
            bll.Update(model);
            Assert.Equal("t2", bll.GetModel(model.id).token);

            model.publicName = "shop2";
            model.sendMassTime = "09:00";
            // UpdateFromSiteId is given the same model; the id read back afterwards shows it
            // changed the existing row instead of adding one.
            bll.UpdateFromSiteId(model);
            wap_weixin_Config_Model got = bll.GetModel(site.ToString());
            Assert.Equal(model.id, got.id);
            Assert.Equal("shop2", got.publicName);
            Assert.Equal("08:00", got.sendMassTime); // UpdateFromSiteId leaves sendMassTime as it was

            bll.Delete(model.id);
            Assert.Null(bll.GetModel(model.id));
        }

        [Fact]
        public void Custom_menu_buttons()
        {
            var bll = new wap_weixin_Menu_BLL(Instance);
            long site = NewSite();
            var news = new wap_weixin_Menu_Model { siteid = site, buttonID = 1, name = "News", type = "click", typeValue = "news", addtime = When, makeID = 7, HangBiaoShi = 4 };
            // shop leaves makeID and HangBiaoShi unset, so only news is checked for those values.
            var shop = new wap_weixin_Menu_Model { siteid = site, buttonID = 2, subButtonID = 1, name = "Shop", type = "view", typeValue = "http://shop", addtime = When };
            news.id = bll.Add(news);
            shop.id = bll.Add(shop);
            // The where text is appended after "where", so it can carry its own order by clause;
            // ordering by buttonID puts News before Shop.
            var menu = bll.GetListVo("siteid=" + site + " order by buttonID");
            Assert.Equal(new[] { "News", "Shop" }, menu.Select(m => m.name));
            Assert.Equal(7, menu[0].makeID);
            Assert.Equal(4, menu[0].HangBiaoShi);
            Assert.Equal("http://shop", menu[1].typeValue);

            news.name = "Latest news";
            bll.Update(news);
            Assert.Equal("Latest news", bll.GetModel(news.id).name);

            bll.Delete(shop.id);
            Assert.Equal(new[] { news.id }, bll.GetListVo("siteid=" + site).Select(m => m.id));
            InsertBare("wap_weixin_Menu", "siteid,buttonID,name", site + ",3,'Bare'");
            // The bare row's subButtonID is NULL in the table and reads back as 0.
            Assert.Equal(0, bll.GetListVo("siteid=" + site + " and name='Bare'")[0].subButtonID);
        }

        [Fact]
        public void Reply_messages_are_updated_only_within_their_site()
        {
            var bll = new wap_weixin_MsgList_BLL(Instance);
            long site = NewSite();
            var hello = new wap_weixin_MsgList_Model { siteid = site, defaultType = 1, msgType = 2, keyWord = "hi", title = "Hello", description = "d", picUrl = "p", url = "u", sendMassTime = "", makeID = 3, addTime = When, HangBiaoShi = 6 };
            hello.id = bll.Add(hello);
            bll.Add(new wap_weixin_MsgList_Model { siteid = site, keyWord = "bye", title = "Bye", description = "", picUrl = "", url = "", sendMassTime = "", addTime = When });
            Assert.Equal(hello.id, bll.GetModel("siteid=" + site + " and keyWord='hi'").id);

            hello.title = "Hello again";
            bll.Update(hello);
            wap_weixin_MsgList_Model other = bll.GetModel(hello.id);
            Assert.Equal("Hello again", other.title);
            // Moving the copy to another site before Update must leave the stored title alone,
            // which is the per-site rule this test's name states.
            other.siteid = site + 100000;
            other.title = "taken";
            bll.Update(other);
            Assert.Equal("Hello again", bll.GetModel(hello.id).title);

            // With a page size of 1 ordered by id, page 2 is the second row added, Bye.
            var page = bll.GetListVo(1, 2, "siteid=" + site, "*", "id", 0, 0);
            Assert.Equal(new[] { "Bye" }, page.Select(m => m.title));
            wap_weixin_MsgList_Model listed = bll.GetListVo(1, 1, "siteid=" + site, "*", "id", 0, 0)[0];
            Assert.Equal("u", listed.url);
            Assert.Equal(6, listed.HangBiaoShi);
            InsertBare("wap_weixin_MsgList", "siteid,title", site + ",'Bare'");
            // Page 3 is the bare row, whose NULL sendTimes reads back as 0.
            Assert.Equal(0, bll.GetListVo(1, 3, "siteid=" + site, "*", "id", 0, 0)[0].sendTimes);
        }

        [Fact]
        public void Plug_in_settings_by_site_and_type()
        {
            var bll = new wap_weixin_PlugConfig_BLL(Instance);
            long site = NewSite();
            var vote = new wap_weixin_PlugConfig_Model { siteid = site, types = "vote", config = "{}", addtime = When };
            vote.id = bll.Add(vote);
            // A config of 5000 characters must round-trip through Update and GetModel unchanged.
            vote.config = new string('x', 5000);
            bll.Update(vote);
            // The where overload of GetModel finds the row by site and types together.
            wap_weixin_PlugConfig_Model got = bll.GetModel("siteid=" + site + " and types='vote'");
            Assert.Equal(vote.id, got.id);
            Assert.Equal(vote.config, got.config);

            bll.Delete(vote.id);
            Assert.Null(bll.GetModel(vote.id));
        }

        [Fact]
        public void Received_messages()
        {
            var bll = new wap_weixin_ReceiveMsg_BLL(Instance);
            long site = NewSite();
            var first = new wap_weixin_ReceiveMsg_Model { siteid = site, weixinID = "o_1", nickname = "Li", sex = "1", city = "Shanghai", headimg = "h", content = "hello", msgType = 1, addtime = When };
            first.id = bll.Add(first);
            long second = bll.Add(new wap_weixin_ReceiveMsg_Model { siteid = site, weixinID = "o_2", nickname = "Wang", sex = "2", city = "Beijing", headimg = "", content = "hi", msgType = 1, addtime = When });
            Assert.Equal("Shanghai", bll.GetModel(first.id).city);

            first.content = "hello again";
            bll.Update(first);
            wap_weixin_ReceiveMsg_Model got = bll.GetModel(first.id);
            Assert.Equal("hello again", got.content);
            // Update rewrites addtime from the model, so the fixed When value must come back
            // unchanged.
            Assert.Equal(When, got.addtime);

            var page = bll.GetListVo(1, 2, "siteid=" + site, "*", "id", 0, 0);
            // Ordered by id with one row per page, page 2 is the second message, the one from
            // Wang.
            Assert.Equal(new[] { "Wang" }, page.Select(m => m.nickname));
            InsertBare("wap_weixin_ReceiveMsg", "siteid,nickname", site + ",'Bare'");
            // The bare row has a NULL msgType; GetListVo skips parsing empty values, which leaves
            // the model's 0.
            Assert.Equal(0, bll.GetListVo(1, 3, "siteid=" + site, "*", "id", 0, 0)[0].msgType);

            bll.Delete(second);
            // After Delete, GetModel with the same id finds no row and returns null.
            Assert.Null(bll.GetModel(second));
        }
    }
}
