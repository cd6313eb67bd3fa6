/*
 * Adds one or more records for site 1000 to each of five tables and reads them back, printing the
 * fields that come back. The config is found by the site id, the menu and the received message by
 * the id their Add returned, and the plug-in by a where-clause text. The messages are read through
 * a paged list and a count that use the same siteid filter. Every BLL object is given the same
 * instance name.
 */
using System;
using BralaRia.ClassManager.BLL;
using BralaRia.ClassManager.Model;

// Stores one site's public account, menu, messages, plug-in setting and a received message, then reads them back.
const string instance = "ralnedexWAP_Check";
const long siteid = 1000;
DateTime now = DateTime.Now;

var configs = new wap_weixin_Config_BLL(instance);
configs.Add(new wap_weixin_Config_Model { siteid = siteid, publicName = "Demo shop", publicID = "gh_demo", weiXinName = "demoshop", token = "tok", AppId = "wx01", AppSecret = "secret", addTime = now, publicType = "service", sendMassTime = "" });
// The config is looked up by the site id in text form, "1000", not by an id returned from Add;
// Add's result is not kept here.
wap_weixin_Config_Model config = configs.GetModel(siteid.ToString());
Console.WriteLine($"config {config.id}: {config.publicName} ({config.publicType}), AppId {config.AppId}");

var menus = new wap_weixin_Menu_BLL(instance);
// Add's return value is kept and used as the key for GetModel on the next line.
int menuId = menus.Add(new wap_weixin_Menu_Model { siteid = siteid, buttonID = 1, name = "About us", type = "view", typeValue = "http://example.com/about", addtime = now });
wap_weixin_Menu_Model menu = menus.GetModel(menuId);
Console.WriteLine($"menu {menu.id}: {menu.name} -> {menu.typeValue}");

var messages = new wap_weixin_MsgList_BLL(instance);
foreach (string title in new[] { "Welcome", "Opening hours" })
{
    // The keyword is the title in lower case, so "Opening hours" gives "opening hours".
    messages.Add(new wap_weixin_MsgList_Model { siteid = siteid, keyWord = title.ToLower(), title = title, description = "Reply for " + title, picUrl = "", url = "", sendMassTime = "", addTime = now });
}
// The filter is the text siteid=1000, built by joining the constant onto the column name, and the
// same text is used for the count at the end.
foreach (wap_weixin_MsgList_Model message in messages.GetListVo(10, 1, "siteid=" + siteid, "*", "id", 0, 0))
{
    Console.WriteLine($"message {message.id}: [{message.keyWord}] {message.title}");
}

var plugs = new wap_weixin_PlugConfig_BLL(instance);
plugs.Add(new wap_weixin_PlugConfig_Model { siteid = siteid, types = "lottery", config = "{\"prize\":\"coupon\"}", addtime = now });
// The plug-in is fetched by a where-clause text, here siteid=1000 and types='lottery', so the
// string literal has to carry its own SQL quotes.
wap_weixin_PlugConfig_Model plug = plugs.GetModel("siteid=" + siteid + " and types='lottery'");
Console.WriteLine($"plug-in {plug.id}: {plug.types} = {plug.config}");

var received = new wap_weixin_ReceiveMsg_BLL(instance);
int receivedId = received.Add(new wap_weixin_ReceiveMsg_Model { siteid = siteid, weixinID = "o_user1", nickname = "Li Lei", sex = "1", city = "Shanghai", headimg = "", content = "hello", msgType = 1, addtime = now });
wap_weixin_ReceiveMsg_Model got = received.GetModel(receivedId);
Console.WriteLine($"received {got.id}: {got.nickname} from {got.city}: {got.content}");
Console.WriteLine($"messages of site {siteid}: {messages.GetListCount("siteid=" + siteid)}");
