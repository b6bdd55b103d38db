/*
 * Runs the shop's order screen from two static tables: ordinary orders, which are either tasks
 * that pay once a game counter is reached or item deliveries with a deadline, and special orders
 * that unlock as fame rises. A coroutine started in OnEnable calls OrderAdd at random intervals to
 * reveal a delivery order. Each frame, Update polls ManagerScript counters to complete tasks,
 * hides delivery orders whose deadline has passed, and, once fame reaches the lowest special
 * threshold, calls SpecialOrderAdd to offer the next special order in threshold order. Row buttons
 * call OrderEndFlag, OrderEndFlagDelivery or SpecialOrderEndFlagDelivery, which add coin and fame
 * to ManagerScript's static state, rebuild the list and call DataSaveManagerScript. The tables are
 * static and their entries are changed in place, so every instance shares the flags, and OnEnable
 * must run before SpecialOrderAdd because it builds special_order_sort and links the customer
 * faces.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class OrderScript : MonoBehaviour
{
	/// <summary>
	/// Index in order_data where the delivery orders (type 0) begin; entries 0 to 14 are the type 1
	/// task orders whose completion Update checks by index.
	/// </summary>
	public static readonly int order_itemtype_start_id = 15;
	/// <summary>
	/// One past the last delivery order: the delivery block runs from 15 to 176, and 177 is the
	/// length of order_data.
	/// </summary>
	public static readonly int order_itemtype_end_id = 177;

	/// <summary>
	/// Loop bound for Update, OrderlistUpdate, order_active and order_inactive when they walk
	/// order_data. It must equal order_data.Length (177 entries, indices 0 to 176), otherwise those
	/// loops read past the end or skip the last orders.
	/// </summary>
	public static readonly int maxorder = 177;
	/// <summary>
	/// Equals the number of entries in specialorder_data, whose ids run from 0 to 175.
	/// </summary>
	public static readonly int maxspecialorder = 176;
	
	// 依頼の種類
	 /*
	  * typeは依頼の達成条件の達成方法を表示している
	  * type == 0 達成したらアイテムを選んで納品するタイプ（ゲーム内では納品と表示される）
	  * type != 0 依頼の納品以外のタイプ（ゲーム内では報酬と表示される）
	*/
	public static OrderData[] order_data =
	{
		// 報酬（納品）依頼
 		// 			  ソート 報酬（納品）依頼内容（英語）				(日本語)							type	時間	itemid fame coin
		new OrderData(0,  "Put items on your counter. ", 					"カウンターに商品を設置する", 					1, TimeSpan.MinValue, -1, 0,   10,  true), // アイテムを設置する
		new OrderData(1,  "Items will sell while you are in the store.", 	"お店にいる時にアイテムが売れる",	1, TimeSpan.MinValue, -1, 0,   10,  true),
		new OrderData(2,  "Items you put on the counter while sell while you are gone. ", 	"お店不在時に置いておいたアイテムが売れる",						1, TimeSpan.MinValue, -1, 0,   10,  true),
		new OrderData(3,  "Hire an Adventurer to seek out more items. ", 			"冒険者にアイテム採取を依頼する",			1, TimeSpan.MinValue, -1, 0,   10,  false),
		new OrderData(4,  "Tap on the Adventurer who has returned to claim the items they brought. ", "帰ってきた冒険者をタップして採取したアイテムを受け取る",		1, TimeSpan.MinValue, -1, 0,   10,  false),
		new OrderData(5,  "Make an item from a recipe. ", 						"レシピからアイテムを作る",		1, TimeSpan.MinValue, -1, 0,   10,  false), // 鍛冶でレシピからアイテムを作る
		new OrderData(6,  "Mistakes are a necessity in life. Make \"Trash\". ", 		"人生には失敗も必要。「がらくた」を作る",				1, TimeSpan.MinValue, -1, 0,   10,  false), // 失敗の項目をやる
		new OrderData(7,  "Make items other than \"Trash\" by \"Combine\". ", 				"「組み合わせる」から「がらくた」以外のアイテムを作る",					1, TimeSpan.MinValue, -1, 0,   10,  false), // 完成（失敗以外）の項目をやる
		new OrderData(8,  "Repair the floor of your room. ", 					"お部屋の床を修理する",			1, TimeSpan.MinValue, -1, 0,   10,  false),
		new OrderData(9,  "Sell items, clear orders and raise your fame above 100.",		"アイテムを売ったりオーダーをクリアして\n名声を100以上に上げる",		1, TimeSpan.MinValue, -1, 0,   10,  false), // 名声 
		new OrderData(10, "Raise your fame level and increase the number of Adventurers you can hire", "名声を上げて雇える冒険者を増やす",		1, TimeSpan.MinValue, -1, 0,   10,  false), // 名声 
		new OrderData(11, "Seek advice from the owner of the bar where Adventurers gather. ", 			"冒険者の集まる酒場のマスターに話を聞く",										1, TimeSpan.MinValue, -1, 0,   10,  false), // 酒場　やる
		new OrderData(12, "Buy items for your room. ", 						"お部屋にアイテムを購入する",			1, TimeSpan.MinValue, -1, 0,   10,  false), // ルームのアイテムを買う
		new OrderData(13, "Increase the number of counters in your store from the \"Add Counter\".",		"「増築」画面でお店のカウンターを増やす",		1, TimeSpan.MinValue, -1, 0,   10,  false), // カウンター増築
		new OrderData(14, "Expand your store from the \"Extension\".", 						"「増築」画面でお店を広くする",		1, TimeSpan.MinValue, -1, 0,   10,  false), // 増築

		// 特定のアイテムを渡す依頼
		new OrderData(15, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 1,  1,  10,  false),
		new OrderData(16, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 2,  1,  10,  false),
		new OrderData(17, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 3,  1,  10,  false),
		new OrderData(18, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 4,  1,  10,  false),
		new OrderData(19, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 5,  1,  10,  false),
		new OrderData(20, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 6,  1,  10,  false),
		new OrderData(21, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 7,  1,  10,  false),
		new OrderData(22, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 8,  1,  10,  false),
		new OrderData(23, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 9,  1,  10,  false),
		new OrderData(24, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 10, 1,  10,  false),
		new OrderData(25, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 11, 1,  10,  false),
		new OrderData(26, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 12, 1,  10,  false),
		new OrderData(27, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 13, 1,  10,  false),
		new OrderData(28, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 14, 1,  10,  false),
		new OrderData(29, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 15, 1,  10,  false),
		new OrderData(30, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 16, 1,  10,  false),
		new OrderData(31, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 17, 1,  10,  false),
		new OrderData(32, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 18, 1,  10,  false),
		new OrderData(33, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 19, 1,  10,  false),
		new OrderData(34, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 20, 1,  10,  false),
		new OrderData(35, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 21, 1,  10,  false),
		new OrderData(36, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 22, 1,  10,  false),
		new OrderData(37, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 23, 1,  10,  false),
		new OrderData(38, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 24, 1,  10,  false),
		new OrderData(39, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 25, 1,  10,  false),
		new OrderData(40, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 26, 1,  10,  false),
		new OrderData(41, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 27, 1,  10,  false),
		new OrderData(42, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 28, 1,  10,  false),
		new OrderData(43, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 29, 1,  10,  false),
		new OrderData(44, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 30, 1,  10,  false),
		new OrderData(45, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 31, 1,  10,  false),
		new OrderData(46, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 32, 1,  100,  false),
		new OrderData(47, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 33, 1,  100,  false),
		new OrderData(48, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 34, 1,  100,  false),
		new OrderData(49, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 35, 1,  500,  false),
		new OrderData(50, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 36, 1,  1000,  false),
		new OrderData(51, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 37, 1,  10,  false),
		new OrderData(52, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 38, 1,  10,  false),
		new OrderData(53, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 39, 1,  100,  false),
		new OrderData(54, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 40, 1,  100,  false),
		new OrderData(55, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 41, 1,  100,  false),
		new OrderData(56, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 42, 1,  500,  false),
		new OrderData(57, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 43, 1,  1000,  false),
		new OrderData(58, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 44, 1,  1000,  false),
		new OrderData(59, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 45, 1,  10,  false),
		new OrderData(60, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 46, 1,  1000,  false),
		new OrderData(61, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 47, 1,  100,  false),
		new OrderData(62, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 48, 1,  100,  false),
		new OrderData(63, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 49, 1,  500,  false),
		new OrderData(64, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 50, 1,  1000,  false),
		new OrderData(65, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 51, 1,  10,  false),
		new OrderData(66, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 52, 1,  10,  false),
		new OrderData(67, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 53, 1,  10,  false),
		new OrderData(68, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 54, 1,  10,  false),
		new OrderData(69, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 55, 1,  10,  false),
		new OrderData(70, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 56, 1,  10,  false),
		new OrderData(71, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 57, 1,  10,  false),
		new OrderData(72, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 58, 1,  100,  false),
		new OrderData(73, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 59, 1,  100,  false),
		new OrderData(74, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 60, 1,  100,  false),
		new OrderData(75, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 61, 1,  100,  false),
		new OrderData(76, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 62, 1,  300,  false),
		new OrderData(77, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 63, 1,  300,  false),
		new OrderData(78, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 64, 1,  300,  false),
		new OrderData(79, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 65, 1,  300,  false),
		new OrderData(80, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 66, 1,  500,  false),
		new OrderData(81, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 67, 1,  500,  false),
		new OrderData(82, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 68, 1,  500,  false),
		new OrderData(83, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 69, 1,  500,  false),
		new OrderData(84, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 70, 1,  1000,  false),
		new OrderData(85, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 71, 1,  1000,  false),
		new OrderData(86, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 72, 1,  1000,  false),
		new OrderData(87, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 73, 1,  1000,  false),
		new OrderData(88, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 74, 1,  10,  false),
		new OrderData(89, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 75, 1,  10,  false),
		new OrderData(90, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 76, 1,  500,  false),
		new OrderData(91, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 77, 1,  10,  false),
		new OrderData(92, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 78, 1,  10,  false),
		new OrderData(93, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 79, 1,  10,  false),
		new OrderData(94, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 80, 1,  10,  false),
		new OrderData(95, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 81, 1,  10,  false),
		new OrderData(96, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 82, 1,  10,  false),
		new OrderData(97, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 83, 1,  10,  false),
		new OrderData(98, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 84, 1,  100,  false),
		new OrderData(99, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 85, 1,  100,  false),
		new OrderData(100, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 86, 1,  100,  false),
		new OrderData(101, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 87, 1,  100,  false),
		new OrderData(102, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 88, 1,  100,  false),
		new OrderData(103, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 89, 1,  10,  false),
		new OrderData(104, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 90, 1,  10,  false),
		new OrderData(105, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 91, 1,  10,  false),
		new OrderData(106, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 92, 1,  100,  false),
		new OrderData(107, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 93, 1,  100,  false),
		new OrderData(108, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 94, 1,  100,  false),
		new OrderData(109, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 95, 1,  100,  false),
		new OrderData(110, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 96, 1,  100,  false),
		new OrderData(111, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 97, 1,  100,  false),
		new OrderData(112, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 98, 1,  100,  false),
		new OrderData(113, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 99, 1,  100,  false),
		new OrderData(114, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 100, 1,  100,  false),
		new OrderData(115, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 101, 1,  100,  false),
		new OrderData(116, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 102, 1,  100,  false),
		new OrderData(117, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 103, 1,  100,  false),
		new OrderData(118, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 104, 1,  100,  false),
		new OrderData(119, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 105, 1,  100,  false),
		new OrderData(120, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 106, 1,  100,  false),
		new OrderData(121, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 107, 1,  100,  false),
		new OrderData(122, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 108, 1,  1000,  false),
		new OrderData(123, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 109, 1,  1000,  false),
		new OrderData(124, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 110, 1,  100,  false),
		new OrderData(125, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 111, 1,  100,  false),
		new OrderData(126, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 112, 1,  100,  false),
		new OrderData(127, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 113, 1,  100,  false),
		new OrderData(128, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 114, 1,  1000,  false),
		new OrderData(129, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 115, 1,  1000,  false),
		new OrderData(130, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 116, 1,  1000,  false),
		new OrderData(131, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 117, 1,  1000,  false),
		new OrderData(132, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 118, 1,  1000,  false),
		new OrderData(133, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 119, 1,  10,  false),
		new OrderData(134, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 120, 1,  100,  false),
		new OrderData(135, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 121, 1,  100,  false),
		new OrderData(136, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 122, 1,  100,  false),
		new OrderData(137, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 123, 1,  1000,  false),
		new OrderData(138, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 124, 1,  1000,  false),
		new OrderData(139, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 125, 1,  1000,  false),
		new OrderData(140, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 126, 1,  1000,  false),
		new OrderData(141, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 127, 1,  100,  false),
		new OrderData(142, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 128, 1,  100,  false),
		new OrderData(143, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 129, 1,  100,  false),
		new OrderData(144, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 130, 1,  100,  false),
		new OrderData(145, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 131, 1,  100,  false),
		new OrderData(146, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 132, 1,  100,  false),
		new OrderData(147, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 133, 1,  100,  false),
		new OrderData(148, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 134, 1,  10,  false),
		new OrderData(149, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 135, 1,  100,  false),
		new OrderData(150, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 136, 1,  100,  false),
		new OrderData(151, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 137, 1,  100,  false),
		new OrderData(152, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 138, 1,  10,  false),
		new OrderData(153, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 139, 1,  100,  false),
		new OrderData(154, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 140, 1,  100,  false),
		new OrderData(155, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 141, 1,  100,  false),
		new OrderData(156, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 142, 1,  1000,  false),
		new OrderData(157, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 143, 1,  1000,  false),
		new OrderData(158, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 144, 1,  100,  false),
		new OrderData(159, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 145, 1,  10,  false),
		new OrderData(160, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 146, 1,  10,  false),
		new OrderData(161, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 147, 1,  100,  false),
		new OrderData(162, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 148, 1,  100,  false),
		new OrderData(163, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 149, 1,  100,  false),
		new OrderData(164, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 150, 1,  500,  false),
		new OrderData(165, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 151, 1,  1000,  false),
		new OrderData(166, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 152, 1,  100,  false),
		new OrderData(167, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 153, 1,  100,  false),
		new OrderData(168, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 154, 1,  100,  false),
		new OrderData(169, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 155, 1,  100,  false),
		new OrderData(170, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 156, 1,  100,  false),
		new OrderData(171, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 157, 1,  100,  false),
		new OrderData(172, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 158, 1,  100,  false),
		new OrderData(173, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 159, 1,  100,  false),
		new OrderData(174, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 160, 1,  10,  false),
		new OrderData(175, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 161, 1,  10,  false),
		new OrderData(176, "Deliver {0} by {1}.", 			"{0}までに{1}を渡す",	0, new TimeSpan(0, 30, 0), 162, 1,  10,  false)
	};

	//　Order情報
	public struct OrderData {
		public int sort;					// 設定表示順
		public string ordermessage_en;	// 依頼の内容(英語) 納品が要求されているなら{0:アイテム名}{1:納品日}が記載されている。
		public string ordermessage_jp;	// 依頼の内容(日本語) 納品が要求されているなら{0:アイテム名}{1:納品日}が記載されている。
		public int	type;				// 依頼の達成条件が指定のものを納品であるかそれ以外であるか 0:特定のアイテムを納品する 1:それ以外
		/// <summary>
		/// Time limit added to the current time when a delivery order is revealed. Task orders hold
		/// TimeSpan.MinValue, which is never read because OrderViewFlag uses this value only for
		/// type 0.
		/// </summary>
		public TimeSpan	delivery_date;				// 納品する時間(自然時間)
		/// <summary>
		/// Absolute deadline. OrderViewFlag sets it, and Update compares it with DateTime.Now to
		/// hide an order once the deadline passes; rows show it as today, tomorrow or a month/day
		/// label.
		/// </summary>
		public DateTime	delivery_date_now;			// 納品する日時
		/// <summary>
		/// Index into ManagerScript.item_data. Task orders hold -1 and never read it. The delivery
		/// orders name items 1 to 162, one item per order, which lets OrderAdd find the order for a
		/// chosen item.
		/// </summary>
		public int item;					// 依頼が「特定のアイテムを納品する」なら依頼される納品アイテム
		public int fame;					// 達成した際にもらえる名声値
		public int coin;					// 達成した際にもらえる報酬
		public bool view_flag;				// 依頼の項目を表示するかどうか falseで依頼の項目を表示しない
		/// <summary>
		/// For task orders, OrderCompFlag sets this when Update sees the matching counter reached.
		/// For delivery orders, OrderEndFlagDelivery sets it together with end_flag.
		/// </summary>
		public bool comp_flag;				// 依頼の項目を達成した場合、true　　達成できる前はfalseになっており何もできない
		/// <summary>
		/// Once this is true, OrderlistUpdate moves the row to the greyed, ticked section and its
		/// payout loop skips the order. Setting it before a list rebuild is what keeps a reward
		/// from being paid twice.
		/// </summary>
		public bool end_flag;				// 依頼の項目を達成して報酬をもらった場合、true　　達成できる前はfalseになっており何もできない
		/// <summary>
		/// Drives the row's "new" marker. Showing, hiding or completing an order sets it; taking
		/// the reward and order_inactive clear it.
		/// </summary>
		public bool new_flag;				// 依頼の項目を達成させている場合、最下層のTableボタンに「！」マークを表示させる

		/// <summary>
		/// Parameters follow the table header columns: sort, English text, Japanese text,
		/// type, time limit, item id, fame, coin, visible at start. Every order starts not
		/// completed, not rewarded and marked new.
		/// </summary>
		public OrderData(
			int sort_,
			string ordermessage_en_,
			string ordermessage_jp_,
			int type_,
			TimeSpan delivery_date_,
			int item_,
			int fame_,
			int coin_,
			bool view_flag_
		)
		{
			sort = sort_;
			ordermessage_en = ordermessage_en_;
			ordermessage_jp = ordermessage_jp_;
			type = type_;
			delivery_date = delivery_date_;
			// Tick zero stands for "no deadline yet". For a delivery order, OrderViewFlag replaces
			// it before the order becomes visible, and Update reads the deadline only for visible
			// orders.
			delivery_date_now = new DateTime(0);
			item = item_;
			fame = fame_;
			coin = coin_;
			view_flag = view_flag_;
			comp_flag = false;
			end_flag = false;
			new_flag = true;
		}	
	};
	
	// スペシャル依頼を納品するキャラクター情報
	public struct SpecialOrderCustomer {
		/// <summary>
		/// Must equal the entry's position in specialorder_customer, because
		/// SpecialOrderData.customer holds this value and the code indexes the array with it
		/// directly.
		/// </summary>
		public int id;
		public string name_en;		// キャラクター名（英語）
		public string name_ja;		// キャラクター名（日本語）
		/// <summary>
		/// Key for building sprite names: character_face_&lt;sp_name&gt;_0 is the normal face, _1
		/// the joyful face and _s the small icon in the special list.
		/// </summary>
		public string sp_name;		// キャラ名英語
		/// <summary>
		/// OnEnable fills this from the loaded face sprites. It stays null until then, or when no
		/// sprite of the expected name exists, and the popup then gets a null sprite.
		/// </summary>
		public Sprite face_normal;	// キャラの通常時の顔画像
		public Sprite face_joy;		// キャラの納品OK時の顔画像
		public SpecialOrderCustomer(
			int id_,
			string name_en_,
			string name_ja_,
			string sp_name_
			)
		{
			id = id_;
			name_en = name_en_;
			name_ja = name_ja_;
			sp_name = sp_name_;
			// Faces start empty; OnEnable looks them up by name in the sprites loaded from
			// Resources and writes them into the array entries.
			face_normal = null;
			face_joy = null;

		}
	};

	// スペシャルオーダー情報
	public struct SpecialOrderData {
		/// <summary>
		/// Must equal the entry's index: SpecialOrderAdd, order_active and
		/// SpecialOrderEndFlagDelivery all index specialorder_data with this value.
		/// </summary>
		public int id;			// 管理番号
		public int sort;		// 設定表示番号
		/// <summary>
		/// SpecialOrderAdd compares this with &gt;=, so reaching the value exactly is enough. It is
		/// also the key special_order_sort is ordered by.
		/// </summary>
		public int limit_fame;	// 名声がこの値を超えたら起動
		/// <summary>
		/// Index into specialorder_customer. It picks the popup faces and groups this order's row
		/// under its customer's header in SpecialOrderlistUpdate.
		/// </summary>
		public int customer;	// 依頼者の番号
		/// <summary>
		/// SpecialOrderAdd and order_active also pass the coin reward as {2}, and each template
		/// places {0}, {1} and {2} wherever its wording needs them.
		/// </summary>
		public string ordermessage_en;		// 依頼の内容(英語) 納品が要求されているなら{0:アイテム名}{1:納品数}が記載されている。
		public string ordermessage_ja;		// 依頼の内容(日本語) 納品が要求されているなら{0:アイテム名}{1:納品数}が記載されている。
		/// <summary>
		/// Thanks text shown in the popup after a delivery. It goes through string.Format with no
		/// arguments, so it must not contain braces or the call throws.
		/// </summary>
		public string compmessage_en;		// 依頼の内容(英語)
		public string compmessage_ja;		// 依頼の内容(日本語)
		public int item;					// 納品アイテム
		/// <summary>
		/// SpecialOrderlistUpdate enables delivery only when the player holds at least this many.
		/// SpecialOrderEndFlagDelivery removes exactly this many and counts them as sold.
		/// </summary>
		public int num;						// 納品の数
		/// <summary>
		/// Every entry in the table sets this to 10. SpecialOrderEndFlagDelivery adds it to fame,
		/// capped at maxfame.
		/// </summary>
		public int fame;					// 達成した際にもらえる名声値
		public int coin;					// 達成した際にもらえる報酬
		/// <summary>
		/// SpecialOrderAdd sets this when it offers the order, and SpecialOrderlistUpdate forces it
		/// true for ended orders. Rows with this false show ???? and do not reveal their customer.
		/// </summary>
		public bool view_flag;				// 依頼の項目を表示するかどうか falseで依頼の項目を表示しない
		public bool end_flag;				// 依頼の項目を達成して報酬をもらった場合、true　　達成できる前はfalseになっており何もできない

		public SpecialOrderData(
			int id_,
			int sort_,
			int limit_fame_,
			int customer_,
			string ordermessage_en_,
			string ordermessage_ja_,
			string compmessage_en_,
			string compmessage_ja_,
			int item_,
			int num_,
			int fame_,
			int coin_)
		{
			id = id_;
			sort = sort_;
			limit_fame = limit_fame_;
			customer = customer_;
			ordermessage_en = ordermessage_en_;
			ordermessage_ja = ordermessage_ja_;
			compmessage_en = compmessage_en_;
			compmessage_ja = compmessage_ja_;
			item = item_;	// itemidを対象
			num = num_;
			fame = fame_;
			coin = coin_;
			// Every special order starts hidden and open; SpecialOrderAdd reveals it later when
			// fame reaches its threshold.
			view_flag = false;	// 依頼の項目を表示するかどうか falseで依頼の項目を表示しない
			end_flag = false;	// 依頼の項目を達成して報酬をもらった場合、true　　達成できる前はfalseになっており何もできない

		}	
	};

	/// <summary>
	/// Indexed by SpecialOrderData.customer. SpecialOrderlistUpdate walks it in order, drawing one
	/// header per customer followed by that customer's orders, so its order sets the list layout.
	/// </summary>
	public static SpecialOrderCustomer[] specialorder_customer =
	{
		new SpecialOrderCustomer(0, "Adventurer Derrick", 	"冒険者デリック", 	"derrick"),
		new SpecialOrderCustomer(1, "Adventurer Giles", 	"冒険者ジャイルズ", 	"giles"),
		new SpecialOrderCustomer(2, "Adventurer Loretta", 	"冒険者ローレッタ", 	"loretta"),
		new SpecialOrderCustomer(3, "Adventurer Abel", 		"冒険者アベル", 		"abel"),
		new SpecialOrderCustomer(4, "Adventurer Lynsey", 	"冒険者リンゼイ", 		"lynsey"),
		new SpecialOrderCustomer(5, "Adventurer Leo", 		"冒険者レオ", 		"leo"),
		new SpecialOrderCustomer(6, "Adventurer Ivan", 		"冒険者アイヴァン", 	"ivan"),
		new SpecialOrderCustomer(7, "Adventurer Bret", 		"冒険者ブレット", 	"bret"),
		new SpecialOrderCustomer(8, "Bar owner", 			"酒場マスター", 		"barowner"),
		new SpecialOrderCustomer(9, "Peddler Adgar", 		"行商人アドガー", 	"adgar"),
		new SpecialOrderCustomer(10, "Innkeeper", 			"宿屋", 				"innkeeper"),
		new SpecialOrderCustomer(11, "Blacksmith", 			"鍛冶屋", 			"blacksmith"),
		new SpecialOrderCustomer(12, "Mercenary", 			"傭兵", 				"mercenary"),
		new SpecialOrderCustomer(13, "Soothsayer", 			"占い師", 			"soothsayer"),
		new SpecialOrderCustomer(14, "Treasure hunter", 	"トレジャーハンター", "treasurehunter"),
		new SpecialOrderCustomer(15, "Troubadour", 			"吟遊詩人", 			"troubadour"),
		new SpecialOrderCustomer(16, "Knight", 				"騎士団長", 			"knight"),
		new SpecialOrderCustomer(17, "Cleric", 				"聖職者", 			"cleric"),
		new SpecialOrderCustomer(18, "Princess", 			"姫", 				"princess"),
		new SpecialOrderCustomer(19, "Noble", 				"貴族", 				"noble"),
		new SpecialOrderCustomer(20, "Queen", 				"王妃", 				"queen"),
		new SpecialOrderCustomer(21, "King", 				"国王", 				"king")
	};

	//　SpecialOrder依頼受注用に並び替えた物を記録しており、起動するたびに削除される
	public struct SpecialOrderDataSort {
		/// <summary>
		/// Id of a special order, used to index specialorder_data.
		/// </summary>
		public int id;
		public int limit_fame;	// 名声がこの値を超えたら起動
	};
	
	/// <summary>
	/// Ids of all special orders with their thresholds, sorted by rising limit_fame. OnEnable
	/// clears and refills it; SpecialOrderAdd walks it from the front, so the lowest threshold that
	/// fame has met is offered first.
	/// </summary>
	public static List<SpecialOrderDataSort> special_order_sort = new List<SpecialOrderDataSort>();

	// スペシャル依頼
	public static SpecialOrderData[] specialorder_data =
	{
		//          id	sort	出現fame	依頼者		依頼の内容（英語） 										依頼の内容（日本語）																依頼書OK（英語）						依頼書OK（日本語）				 アイテムid 数  fame  coin
		new SpecialOrderData(0, 0, 	600,	0,		"I'm looking for {1} {0}. Do you think you could get any? \nHow does {2} sound as a reward?", 		"{0}を{1}個欲しいんだけど手に入るかな？\nよろしく頼むよ。報酬は{2}でどうかな。",	"Thanks! You've really helped me out.",		"ありがとう！助かったよ。",			28,	3,	10,	540),
		new SpecialOrderData(1, 1, 	650,	0,		"I'm looking for {1} {0}. Do you think you could get any? \nHow does {2} sound as a reward?", 		"{0}を{1}個欲しいんだけど手に入るかな？\nよろしく頼むよ。報酬は{2}でどうかな。",	"Thanks! You've really helped me out.",		"ありがとう！助かったよ。",			45,	3,	10,	1080),
		new SpecialOrderData(2, 2, 	800,	0,		"I'm looking for {1} {0}. Do you think you could get any? \nHow does {2} sound as a reward?", 		"{0}を{1}個欲しいんだけど手に入るかな？\nよろしく頼むよ。報酬は{2}でどうかな。",	"Thanks! You've really helped me out.",		"ありがとう！助かったよ。",			77,	3,	10,	290),
		new SpecialOrderData(3, 3, 	1000,	0,		"I'm looking for {1} {0}. Do you think you could get any? \nHow does {2} sound as a reward?", 		"{0}を{1}個欲しいんだけど手に入るかな？\nよろしく頼むよ。報酬は{2}でどうかな。",	"Thanks! You've really helped me out.",		"ありがとう！助かったよ。",			41,	3,	10,	1800),
		new SpecialOrderData(4, 4, 	1200,	0,		"I'm looking for {1} {0}. Do you think you could get any? \nHow does {2} sound as a reward?", 		"{0}を{1}個欲しいんだけど手に入るかな？\nよろしく頼むよ。報酬は{2}でどうかな。",	"Thanks! You've really helped me out.",		"ありがとう！助かったよ。",			58,	3,	10,	430),
		new SpecialOrderData(5, 5, 	1400,	0,		"I'm looking for {1} {0}. Do you think you could get any? \nHow does {2} sound as a reward?", 		"{0}を{1}個欲しいんだけど手に入るかな？\nよろしく頼むよ。報酬は{2}でどうかな。",	"Thanks! You've really helped me out.",		"ありがとう！助かったよ。",			59,	3,	10,	1800),
		new SpecialOrderData(6, 6, 	1600,	0,		"I'm looking for {1} {0}. Do you think you could get any? \nHow does {2} sound as a reward?", 		"{0}を{1}個欲しいんだけど手に入るかな？\nよろしく頼むよ。報酬は{2}でどうかな。",	"Thanks! You've really helped me out.",		"ありがとう！助かったよ。",			60,	3,	10,	900),
		new SpecialOrderData(7, 7, 	1650,	0,		"I'm looking for {1} {0}. Do you think you could get any? \nHow does {2} sound as a reward?", 		"{0}を{1}個欲しいんだけど手に入るかな？\nよろしく頼むよ。報酬は{2}でどうかな。",	"Thanks! You've really helped me out.",		"ありがとう！助かったよ。",			61,	3,	10,	1080),
		new SpecialOrderData(8, 8, 	700,	1,		"I'm very sorry to trouble you, but would it be possible for you to prepare {1} {0} for me?\n How does a reward of {2} sound?", 														"{0}を{1}個用意することは可能ですか？\n報酬は{2}でどうでしょう。",	"Thank you very much.",		"ありがとうございます。",		114,	3,	10,	10800),
		new SpecialOrderData(9, 9, 	850,	1,		"I'm very sorry to trouble you, but would it be possible for you to prepare {1} {0} for me?\n How does a reward of {2} sound?", 														"{0}を{1}個用意することは可能ですか？\n報酬は{2}でどうでしょう。",	"Thank you very much.",		"ありがとうございます。",		115,	3,	10,	7200),
		new SpecialOrderData(10, 10, 	1050,	1,		"I'm very sorry to trouble you, but would it be possible for you to prepare {1} {0} for me?\n How does a reward of {2} sound?", 														"{0}を{1}個用意することは可能ですか？\n報酬は{2}でどうでしょう。",	"Thank you very much.",		"ありがとうございます。",		116,	3,	10,	5400),
		new SpecialOrderData(11, 11, 	1250,	1,		"I'm very sorry to trouble you, but would it be possible for you to prepare {1} {0} for me?\n How does a reward of {2} sound?", 														"{0}を{1}個用意することは可能ですか？\n報酬は{2}でどうでしょう。",	"Thank you very much.",		"ありがとうございます。",		158,	3,	10,	2880),
		new SpecialOrderData(12, 12, 	1450,	1,		"I'm very sorry to trouble you, but would it be possible for you to prepare {1} {0} for me?\n How does a reward of {2} sound?", 														"{0}を{1}個用意することは可能ですか？\n報酬は{2}でどうでしょう。",	"Thank you very much.",		"ありがとうございます。",		117,	3,	10,	5400),
		new SpecialOrderData(13, 13, 	1700,	1,		"I'm very sorry to trouble you, but would it be possible for you to prepare {1} {0} for me?\n How does a reward of {2} sound?", 														"{0}を{1}個用意することは可能ですか？\n報酬は{2}でどうでしょう。",	"Thank you very much.",		"ありがとうございます。",		118,	3,	10,	3600),
		new SpecialOrderData(14, 14, 	1850,	1,		"I'm very sorry to trouble you, but would it be possible for you to prepare {1} {0} for me?\n How does a reward of {2} sound?", 														"{0}を{1}個用意することは可能ですか？\n報酬は{2}でどうでしょう。",	"Thank you very much.",		"ありがとうございます。",		151,	3,	10,	9000),
		new SpecialOrderData(15, 15, 	2000,	1,		"I'm very sorry to trouble you, but would it be possible for you to prepare {1} {0} for me?\n How does a reward of {2} sound?", 														"{0}を{1}個用意することは可能ですか？\n報酬は{2}でどうでしょう。",	"Thank you very much.",		"ありがとうございます。",		27,	3,	10,	290),
		new SpecialOrderData(16, 16, 	750,	2,		"Hi, honey?could you sell me {1} {0}? \nHow about {2} as a reward?", 																							"{0}、{1}個を私に売って欲しいのよ。\n報酬は{2}でどうかしら？",			"Thanks?I'm glad I came to you for help.",			"ありがとう、依頼してよかったわ。",			9,	5,	10,	1080),
		new SpecialOrderData(17, 17, 	900,	2,		"Hi, honey?could you sell me {1} {0}? \nHow about {2} as a reward?", 																							"{0}、{1}個を私に売って欲しいのよ。\n報酬は{2}でどうかしら？",			"Thanks?I'm glad I came to you for help.",			"ありがとう、依頼してよかったわ。",			100,	5,	10,	600),
		new SpecialOrderData(18, 18, 	1100,	2,		"Hi, honey?could you sell me {1} {0}? \nHow about {2} as a reward?", 																							"{0}、{1}個を私に売って欲しいのよ。\n報酬は{2}でどうかしら？",			"Thanks?I'm glad I came to you for help.",			"ありがとう、依頼してよかったわ。",			120,	5,	10,	1020),
		new SpecialOrderData(19, 19, 	1300,	2,		"Hi, honey?could you sell me {1} {0}? \nHow about {2} as a reward?", 																							"{0}、{1}個を私に売って欲しいのよ。\n報酬は{2}でどうかしら？",			"Thanks?I'm glad I came to you for help.",			"ありがとう、依頼してよかったわ。",			121,	5,	10,	540),
		new SpecialOrderData(20, 20, 	1500,	2,		"Hi, honey?could you sell me {1} {0}? \nHow about {2} as a reward?", 																							"{0}、{1}個を私に売って欲しいのよ。\n報酬は{2}でどうかしら？",			"Thanks?I'm glad I came to you for help.",			"ありがとう、依頼してよかったわ。",			86,	5,	10,	420),
		new SpecialOrderData(21, 21, 	1750,	2,		"Hi, honey?could you sell me {1} {0}? \nHow about {2} as a reward?", 																							"{0}、{1}個を私に売って欲しいのよ。\n報酬は{2}でどうかしら？",			"Thanks?I'm glad I came to you for help.",			"ありがとう、依頼してよかったわ。",			53,	5,	10,	540),
		new SpecialOrderData(22, 22, 	1900,	2,		"Hi, honey?could you sell me {1} {0}? \nHow about {2} as a reward?", 																							"{0}、{1}個を私に売って欲しいのよ。\n報酬は{2}でどうかしら？",			"Thanks?I'm glad I came to you for help.",			"ありがとう、依頼してよかったわ。",			87,	5,	10,	480),
		new SpecialOrderData(23, 23, 	2050,	2,		"Hi, honey?could you sell me {1} {0}? \nHow about {2} as a reward?", 																							"{0}、{1}個を私に売って欲しいのよ。\n報酬は{2}でどうかしら？",			"Thanks?I'm glad I came to you for help.",			"ありがとう、依頼してよかったわ。",			153,	5,	10,	1200),
		new SpecialOrderData(24, 24, 	950,	3,		"Hey there! \n I'm trying to get {1} {0}, how does a reward of {2} sound?", 																					"やぁ！{0}を{1}個売ってもらうことってできるかな？\nお礼は{2}でどうかな。",	"Cheers! I'll be back again next time!",	"サンキュー！またお願いするね！",		110,	5,	10,	1080),
		new SpecialOrderData(25, 25, 	1150,	3,		"Hey there! \n I'm trying to get {1} {0}, how does a reward of {2} sound?", 																					"やぁ！{0}を{1}個売ってもらうことってできるかな？\nお礼は{2}でどうかな。",	"Cheers! I'll be back again next time!",	"サンキュー！またお願いするね！",		138,	5,	10,	600),
		new SpecialOrderData(26, 26, 	1350,	3,		"Hey there! How's it going?\n I'm trying to get {1} {0} as a present for this girl, how does a reward of {2} sound?", 									"やぁ！こんにちは。女性に贈りたいと思っているんだよね。\n{0}を{1}個欲しいんだ、\nお礼は{2}でどうかな。",	"Cheers! I'll be back again next time!",	"サンキュー！またお願いするね！",		40,	5,	10,	1800),
		new SpecialOrderData(27, 27, 	1550,	3,		"Hey there! How's it going?\n I'm trying to get {1} {0} as a present for this girl, how does a reward of {2} sound?", 									"やぁ！こんにちは。女性に贈りたいと思っているんだよね。\n{0}を{1}個欲しいんだ、\nお礼は{2}でどうかな。",	"Cheers! I'll be back again next time!",	"サンキュー！またお願いするね！",		130,	5,	10,	1200),
		new SpecialOrderData(28, 28, 	1800,	3,		"Hey there! How's it going?\n I'm trying to get {1} {0} as a present for this girl, how does a reward of {2} sound?", 									"やぁ！こんにちは。女性に贈りたいと思っているんだよね。\n{0}を{1}個欲しいんだ、\nお礼は{2}でどうかな。",	"Cheers! I'll be back again next time!",	"サンキュー！またお願いするね！",		148,	5,	10,	1200),
		new SpecialOrderData(29, 29, 	1950,	3,		"Hey there! How's it going?\n I'm trying to get {1} {0} as a present for this girl, how does a reward of {2} sound?", 									"やぁ！こんにちは。女性に贈りたいと思っているんだよね。\n{0}を{1}個欲しいんだ、\nお礼は{2}でどうかな。",	"Cheers! I'll be back again next time!",	"サンキュー！またお願いするね！",		149,	5,	10,	1500),
		new SpecialOrderData(30, 30, 	2100,	3,		"Hey there! How's it going?\n I'm trying to get {1} {0} as a present for this girl, how does a reward of {2} sound?", 									"やぁ！こんにちは。女性に贈りたいと思っているんだよね。\n{0}を{1}個欲しいんだ、\nお礼は{2}でどうかな。",	"Cheers! I'll be back again next time!",	"サンキュー！またお願いするね！",		136,	5,	10,	2400),
		new SpecialOrderData(31, 31, 	2150,	3,		"Hey there! How's it going?\n I'm trying to get {1} {0} as a present for this girl, how does a reward of {2} sound?", 									"やぁ！こんにちは。女性に贈りたいと思っているんだよね。\n{0}を{1}個欲しいんだ、\nお礼は{2}でどうかな。",	"Cheers! I'll be back again next time!",	"サンキュー！またお願いするね！",		109,	5,	10,	4200),
		new SpecialOrderData(32, 32, 	2200,	4,		"Please could you sell me {1} {0}? Would a reward of {2} be alright?", 																							"{0}を{1}個売っていただけますか？\n報酬は{2}ではいかがでしょうか？",		"Thank you. I am very grateful.",			"ありがとうございます。感謝します。",		30,	10,	10,	3360),
		new SpecialOrderData(33, 33, 	2250,	4,		"Please could you sell me {1} {0}? Would a reward of {2} be alright?", 																							"{0}を{1}個売っていただけますか？\n報酬は{2}ではいかがでしょうか？",		"Thank you. I am very grateful.",			"ありがとうございます。感謝します。",		40,	10,	10,	3600),
		new SpecialOrderData(34, 34, 	2350,	4,		"Please could you sell me {1} {0}? Would a reward of {2} be alright?", 																							"{0}を{1}個売っていただけますか？\n報酬は{2}ではいかがでしょうか？",		"Thank you. I am very grateful.",			"ありがとうございます。感謝します。",		130,	10,	10,	2400),
		new SpecialOrderData(35, 35, 	2500,	4,		"Please could you sell me {1} {0}? Would a reward of {2} be alright?", 																							"{0}を{1}個売っていただけますか？\n報酬は{2}ではいかがでしょうか？",		"Thank you. I am very grateful.",			"ありがとうございます。感謝します。",		9,	30,	10,	6480),
		new SpecialOrderData(36, 36, 	2700,	4,		"Please could you sell me {1} {0}? Would a reward of {2} be alright?", 																							"{0}を{1}個売っていただけますか？\n報酬は{2}ではいかがでしょうか？",		"Thank you. I am very grateful.",			"ありがとうございます。感謝します。",		123,	10,	10,	15600),
		new SpecialOrderData(37, 37, 	2900,	4,		"Please could you sell me {1} {0}? Would a reward of {2} be alright?", 																							"{0}を{1}個売っていただけますか？\n報酬は{2}ではいかがでしょうか？",		"Thank you. I am very grateful.",			"ありがとうございます。感謝します。",		124,	10,	10,	19800),
		new SpecialOrderData(38, 38, 	3100,	4,		"Please could you sell me {1} {0}? Would a reward of {2} be alright?", 																							"{0}を{1}個売っていただけますか？\n報酬は{2}ではいかがでしょうか？",		"Thank you. I am very grateful.",			"ありがとうございます。感謝します。",		125,	10,	10,	16800),
		new SpecialOrderData(39, 39, 	3300,	4,		"Please could you sell me {1} {0}? Would a reward of {2} be alright?", 																							"{0}を{1}個売っていただけますか？\n報酬は{2}ではいかがでしょうか？",		"Thank you. I am very grateful.",			"ありがとうございます。感謝します。",		126,	10,	10,	17400),
		new SpecialOrderData(40, 40, 	2300,	5,		"I'm looking for {1} {0}. Do you reckon you could get them for me?\n How's a reward of {2} sound?", 													"{0}を{1}個欲しいんだけどお願いできるかい？\n報酬は{2}でどうかな。",		"Thanks for helping me out?I'll come back to you again next time.",	"助かったよ、また頼むね。",	41,	10,	10,	6000),
		new SpecialOrderData(41, 41, 	2400,	5,		"I'm looking for {1} {0}. Do you reckon you could get them for me?\n How's a reward of {2} sound?", 													"{0}を{1}個欲しいんだけどお願いできるかい？\n報酬は{2}でどうかな。",		"Thanks for helping me out?I'll come back to you again next time.",	"助かったよ、また頼むね。",	33,	10,	10,	6000),
		new SpecialOrderData(42, 42, 	2550,	5,		"I'm looking for {1} {0}. Do you reckon you could get them for me?\n How's a reward of {2} sound?", 													"{0}を{1}個欲しいんだけどお願いできるかい？\n報酬は{2}でどうかな。",		"Thanks for helping me out?I'll come back to you again next time.",	"助かったよ、また頼むね。",	32,	10,	10,	2400),
		new SpecialOrderData(43, 43, 	2750,	5,		"I'm looking for {1} {0}. Do you reckon you could get them for me?\n How's a reward of {2} sound?", 													"{0}を{1}個欲しいんだけどお願いできるかい？\n報酬は{2}でどうかな。",		"Thanks for helping me out?I'll come back to you again next time.",	"助かったよ、また頼むね。",	100,	10,	10,	1200),
		new SpecialOrderData(44, 44, 	2950,	5,		"I'm looking for {1} {0}. Do you reckon you could get them for me?\n How's a reward of {2} sound?", 													"{0}を{1}個欲しいんだけどお願いできるかい？\n報酬は{2}でどうかな。",		"Thanks for helping me out?I'll come back to you again next time.",	"助かったよ、また頼むね。",	62,	10,	10,	4800),
		new SpecialOrderData(45, 45, 	3150,	5,		"I'm looking for {1} {0}. Do you reckon you could get them for me?\n How's a reward of {2} sound?", 													"{0}を{1}個欲しいんだけどお願いできるかい？\n報酬は{2}でどうかな。",		"Thanks for helping me out?I'll come back to you again next time.",	"助かったよ、また頼むね。",	63,	10,	10,	9000),
		new SpecialOrderData(46, 46, 	3350,	5,		"I'm looking for {1} {0}. Do you reckon you could get them for me?\n How's a reward of {2} sound?", 													"{0}を{1}個欲しいんだけどお願いできるかい？\n報酬は{2}でどうかな。",		"Thanks for helping me out?I'll come back to you again next time.",	"助かったよ、また頼むね。",	64,	10,	10,	6000),
		new SpecialOrderData(47, 47, 	3500,	5,		"I'm looking for {1} {0}. Do you reckon you could get them for me?\n How's a reward of {2} sound?", 													"{0}を{1}個欲しいんだけどお願いできるかい？\n報酬は{2}でどうかな。",		"Thanks for helping me out?I'll come back to you again next time.",	"助かったよ、また頼むね。",	65,	10,	10,	6600),
		new SpecialOrderData(48, 48, 	2450,	6,		"{1} {0}. The reward is {2}.", 																													"{0}を{1}個、報酬は{2}だ。",		"Thanks.",	"助かった。",			138,	10,	10,	1200),
		new SpecialOrderData(49, 49, 	2600,	6,		"{1} {0}. The reward is {2}.", 																													"{0}を{1}個、報酬は{2}だ。",		"Thanks.",	"助かった。",			139,	10,	10,	5400),
		new SpecialOrderData(50, 50, 	2800,	6,		"{1} {0}. The reward is {2}.", 																													"{0}を{1}個、報酬は{2}だ。",		"Thanks.",	"助かった。",			140,	10,	10,	6000),
		new SpecialOrderData(51, 51, 	3000,	6,		"{1} {0}. The reward is {2}.", 																													"{0}を{1}個、報酬は{2}だ。",		"Thanks.",	"助かった。",			141,	10,	10,	8400),
		new SpecialOrderData(52, 52, 	3200,	6,		"{1} {0}. The reward is {2}.", 																													"{0}を{1}個、報酬は{2}だ。",		"Thanks.",	"助かった。",			154,	10,	10,	4800),
		new SpecialOrderData(53, 53, 	3400,	6,		"{1} {0}. The reward is {2}.", 																													"{0}を{1}個、報酬は{2}だ。",		"Thanks.",	"助かった。",			155,	10,	10,	6000),
		new SpecialOrderData(54, 54, 	3550,	6,		"{1} {0}. The reward is {2}.", 																													"{0}を{1}個、報酬は{2}だ。",		"Thanks.",	"助かった。",			143,	10,	10,	14400),
		new SpecialOrderData(55, 55, 	3650,	6,		"{1} {0}. The reward is {2}.", 																													"{0}を{1}個、報酬は{2}だ。",		"Thanks.",	"助かった。",			142,	10,	10,	12000),
		new SpecialOrderData(56, 56, 	2650,	7,		"Hey there! Let me know if you ever need me to get an item for you. By the way, I'm looking for {1} {0}. Does a reward of {2} sound good?", 			"アイテムが必要な時はいつでも声かけてくれよな！\nところで{0}を{1}個欲しいんだ。報酬は{2}でどうかな？",		"Thanks!",		"ありがとう！",			70,	10,	10,	10200),
		new SpecialOrderData(57, 57, 	2850,	7,		"Hey there! Let me know if you ever need me to get an item for you. By the way, I'm looking for {1} {0}. Does a reward of {2} sound good?", 			"アイテムが必要な時はいつでも声かけてくれよな！\nところで{0}を{1}個欲しいんだ。報酬は{2}でどうかな？",		"Thanks!",		"ありがとう！",			71,	10,	10,	14400),
		new SpecialOrderData(58, 58, 	3050,	7,		"Hey there! Let me know if you ever need me to get an item for you. By the way, I'm looking for {1} {0}. Does a reward of {2} sound good?", 			"アイテムが必要な時はいつでも声かけてくれよな！\nところで{0}を{1}個欲しいんだ。報酬は{2}でどうかな？",		"Thanks!",		"ありがとう！",			72,	10,	10,	11400),
		new SpecialOrderData(59, 59, 	3250,	7,		"Hey there! Let me know if you ever need me to get an item for you. By the way, I'm looking for {1} {0}. Does a reward of {2} sound good?", 			"アイテムが必要な時はいつでも声かけてくれよな！\nところで{0}を{1}個欲しいんだ。報酬は{2}でどうかな？",		"Thanks!",		"ありがとう！",			73,	10,	10,	12000),
		new SpecialOrderData(60, 60, 	3450,	7,		"Hey there! Let me know if you ever need me to get an item for you. By the way, I'm looking for {1} {0}. Does a reward of {2} sound good?", 			"アイテムが必要な時はいつでも声かけてくれよな！\nところで{0}を{1}個欲しいんだ。報酬は{2}でどうかな？",		"Thanks!",		"ありがとう！",			141,	10,	10,	8400),
		new SpecialOrderData(61, 61, 	3600,	7,		"Hey there! Let me know if you ever need me to get an item for you. By the way, I'm looking for {1} {0}. Does a reward of {2} sound good?", 			"アイテムが必要な時はいつでも声かけてくれよな！\nところで{0}を{1}個欲しいんだ。報酬は{2}でどうかな？",		"Thanks!",		"ありがとう！",			49,	10,	10,	14400),
		new SpecialOrderData(62, 62, 	3700,	7,		"Hey there! Let me know if you ever need me to get an item for you. By the way, I'm looking for {1} {0}. Does a reward of {2} sound good?", 			"アイテムが必要な時はいつでも声かけてくれよな！\nところで{0}を{1}個欲しいんだ。報酬は{2}でどうかな？",		"Thanks!",		"ありがとう！",			56,	10,	10,	9600),
		new SpecialOrderData(63, 63, 	3750,	7,		"Hey there! Let me know if you ever need me to get an item for you. By the way, I'm looking for {1} {0}. Does a reward of {2} sound good?", 			"アイテムが必要な時はいつでも声かけてくれよな！\nところで{0}を{1}個欲しいんだ。報酬は{2}でどうかな？",		"Thanks!",		"ありがとう！",			15,	10,	10,	4800),
		new SpecialOrderData(64, 64, 	3800,	8,		"Are you used to your work by now?\nWould it be possible for me to get {1} {0} for {2}?", 																						"仕事には慣れてきたかい？\n{0}を{1}個用意してもらえるかな？報酬は{2}でどうだい？",	"Thank you, you've been a great help. I will introduce your shop to other people. ",	"助かったよ、ありがとう。他の人にも宣伝しておくよ。",	9,	20,	10,	4320),
		new SpecialOrderData(65, 65, 	4000,	8,		"Would it be possible for me to get {1} {0} for {2}?", 																															"{0}を{1}個用意してもらえるかな？報酬は{2}でどうだい？",	"Thank you, you've been a great help.",	"助かったよ、ありがとう。",		100,	20,	10,	2400),
		new SpecialOrderData(66, 66, 	4200,	8,		"Would it be possible for me to get {1} {0} for {2}?", 																															"{0}を{1}個用意してもらえるかな？報酬は{2}でどうだい？",	"Thank you, you've been a great help.",	"助かったよ、ありがとう。",		121,	20,	10,	2160),
		new SpecialOrderData(67, 67, 	4400,	8,		"Would it be possible for me to get {1} {0} for {2}?", 																															"{0}を{1}個用意してもらえるかな？報酬は{2}でどうだい？",	"Thank you, you've been a great help.",	"助かったよ、ありがとう。",		120,	20,	10,	4080),
		new SpecialOrderData(68, 68, 	4600,	8,		"Would it be possible for me to get {1} {0} for {2}?", 																															"{0}を{1}個用意してもらえるかな？報酬は{2}でどうだい？",	"Thank you, you've been a great help.",	"助かったよ、ありがとう。",		122,	20,	10,	2880),
		new SpecialOrderData(69, 69, 	4800,	8,		"Would it be possible for me to get {1} {0} for {2}?", 																															"{0}を{1}個用意してもらえるかな？報酬は{2}でどうだい？",	"Thank you, you've been a great help.",	"助かったよ、ありがとう。",		88,	20,	10,	1920),
		new SpecialOrderData(70, 70, 	5000,	8,		"Would it be possible for me to get {1} {0} for {2}?", 																															"{0}を{1}個用意してもらえるかな？報酬は{2}でどうだい？",	"Thank you, you've been a great help.",	"助かったよ、ありがとう。",		96,	20,	10,	1920),
		new SpecialOrderData(71, 71, 	5200,	8,		"Would it be possible for me to get {1} {0} for {2}?", 																															"{0}を{1}個用意してもらえるかな？報酬は{2}でどうだい？",	"Thank you, you've been a great help.",	"助かったよ、ありがとう。",		157,	20,	10,	2400),
		new SpecialOrderData(72, 72, 	3850,	9,		"Would it be possible for me to get {1} {0}? I am willing to pay {2} for them. ", 																								"{0}を{1}個用意してくれるかい？報酬は{2}ほどで依頼したいんだが。",		"Thanks!",			"ありがとう！",		20,	20,	10,	2880),
		new SpecialOrderData(73, 73, 	4050,	9,		"Would it be possible for me to get {1} {0}? I am willing to pay {2} for them. ", 																								"{0}を{1}個用意してくれるかい？報酬は{2}ほどで依頼したいんだが。",		"Thanks!",			"ありがとう！",		133,	20,	10,	9600),
		new SpecialOrderData(74, 74, 	4250,	9,		"Would it be possible for me to get {1} {0}? I am willing to pay {2} for them. ", 																								"{0}を{1}個用意してくれるかい？報酬は{2}ほどで依頼したいんだが。",		"Thanks!",			"ありがとう！",		138,	20,	10,	2400),
		new SpecialOrderData(75, 75, 	4450,	9,		"Would it be possible for me to get {1} {0}? I am willing to pay {2} for them. ", 																								"{0}を{1}個用意してくれるかい？報酬は{2}ほどで依頼したいんだが。",		"Thanks!",			"ありがとう！",		74,	20,	10,	7200),
		new SpecialOrderData(76, 76, 	4650,	9,		"Would it be possible for me to get {1} {0}? I am willing to pay {2} for them. ", 																								"{0}を{1}個用意してくれるかい？報酬は{2}ほどで依頼したいんだが。",		"Thanks!",			"ありがとう！",		79,	20,	10,	9600),
		new SpecialOrderData(77, 77, 	4850,	9,		"Would it be possible for me to get {1} {0}? I am willing to pay {2} for them. ", 																								"{0}を{1}個用意してくれるかい？報酬は{2}ほどで依頼したいんだが。",		"Thanks!",			"ありがとう！",		56,	10,	10,	9600),
		new SpecialOrderData(78, 78, 	5050,	9,		"Would it be possible for me to get {1} {0}? I am willing to pay {2} for them. ", 																								"{0}を{1}個用意してくれるかい？報酬は{2}ほどで依頼したいんだが。",		"Thanks!",			"ありがとう！",		156,	30,	10,	3240),
		new SpecialOrderData(79, 79, 	5250,	9,		"Would it be possible for me to get {1} {0}? I am willing to pay {2} for them. ", 																								"{0}を{1}個用意してくれるかい？報酬は{2}ほどで依頼したいんだが。",		"Thanks!",			"ありがとう！",		150,	10,	10,	12000),
		new SpecialOrderData(80, 80, 	3900,	10,	"I have heard that you are rather trustworthy.\nWould you be willing to sell me {1} {0} for {2}?", 															"あんたが信頼できるって噂をきいてね。\n{2}で{0}を{1}個ほど欲しいんだけど、お願いできるかしら？",		"Thank you very much.",			"ありがとうございます。",		29,	25,	10,	1800),
		new SpecialOrderData(81, 81, 	4100,	10,	"Would you be willing to sell me {1} {0} for {2}?", 																															"{2}で{0}を{1}個ほど欲しいんだけど、お願いできるかしら？",		"Thank you very much.",			"ありがとうございます。",		128,	25,	10,	16500),
		new SpecialOrderData(82, 82, 	4300,	10,	"Would you be willing to sell me {1} {0} for {2}?", 																															"{2}で{0}を{1}個ほど欲しいんだけど、お願いできるかしら？",		"Thank you very much.",			"ありがとうございます。",		131,	25,	10,	6000),
		new SpecialOrderData(83, 83, 	4500,	10,	"Would you be willing to sell me {1} {0} for {2}?", 																															"{2}で{0}を{1}個ほど欲しいんだけど、お願いできるかしら？",		"Thank you very much.",			"ありがとうございます。",		39,	25,	10,	4500),
		new SpecialOrderData(84, 84, 	4700,	10,	"Would you be willing to sell me {1} {0} for {2}?", 																															"{2}で{0}を{1}個ほど欲しいんだけど、お願いできるかしら？",		"Thank you very much.",			"ありがとうございます。",		129,	25,	10,	6000),
		new SpecialOrderData(85, 85, 	4900,	10,	"Would you be willing to sell me {1} {0} for {2}?", 																															"{2}で{0}を{1}個ほど欲しいんだけど、お願いできるかしら？",		"Thank you very much.",			"ありがとうございます。",		113,	25,	10,	7500),
		new SpecialOrderData(86, 86, 	5100,	10,	"Would you be willing to sell me {1} {0} for {2}?", 																															"{2}で{0}を{1}個ほど欲しいんだけど、お願いできるかしら？",		"Thank you very much.",			"ありがとうございます。",		147,	25,	10,	4500),
		new SpecialOrderData(87, 87, 	5300,	10,	"Would you be willing to sell me {1} {0} for {2}?", 																															"{2}で{0}を{1}個ほど欲しいんだけど、お願いできるかしら？",		"Thank you very much.",			"ありがとうございます。",		19,	25,	10,	21000),
		new SpecialOrderData(88, 88, 	3950,	11,	"I have heard that you are able to get the items that I want.\nI would like to get {1} {0} for {2}. Would you be able to help me with that?", 												"頼めば欲しいものが手に入るって聞いたんで、依頼してもいいかな？\n{0}を{1}個、{2}で欲しいんだ。頼めるかい？",		"Thank you very much! That is extremely helpful. ",		"ありがとう！助かったよ。",	13,	10,	10,	1800),
		new SpecialOrderData(89, 89, 	4150,	11,	"I would like to get {1} {0} for {2}. Would you be able to help me with that?", 								"{0}を{1}個、{2}で欲しいんだ。頼めるかい？",		"Thank you very much! That is extremely helpful. ",		"ありがとう！助かったよ。",		14,	10,	10,	2400),
		new SpecialOrderData(90, 90, 	4350,	11,	"I would like to get {1} {0} for {2}. Would you be able to help me with that?", 								"{0}を{1}個、{2}で欲しいんだ。頼めるかい？",		"Thank you very much! That is extremely helpful. ",		"ありがとう！助かったよ。",		15,	10,	10,	4800),
		new SpecialOrderData(91, 91, 	4550,	11,	"I would like to get {1} {0} for {2}. Would you be able to help me with that?", 								"{0}を{1}個、{2}で欲しいんだ。頼めるかい？",		"Thank you very much! That is extremely helpful. ",		"ありがとう！助かったよ。",		28,	1,	10,	180),
		new SpecialOrderData(92, 92, 	4750,	11,	"I would like to get {1} {0} for {2}. Would you be able to help me with that?", 								"{0}を{1}個、{2}で欲しいんだ。頼めるかい？",		"Thank you very much! That is extremely helpful. ",		"ありがとう！助かったよ。",		13,	30,	10,	5400),
		new SpecialOrderData(93, 93, 	4950,	11,	"I would like to get {1} {0} for {2}. Would you be able to help me with that?", 								"{0}を{1}個、{2}で欲しいんだ。頼めるかい？",		"Thank you very much! That is extremely helpful. ",		"ありがとう！助かったよ。",		14,	30,	10,	7200),
		new SpecialOrderData(94, 94, 	5150,	11,	"I would like to get {1} {0} for {2}. Would you be able to help me with that?", 								"{0}を{1}個、{2}で欲しいんだ。頼めるかい？",		"Thank you very much! That is extremely helpful. ",		"ありがとう！助かったよ。",		15,	30,	10,	14400),
		new SpecialOrderData(95, 95, 	5350,	11,	"I would like to get {1} {0} for {2}. Would you be able to help me with that?", 								"{0}を{1}個、{2}で欲しいんだ。頼めるかい？",		"Thank you very much! That is extremely helpful. ",		"ありがとう！助かったよ。",		33,	1,	10,	600),
		new SpecialOrderData(96, 96, 	5400,	12,	"So this is the legendary shop, huh? \nThey say you can get {1} {0} for{2}?", 																					"ここが噂の店かい？\n{0}を{1}個 {2}で用意してくれるかい？",	"Just what I wanted! Thanks!",	"期待どおりだ、ありがとう！",	77,	30,	10,	2880),
		new SpecialOrderData(97, 97, 	5600,	12,	"They say you can get {1} {0} for{2}?", 																														"{0}を{1}個 {2}で用意してくれるかい？",	"Just what I wanted! Thanks!",	"期待どおりだ、ありがとう！",	20,	30,	10,	4320),
		new SpecialOrderData(98, 98, 	5800,	12,	"They say you can get {1} {0} for{2}?", 																														"{0}を{1}個 {2}で用意してくれるかい？",	"Just what I wanted! Thanks!",	"期待どおりだ、ありがとう！",	22,	30,	10,	18000),
		new SpecialOrderData(99, 99, 	6000,	12,	"They say you can get {1} {0} for{2}?", 																														"{0}を{1}個 {2}で用意してくれるかい？",	"Just what I wanted! Thanks!",	"期待どおりだ、ありがとう！",	154,	20,	10,	9600),
		new SpecialOrderData(100, 100,	6200,	12,	"They say you can get {1} {0} for{2}?", 																														"{0}を{1}個 {2}で用意してくれるかい？",	"Just what I wanted! Thanks!",	"期待どおりだ、ありがとう！",	155,	20,	10,	12000),
		new SpecialOrderData(101, 101,	6400,	12,	"They say you can get {1} {0} for{2}?", 																														"{0}を{1}個 {2}で用意してくれるかい？",	"Just what I wanted! Thanks!",	"期待どおりだ、ありがとう！",	46,	5,	10,	3600),
		new SpecialOrderData(102, 102,	6600,	12,	"I want a strong sword.\nThey say you can get {1} {0} for{2}?", 																								"強い剣が欲しいんだ。\n{0}を{1}個 {2}で用意してくれるかい？",		"Just what I wanted! Thanks!",	"期待どおりだ、ありがとう！",	42,	5,	10,	9000),
		new SpecialOrderData(103, 103,	6800,	12,	"I want a strong sword.\nThey say you can get {1} {0} for{2}?", 																								"強い剣が欲しいんだ。\n{0}を{1}個 {2}で用意してくれるかい？",		"Just what I wanted! Thanks!",	"期待どおりだ、ありがとう！",	35,	5,	10,	12000),
		new SpecialOrderData(104, 104,	5450,	13,	"Hmm... I've heard much about you. \nI'm looking for {1} {0}, might you be able to accommodate me? I'd offer you {2} for your efforts?", 			"ふむ…お主の良い評判は聞いているよ。\n{0}が{1}個欲しいんじゃが、お願いできるかい？報酬は{2}でどうじゃ？",	"Thank you, dear.",	"すまないね。",	118,	10,	10,	12000),
		new SpecialOrderData(105, 105,	5650,	13,	"I'm looking for {1} {0}, might you be able to accommodate me? I'd offer you {2} for your efforts?", 											"{0}が{1}個欲しいんじゃが、お願いできるかい？報酬は{2}でどうじゃ？",	"Thank you, dear.",	"すまないね。",	128,	20,	10,	13200),
		new SpecialOrderData(106, 106,	5850,	13,	"I'm looking for {1} {0}, might you be able to accommodate me? I'd offer you {2} for your efforts?", 											"{0}が{1}個欲しいんじゃが、お願いできるかい？報酬は{2}でどうじゃ？",	"Thank you, dear.",	"すまないね。",	131,	30,	10,	7200),
		new SpecialOrderData(107, 107,	6050,	13,	"I'm looking for {1} {0}, might you be able to accommodate me? I'd offer you {2} for your efforts?", 											"{0}が{1}個欲しいんじゃが、お願いできるかい？報酬は{2}でどうじゃ？",	"Thank you, dear.",	"すまないね。",	30,	20,	10,	6720),
		new SpecialOrderData(108, 108,	6250,	13,	"I'm looking for {1} {0}, might you be able to accommodate me? I'd offer you {2} for your efforts?", 											"{0}が{1}個欲しいんじゃが、お願いできるかい？報酬は{2}でどうじゃ？",	"Thank you, dear.",	"すまないね。",	76,	10,	10,	7200),
		new SpecialOrderData(109, 109,	6450,	13,	"I'm looking for {1} {0}, might you be able to accommodate me? I'd offer you {2} for your efforts?", 											"{0}が{1}個欲しいんじゃが、お願いできるかい？報酬は{2}でどうじゃ？",	"Thank you, dear.",	"すまないね。",	159,	10,	10,	4800),
		new SpecialOrderData(110, 110,	6650,	13,	"I'm looking for {1} {0}, might you be able to accommodate me? I'd offer you {2} for your efforts?", 											"{0}が{1}個欲しいんじゃが、お願いできるかい？報酬は{2}でどうじゃ？",	"Thank you, dear.",	"すまないね。",	114,	3,	10,	10800),
		new SpecialOrderData(111, 111,	6850,	13,	"I'm looking for {1} {0}, might you be able to accommodate me? I'd offer you {2} for your efforts?", 											"{0}が{1}個欲しいんじゃが、お願いできるかい？報酬は{2}でどうじゃ？",	"Thank you, dear.",	"すまないね。",	151,	3,	10,	9000),
		new SpecialOrderData(112, 112,	5500,	14,	"I've heard you have all sorts of great things here. \nCould you hook me up with {1} {0} for {2}?", 												"この店ではいろんなものが揃うって聞いたよ。\n{0}を{1}個、{2}で用意ってできる？",	"Your reputation precedes you! Thanks.",	"評判通りだね！ありがとう。",	107,	30,	10,	7200),
		new SpecialOrderData(113, 113,	5700,	14,	"Could you hook me up with {1} {0} for {2}?", 																													"{0}を{1}個、{2}で用意ってできる？",	"Your reputation precedes you! Thanks.",	"評判通りだね！ありがとう。",	19,	10,	10,	8400),
		new SpecialOrderData(114, 114,	5900,	14,	"Could you hook me up with {1} {0} for {2}?", 																													"{0}を{1}個、{2}で用意ってできる？",	"Your reputation precedes you! Thanks.",	"評判通りだね！ありがとう。",	74,	25,	10,	9000),
		new SpecialOrderData(115, 115,	6100,	14,	"Could you hook me up with {1} {0} for {2}?", 																													"{0}を{1}個、{2}で用意ってできる？",	"Your reputation precedes you! Thanks.",	"評判通りだね！ありがとう。",	79,	20,	10,	9600),
		new SpecialOrderData(116, 116,	6300,	14,	"Could you hook me up with {1} {0} for {2}?", 																													"{0}を{1}個、{2}で用意ってできる？",	"Your reputation precedes you! Thanks.",	"評判通りだね！ありがとう。",	133,	30,	10,	14400),
		new SpecialOrderData(117, 117,	6500,	14,	"Could you hook me up with {1} {0} for {2}?", 																													"{0}を{1}個、{2}で用意ってできる？",	"Your reputation precedes you! Thanks.",	"評判通りだね！ありがとう。",	144,	10,	10,	9000),
		new SpecialOrderData(118, 118,	6700,	14,	"Could you hook me up with {1} {0} for {2}?", 																													"{0}を{1}個、{2}で用意ってできる？",	"Your reputation precedes you! Thanks.",	"評判通りだね！ありがとう。",	56,	10,	10,	9600),
		new SpecialOrderData(119, 119,	6900,	14,	"Could you hook me up with {1} {0} for {2}?", 																													"{0}を{1}個、{2}で用意ってできる？",	"Your reputation precedes you! Thanks.",	"評判通りだね！ありがとう。",	117,	10,	10,	18000),
		new SpecialOrderData(120, 120,	5550,	15,	"What a lovely shop. \nI'd like {0} {1}. Would you accept {2} for it?", 																							"素敵なお店ね。{0}を{1}個欲しいのよ。報酬{2}でお願いできるかしら？",	"Thank you.",	"ありがとうね。",		78,	10,	10,	1800),
		new SpecialOrderData(121, 121,	5750,	15,	"I'd like {0} {1}. Would you accept {2} for it?", 																												"{0}を{1}個欲しいのよ。報酬{2}でお願いできるかしら？",	"Thank you.",	"ありがとうね。",		136,	10,	10,	4800),
		new SpecialOrderData(122, 122,	5950,	15,	"I'd like {0} {1}. Would you accept {2} for it?", 																												"{0}を{1}個欲しいのよ。報酬{2}でお願いできるかしら？",	"Thank you.",	"ありがとうね。",		148,	10,	10,	2400),
		new SpecialOrderData(123, 123,	6150,	15,	"I'd like {0} {1}. Would you accept {2} for it?", 																												"{0}を{1}個欲しいのよ。報酬{2}でお願いできるかしら？",	"Thank you.",	"ありがとうね。",		113,	20,	10,	6000),
		new SpecialOrderData(124, 124,	6350,	15,	"I'd like {0} {1}. Would you accept {2} for it?", 																												"{0}を{1}個欲しいのよ。報酬{2}でお願いできるかしら？",	"Thank you.",	"ありがとうね。",		127,	35,	10,	10500),
		new SpecialOrderData(125, 125,	6550,	15,	"I'd like {0} {1}. Would you accept {2} for it?", 																												"{0}を{1}個欲しいのよ。報酬{2}でお願いできるかしら？",	"Thank you.",	"ありがとうね。",		137,	20,	10,	14400),
		new SpecialOrderData(126, 126, 	6750,	15,	"I'd like {0} {1}. Would you accept {2} for it?", 																												"{0}を{1}個欲しいのよ。報酬{2}でお願いできるかしら？",	"Thank you.",	"ありがとうね。",		2,	20,	10,	15600),
		new SpecialOrderData(127, 127,	6950,	15,	"I'd like {0} {1}. Would you accept {2} for it?", 																												"{0}を{1}個欲しいのよ。報酬{2}でお願いできるかしら？",	"Thank you.",	"ありがとうね。",		114,	5,	10,	18000),
		new SpecialOrderData(128, 128,	7000,	16,	"I have a request. Could you give me {1} {0} ? I can offer you {2} in return.", 																				"頼みたいことがあるんだ。{0} {1}個を用意してもらえるか。報酬は{2}でお願いしたい。",	"You've really helped me out.",	"助かったよ。",	41,	30,	10,	18000),
		new SpecialOrderData(129, 129,	7200,	16,	"Could you give me {1} {0} ? I can offer you {2} in return.", 																									"{0} {1}個を用意してもらえるか。報酬は{2}でお願いしたい。",	"You've really helped me out.",	"助かったよ。",	33,	30,	10,	18000),
		new SpecialOrderData(130, 130,	7400,	16,	"Excuse me, I have a personal matter to attend to. \nCould you give me {1} {0} ? I can offer you {2} in return.", 								"個人的な要件で申し訳ないのだが、{0} {1}個を用意してもらえるか。報酬は{2}でお願いしたい。",	"You've really helped me out.",	"助かったよ。",	108,	1,	10,	1920),
		new SpecialOrderData(131, 131,	7600,	16,	"Could you give me {1} {0} ? I can offer you {2} in return.", 																									"{0} {1}個を用意してもらえるか。報酬は{2}でお願いしたい。",	"You've really helped me out.",	"助かったよ。",	62,	30,	10,	14400),
		new SpecialOrderData(132, 132,	7800,	16,	"Could you give me {1} {0} ? I can offer you {2} in return.", 																									"{0} {1}個を用意してもらえるか。報酬は{2}でお願いしたい。",	"You've really helped me out.",	"助かったよ。",	64,	30,	10,	18000),
		new SpecialOrderData(133, 133,	8000,	16,	"Could you give me {1} {0} ? I can offer you {2} in return.", 																									"{0} {1}個を用意してもらえるか。報酬は{2}でお願いしたい。",	"You've really helped me out.",	"助かったよ。",	65,	30,	10,	18000),
		new SpecialOrderData(134, 134,	8200,	16,	"I'd like to treat my subordinate.\nCould you give me {1} {0} ? I can offer you {2} in return.", 												"部下に振る舞いたいんだ。{0} {1}個を用意してもらえるか。報酬は{2}でお願いしたい。",		"You've really helped me out.",	"助かったよ。",	100,	50,	10,	6000),
		new SpecialOrderData(135, 135,	8400,	16,	"Could you give me {1} {0} ? I can offer you {2} in return.", 																									"{0} {1}個を用意してもらえるか。報酬は{2}でお願いしたい。",	"You've really helped me out.",	"助かったよ。",	63,	30,	10,	27000),
		new SpecialOrderData(136, 136,	7050,	17,	"The holy spirit has led me here.\nI'd like to procure {1} {0}. I can offer you {2}, what do you think?", 										"神に導かれて来ました。{0}を{1}個手に入れたいと考えています。報酬は{2}でいかがでしょうか？",	"Thank you. May the holy spirit bless you with divine protection.",	"ありがとう。あなたに神のご加護がありますように。",	30,	50,	10,	16800),
		new SpecialOrderData(137, 137,	7250,	17,	"I'd like to procure {1} {0}. I can offer you {2}, what do you think?", 														"{0}を{1}個手に入れたいと考えています。報酬は{2}でいかがでしょうか？",	"Thank you. May the holy spirit bless you with divine protection.",	"ありがとう。あなたに神のご加護がありますように。",	76,	20,	10,	14400),
		new SpecialOrderData(138, 138,	7450,	17,	"I'd like to procure {1} {0}. I can offer you {2}, what do you think?", 														"{0}を{1}個手に入れたいと考えています。報酬は{2}でいかがでしょうか？",	"Thank you. May the holy spirit bless you with divine protection.",	"ありがとう。あなたに神のご加護がありますように。",	123,	10,	10,	15600),
		new SpecialOrderData(139, 139,	7650,	17,	"I'd like to procure {1} {0}. I can offer you {2}, what do you think?", 														"{0}を{1}個手に入れたいと考えています。報酬は{2}でいかがでしょうか？",	"Thank you. May the holy spirit bless you with divine protection.",	"ありがとう。あなたに神のご加護がありますように。",	125,	10,	10,	16800),
		new SpecialOrderData(140, 140,	7850,	17,	"I'd like to procure {1} {0}. I can offer you {2}, what do you think?", 														"{0}を{1}個手に入れたいと考えています。報酬は{2}でいかがでしょうか？",	"Thank you. May the holy spirit bless you with divine protection.",	"ありがとう。あなたに神のご加護がありますように。",	126,	10,	10,	17400),
		new SpecialOrderData(141, 141,	8050,	17,	"I'd like to procure {1} {0}. I can offer you {2}, what do you think?", 														"{0}を{1}個手に入れたいと考えています。報酬は{2}でいかがでしょうか？",	"Thank you. May the holy spirit bless you with divine protection.",	"ありがとう。あなたに神のご加護がありますように。",	124,	10,	10,	19800),
		new SpecialOrderData(142, 142,	8250,	17,	"I'd like to procure {1} {0}. I can offer you {2}, what do you think?", 														"{0}を{1}個手に入れたいと考えています。報酬は{2}でいかがでしょうか？",	"Thank you. May the holy spirit bless you with divine protection.",	"ありがとう。あなたに神のご加護がありますように。",	143,	10,	10,	14400),
		new SpecialOrderData(143, 143,	8450,	17,	"I'd like to procure {1} {0}. I can offer you {2}, what do you think?", 														"{0}を{1}個手に入れたいと考えています。報酬は{2}でいかがでしょうか？",	"Thank you. May the holy spirit bless you with divine protection.",	"ありがとう。あなたに神のご加護がありますように。",	159,	30,	10,	14400),
		new SpecialOrderData(144, 144,	7100,	18,	"This shops been all the rage lately.\nGet me {1} {0}. I'll give you {2} for it.", 																"ここが近頃評判の店ね。{0}を{1}個用意して。報酬は{2}ね。",	"Thanks!",	"ありがとう！",	152,	10,	10,	2400),
		new SpecialOrderData(145, 145,	7300,	18,	"Get me {1} {0}. I'll give you {2} for it.", 																													"{0}を{1}個用意して。報酬は{2}ね。",	"Thanks!",	"ありがとう！",	40,	10,	10,	3600),
		new SpecialOrderData(146, 146,	7500,	18,	"Get me {1} {0}. I'll give you {2} for it.", 																													"{0}を{1}個用意して。報酬は{2}ね。",	"Thanks!",	"ありがとう！",	148,	30,	10,	7200),
		new SpecialOrderData(147, 147,	7700,	18,	"Get me {1} {0}. I'll give you {2} for it.", 																													"{0}を{1}個用意して。報酬は{2}ね。",	"Thanks!",	"ありがとう！",	149,	30,	10,	9000),
		new SpecialOrderData(148, 148,	7900,	18,	"Get me {1} {0}. I'll give you {2} for it.", 																													"{0}を{1}個用意して。報酬は{2}ね。",	"Thanks!",	"ありがとう！",	136,	20,	10,	9600),
		new SpecialOrderData(149, 149,	8100,	18,	"Get me {1} {0}. I'll give you {2} for it.", 																													"{0}を{1}個用意して。報酬は{2}ね。",	"Thanks!",	"ありがとう！",	27,	10,	10,	960),
		new SpecialOrderData(150, 150,	8300,	18,	"Get me {1} {0}. I'll give you {2} for it.", 																													"{0}を{1}個用意して。報酬は{2}ね。",	"Thanks!",	"ありがとう！",	91,	10,	10,	840),
		new SpecialOrderData(151, 151,	8500,	18,	"Get me {1} {0}. I'll give you {2} for it.", 																													"{0}を{1}個用意して。報酬は{2}ね。",	"Thanks! Let's keep this a secret from my dad, alright?",	"ありがとう！お父様には秘密にしておいてね♪",	79,	1,	10,	480),
		new SpecialOrderData(152, 152,	7150,	19,	"Well, this shop looks quite fine indeed. \nCould I get {1} {0} for {2}?", 														"なかなか良さそうな店だな。{0}が{1}個は{2}で手に入るかな？",	"Just as I hoped.",	"期待どおりだな",	111,	30,	10,	3600),
		new SpecialOrderData(153, 153,	7350,	19,	"Could I get {1} {0} for {2}?", 																														"{0}が{1}個は{2}で手に入るかな？",	"Just as I hoped.",	"期待どおりだな",	9,	50,	10,	10800),
		new SpecialOrderData(154, 154,	7550,	19,	"Could I get {1} {0} for {2}?", 																														"{0}が{1}個は{2}で手に入るかな？",	"Just as I hoped.",	"期待どおりだな",	2,	30,	10,	23400),
		new SpecialOrderData(155, 155,	7750,	19,	"Could I get {1} {0} for {2}?", 																														"{0}が{1}個は{2}で手に入るかな？",	"Just as I hoped.",	"期待どおりだな",	39,	50,	10,	9000),
		new SpecialOrderData(156, 156,	7950,	19,	"Could I get {1} {0} for {2}?", 																														"{0}が{1}個は{2}で手に入るかな？",	"Just as I hoped.",	"期待どおりだな",	70,	20,	10,	20400),
		new SpecialOrderData(157, 157,	8150,	19,	"Could I get {1} {0} for {2}?", 																														"{0}が{1}個は{2}で手に入るかな？",	"Just as I hoped.",	"期待どおりだな",	72,	20,	10,	22800),
		new SpecialOrderData(158, 158,	8350,	19,	"Could I get {1} {0} for {2}?", 																														"{0}が{1}個は{2}で手に入るかな？",	"Just as I hoped.",	"期待どおりだな",	73,	20,	10,	24000),
		new SpecialOrderData(159, 159,	8550,	19,	"Could I get {1} {0} for {2}?", 																														"{0}が{1}個は{2}で手に入るかな？",	"Just as I hoped.",	"期待どおりだな",	71,	20,	10,	28800),
		new SpecialOrderData(160, 160,	8600,	20,	"Perhaps this is the shop Princess spoke of. \nMight I bother you for {1} {0}? Would {2} serve as proper compensation?", 					"姫が話していたのはこの店かしら。\n{0} {1}個を用意してくださる？報酬は{2}でいかが？",	"You have my gratitude.",	"感謝いたしますわ。",	132,	50,	10,	6000),
		new SpecialOrderData(161, 161,	8700,	20,	"Might I bother you for {1} {0}? Would {2} serve as proper compensation?", 														"{0} {1}個を用意してくださる？報酬は{2}でいかが？",	"You have my gratitude.",	"感謝いたしますわ。",	48,	50,	10,	48000),
		new SpecialOrderData(162, 162,	8800,	20,	"Might I bother you for {1} {0}? Would {2} serve as proper compensation?", 														"{0} {1}個を用意してくださる？報酬は{2}でいかが？",	"You have my gratitude.",	"感謝いたしますわ。",	40,	50,	10,	18000),
		new SpecialOrderData(163, 163,	8900,	20,	"Might I bother you for {1} {0}? Would {2} serve as proper compensation?", 														"{0} {1}個を用意してくださる？報酬は{2}でいかが？",	"You have my gratitude.",	"感謝いたしますわ。",	130,	50,	10,	12000),
		new SpecialOrderData(164, 164,	9000,	20,	"Might I bother you for {1} {0}? Would {2} serve as proper compensation?", 														"{0} {1}個を用意してくださる？報酬は{2}でいかが？",	"You have my gratitude.",	"感謝いたしますわ。",	149,	50,	10,	15000),
		new SpecialOrderData(165, 165,	9100,	20,	"Might I bother you for {1} {0}? Would {2} serve as proper compensation?", 														"{0} {1}個を用意してくださる？報酬は{2}でいかが？",	"You have my gratitude.",	"感謝いたしますわ。",	56,	50,	10,	48000),
		new SpecialOrderData(166, 166,	9200,	20,	"Might I bother you for {1} {0}? Would {2} serve as proper compensation?", 														"{0} {1}個を用意してくださる？報酬は{2}でいかが？",	"You have my gratitude.",	"感謝いたしますわ。",	109,	50,	10,	42000),
		new SpecialOrderData(167, 167,	9300,	20,	"Might I bother you for {1} {0}? Would {2} serve as proper compensation?", 														"{0} {1}個を用意してくださる？報酬は{2}でいかが？",	"You have my gratitude.",	"感謝いたしますわ。",	108,	50,	10,	96000),
		new SpecialOrderData(168, 168,	8650,	21,	"I have heard much of this shop. Perhaps you can fulfill my request.\n Prepare {1} {0} for me. I will give you {2}.", 								"この店の評判は聞いているぞ。予の頼みを聞いてくれるか。\n{0}を{1}個用意するのじゃ。報酬は{2}だ。",	"Indeed. You have earned my praise.",	"うむ。褒めてつかわす。",		49,	50,	10,	72000),
		new SpecialOrderData(169, 169,	8750,	21,	"Prepare {1} {0} for me. I will give you {2}.", 																								"{0}を{1}個用意するのじゃ。報酬は{2}だ。",	"Indeed. You have earned my praise.",	"うむ。褒めてつかわす。",	50,	50,	10,	120000),
		new SpecialOrderData(170, 170,	8850,	21,	"Prepare {1} {0} for me. I will give you {2}.\nHowever, not a word of this transaction to anyone, you hear?", 								"{0}を{1}個用意するのじゃ。報酬は{2}だ。ただ、この注文は他言無用ぞ。",	"Indeed. You have earned my praise.",	"うむ。褒めてつかわす。",	55,	1,	10,	250),
		new SpecialOrderData(171, 171,	8950,	21,	"Prepare {1} {0} for me. I will give you {2}.", 																								"{0}を{1}個用意するのじゃ。報酬は{2}だ。",	"Indeed. You have earned my praise.",	"うむ。褒めてつかわす。",	123,	50,	10,	78000),
		new SpecialOrderData(172, 172,	9050,	21,	"Prepare {1} {0} for me. I will give you {2}.", 																								"{0}を{1}個用意するのじゃ。報酬は{2}だ。",	"Indeed. You have earned my praise.",	"うむ。褒めてつかわす。",	125,	50,	10,	84000),
		new SpecialOrderData(173, 173,	9150,	21,	"Prepare {1} {0} for me. I will give you {2}.", 																								"{0}を{1}個用意するのじゃ。報酬は{2}だ。",	"Indeed. You have earned my praise.",	"うむ。褒めてつかわす。",	126,	50,	10,	87000),
		new SpecialOrderData(174, 174,	9250,	21,	"Prepare {1} {0} for me. I will give you {2}.", 																								"{0}を{1}個用意するのじゃ。報酬は{2}だ。",	"Indeed. You have earned my praise.",	"うむ。褒めてつかわす。",	124,	50,	10,	99000),
		new SpecialOrderData(175, 175,	9350,	21,	"Prepare {1} {0} for me. I will give you {2}.", 																								"{0}を{1}個用意するのじゃ。報酬は{2}だ。",	"Indeed. You have earned my praise.",	"うむ。褒めてつかわす。",	44,	50,	10,	108000)
	};

	/// <summary>
	/// OnEnable and order_active place this camera at ManagerScript.camera_pos and set its field of
	/// view.
	/// </summary>
	public Camera maincamera;
	/// <summary>
	/// Object whose ManagerScript gets DataSaveManagerScript after each flag or reward change made
	/// here.
	/// </summary>
	public GameObject managerobject;
	
	/// <summary>
	/// Panel of the normal list. When it is not active in the hierarchy, a changed or new order
	/// lights button_nomal_attention instead of being seen directly.
	/// </summary>
	public GameObject normal_order;
	/// <summary>
	/// Parent of the normal rows. OrderlistUpdate destroys and recreates all its children and sets
	/// its height; order_active and order_inactive look rows up in it by the name
	/// Order&lt;index&gt;.
	/// </summary>
	public GameObject normal_order_list_content;
	public GameObject special_order;
	/// <summary>
	/// Parent of the special rows and customer headers. order_active sets its anchoredPosition to
	/// scroll to the pending special order.
	/// </summary>
	public GameObject special_order_list_content;
	
	/// <summary>
	/// Marker that Update turns on or off each frame to match attention_flag.
	/// </summary>
	public GameObject order_attention;
	/// <summary>
	/// Raised when an order is revealed or completed and cleared by order_active. Because Update
	/// mirrors it every frame, setting it is enough to show order_attention.
	/// </summary>
	public bool attention_flag;
	
	/// <summary>
	/// Button images are chosen by ManagerScript.setting_lang: 0 selects the _ja sprite and any
	/// other value the _en one, the same test used for every text here.
	/// </summary>
	public Sprite ui_order_list_reward_ja;
	public Sprite ui_order_list_reward_en;
	public Sprite ui_order_list_delivery_ja;
	public Sprite ui_order_list_delivery_en;
	
	/// <summary>
	/// Element 0 is the face in the delivery order popup; face_joy[0] replaces it after a delivery.
	/// </summary>
	public Sprite[] face_normal;
	public Sprite[] face_joy;
	
	/// <summary>
	/// Sprites loaded in OnEnable from the Resources path Texture/character_face and searched by
	/// exact name for customer faces and list icons.
	/// </summary>
	private Sprite[] face_sprites;
	
	/// <summary>
	/// OnEnable places it at x 214, 36 units below the top frame row.
	/// </summary>
	public GameObject text_remuneration;

	/// <summary>
	/// Unity calls OnEnable before Start, so the faces and special_order_sort built here are ready
	/// when Start first builds the lists. It runs again on each re-enable, which redoes the layout
	/// and restarts the order timer.
	/// </summary>
	void OnEnable()
	{
		maincamera.transform.position = ManagerScript.camera_pos;
		maincamera.GetComponent<Camera>().fieldOfView = ManagerScript.camera_field_of_view;

		// 0 selects the normal tab; order_active reads this to decide which tab marker to clear.
		order_state = 0;

		// 画面サイズ調整
		float en_height = 0.0f;
		
		// en_height ends up in screen pixels on both branches. It is converted to canvas units
		// below and taken out of the 1280 used in the layout.
		if ( Application.platform == RuntimePlatform.IPhonePlayer )
		{
			// iPad models get 90 and other iOS devices 50, both multiplied by Screen.height
			// divided by the value Binder.getHeightDp returns.
			if ( SystemInfo.deviceModel.Contains("iPad") )
			{
				// iPad
				en_height = 90.0f * (Screen.height / Binder.getHeightDp());
			}
			else
			{
				// iPhone / iPod touch
				en_height = 50.0f * (Screen.height / Binder.getHeightDp());
			}
		}
		else
		{
			// Android
			int get_height = (int) (Screen.height * ( 160.0f / Screen.dpi ));
			// get_height above is the screen height in dp (pixels × 160 / dpi), which picks one of
			// three heights; dpiscale then turns the height back into pixels. Example: 1920 px at
			// 480 dpi is 640 dp, which is in the middle band, so 50 × 3 = 150 px.
			float now_height = 0.0f;
			
			// Both thresholds are exclusive: exactly 720 dp takes 50, and exactly 400 dp takes 32.
			if ( get_height > 720 )
			{
				now_height = 90.0f;
			}
			else if ( get_height > 400 )
			{
				now_height = 50.0f;
			}
			else
			{
				now_height = 32.0f;
			}
			
			// Reverses the dp conversion so the Android result is in physical pixels, like the iOS
			// branch.
			float dpiscale = Screen.dpi / 160.0f;
			
			en_height = now_height * dpiscale;
		}
		
		// The canvas' world scale on y is the factor between screen pixels and canvas units.
		float en_lossy_scale_height = lossyScale_canvas.GetComponent<RectTransform>().lossyScale.y;
		
		// Expresses the pixel allowance in canvas units. Example: 150 px with a lossy scale of 1.5
		// gives 100 units.
		float en_previous_size = en_height / en_lossy_scale_height;
		
		
		float tutorial_height = 48.0f;			// 上下のフレームの高さ
		float button_real_height = 360.0f;		// ボタンの大きさ
		float background_real_height = 112.0f;	// 背景の余白
		float frame_height = 48.0f;				// 左右のフレーム幅
		float frame_width = 640.0f;				// 中央フレーム幅	
		
		// Height left for the middle area after the allowance and the fixed parts. With an
		// allowance of 100: 1280 − 100 − 48 − 360 − 112 = 660.
		float temp_height = 1280.0f - en_previous_size - tutorial_height - button_real_height - background_real_height;
		
		// Centre y of the middle area. frame_width (640), which is half of 1280, serves here as
		// the offset from the canvas top. With temp_height 660: 640 − 48 − 360 − 330 = −98.
		float button_position_y = frame_width - tutorial_height - button_real_height - (temp_height / 2);
		
		// The top and bottom frame rows sit half a frame inside the edges of the middle area.
		// Continuing the example: −98 + 330 − 24 = 208 and −98 − 330 + 24 = −404.
		float frame_position_y_top = button_position_y + (temp_height / 2) - (frame_height / 2);
		float frame_position_y_bottom = button_position_y - (temp_height / 2) + (frame_height / 2);
		
		// Space between the top and bottom frame rows, used as the height of the middle row and of
		// both lists: 660 − 96 = 564 in the example.
		float temp_between_height = temp_height - (frame_height * 2);

		// 上１列目
		frame[0].GetComponent<RectTransform>().anchoredPosition = new Vector2(-344, frame_position_y_top);
		// frame is a 3×3 grid in row order: 0–2 top, 3–5 middle, 6–8 bottom, each row at x −344, 0
		// and 344, so the array needs at least nine entries.
		frame[1].GetComponent<RectTransform>().anchoredPosition = new Vector2(0, frame_position_y_top);
		frame[2].GetComponent<RectTransform>().anchoredPosition = new Vector2(344, frame_position_y_top);
		// 上２列目
		frame[3].GetComponent<RectTransform>().anchoredPosition = new Vector2(-344, button_position_y);
		frame[4].GetComponent<RectTransform>().anchoredPosition = new Vector2(0, button_position_y);
		frame[5].GetComponent<RectTransform>().anchoredPosition = new Vector2(344, button_position_y);
		
		// Only the middle row is resized: the side pieces stay frame_height wide and the centre
		// piece frame_width wide, all stretched to the gap between the top and bottom rows.
		frame[3].GetComponent<RectTransform>().sizeDelta = new Vector2(frame_height, temp_between_height);
		frame[4].GetComponent<RectTransform>().sizeDelta = new Vector2(frame_width, temp_between_height);
		frame[5].GetComponent<RectTransform>().sizeDelta = new Vector2(frame_height, temp_between_height);
		// 下３列目
		frame[6].GetComponent<RectTransform>().anchoredPosition = new Vector2(-344, frame_position_y_bottom);
		frame[7].GetComponent<RectTransform>().anchoredPosition = new Vector2(0, frame_position_y_bottom);
		frame[8].GetComponent<RectTransform>().anchoredPosition = new Vector2(344, frame_position_y_bottom);

		// 敏腕商人もりもり
		text_remuneration.GetComponent<RectTransform>().anchoredPosition = new Vector2(214, frame_position_y_top - 36);
		
		// 依頼一覧
		order_list.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, button_position_y - 20);
		// Both lists share the same place and size, 20 units below the middle row's centre, 40
		// shorter than the gap and 672 wide; the list builders later grow their content heights.
		order_list.GetComponent<RectTransform>().sizeDelta = new Vector2(672, temp_between_height - 40);
		list_Content.GetComponent<RectTransform>().sizeDelta = new Vector2(0, temp_between_height);
		// スペシャル依頼一覧
		specialorder_list.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, button_position_y - 20);
		specialorder_list.GetComponent<RectTransform>().sizeDelta = new Vector2(672, temp_between_height - 40);
		speciallist_Content.GetComponent<RectTransform>().sizeDelta = new Vector2(0, temp_between_height);
		
		// Clears any delivery popup left from an earlier visit; -1 in order_message_id means no
		// order is shown in it.
		order_message.SetActive(false);
		order_message_id = -1;
		
		// Starts the loop that may reveal a delivery order every 30 seconds. It is started by
		// name, so StopCoroutine("OrderAddTime") can stop it.
		StartCoroutine("OrderAddTime");
		
		// The delivery effect starts hidden; the delivery handlers turn it off and on to play it.
		paperparticle.SetActive(false);
		
		// Loads every sprite under the Resources path Texture/character_face; the lookups below
		// and in SpecialOrderlistUpdate search this array by exact name.
		face_sprites = Resources.LoadAll<Sprite>("Texture/character_face");
		// 結び付ける
		for( int i = 0; i < specialorder_customer.Length; i++ )
		{
			// Array.Find runs the lambda at once, so it sees the current i. Writing through
			// specialorder_customer[i] changes the stored struct itself, which a foreach copy
			// would not. A missing sprite leaves the face null.
			specialorder_customer[i].face_normal = System.Array.Find(face_sprites, (sprite) => sprite.name.Equals("character_face_" + specialorder_customer[i].sp_name + "_0") );
			specialorder_customer[i].face_joy = System.Array.Find(face_sprites, (sprite) => sprite.name.Equals("character_face_" + specialorder_customer[i].sp_name + "_1") );
		}
		
		// スペシャルオーダー起動順に並び替え
		special_order_sort.Clear();
		// Copies only id and limit_fame. Clear above keeps repeated enables from piling up
		// duplicate entries.
		foreach( SpecialOrderData data in specialorder_data )
		{
			special_order_sort.Add(new SpecialOrderDataSort{	id = data.id,
																limit_fame = data.limit_fame});
		}
		// Ascending by limit_fame. The table's lowest thresholds give the order id 0 (600), 1
		// (650), 8 (700), 16 (750), 2 (800), 9 (850). List.Sort is not stable, so orders with
		// equal thresholds would come in no fixed order.
		special_order_sort.Sort((SpecialOrderDataSort a,SpecialOrderDataSort b) =>a.limit_fame - b.limit_fame);
		
	}
	
	/// <summary>
	/// The order screen. While it is inactive, new orders raise attention_flag, and SpecialOrderAdd
	/// only offers a special order while it is inactive.
	/// </summary>
	public GameObject order_obj;
	
	/// <summary>
	/// Effect that the delivery handlers turn off and on; OnEnable and order_inactive hide it.
	/// </summary>
	public GameObject paperparticle;
	
	/// <summary>
	/// 0 while the normal tab is selected, 1 for the special tab; the tab buttons set it.
	/// </summary>
	private int order_state;
	
	// Use this for initialization
	void Start () {
		
		// Builds both lists once after OnEnable; later rebuilds follow every flag change, tab
		// switch and screen opening.
		OrderlistUpdate();
		SpecialOrderlistUpdate();
		
	}
	
	public GameObject order_message;
	public GameObject order_message_text;
	public GameObject order_character;
	
	/// <summary>
	/// Index into order_data of the order in the delivery popup, -1 for none. OrderAdd sets it;
	/// OnEnable and order_inactive reset it.
	/// </summary>
	int order_message_id;
	
	/// <summary>
	/// Special order currently offered in the popup, -1 for none. While it is set, SpecialOrderAdd
	/// offers nothing else. It is cleared after any special delivery, or when
	/// SpecialOrderlistUpdate finds this order ended.
	/// </summary>
	public int specialorder_message_id = -1;
	
	public GameObject specialorder_message;
	public GameObject specialorder_message_text;
	public GameObject specialorder_character;
	
	/// <summary>
	/// Nine frame pieces that OnEnable positions; frame[0]'s y also places over_button_frame when
	/// the tabs switch.
	/// </summary>
	public GameObject[] frame;
	
	public GameObject order_list;
	public GameObject list_Content;
	public GameObject specialorder_list;
	public GameObject speciallist_Content;
	
	public GameObject ledger_canvas;
	/// <summary>
	/// Canvas whose lossyScale.y converts the pixel allowance into canvas units in OnEnable.
	/// </summary>
	public GameObject lossyScale_canvas;
	
	
	/// <summary>
	/// Polls each frame. It checks only orders that are visible and not completed, so each task
	/// completion fires OrderCompFlag, with its list rebuild and DataSaveManagerScript call,
	/// exactly once.
	/// </summary>
	void Update ()
	{
		// 未達成→達成チェック
		for (int i = 0; i < maxorder; i++)
		{
			// Hidden and completed orders are skipped. This also keeps delivered orders, whose
			// comp_flag is set at delivery, out of the deadline check below.
			if ( order_data[i].view_flag == true && order_data[i].comp_flag == false )
			{
				// アイテム設置、しているか？
				
				if( i == 0)
				{
					// Each of the first fifteen indices is tied to one ManagerScript counter,
					// matched by array index. Moving an entry among orders 0 to 14 would attach
					// its text to another order's condition. Most conditions only need the counter
					// above zero.
					if( ManagerScript.item_set_count > 0)
					{
						OrderCompFlag(i, true);
					}
				}else if( i == 1 )
				{
					// アイテムが売れている。
					if(ManagerScript.item_shop_sold_count > 0)
					{
						OrderCompFlag(i, true);
					}
				}else if( i == 2)
				{
					
					// アイテムが売れている。
					if(ManagerScript.item_absence_sold_count > 0)
					{
						OrderCompFlag(i, true);
					}
				}else if( i == 3)
				{
					// アイテム採取の依頼をする
					if(ManagerScript.adventurer_request_count > 0)
					{
						OrderCompFlag(i, true);
					}
				}else if( i == 4)
				{
					// 採取したアイテムを受け取る
					if(ManagerScript.adventurer_receipt_count > 0)
					{
						OrderCompFlag(i,true);
					}
				}else if( i == 5)
				{
					// 鍛冶でレシピからアイテムを作る
					if(ManagerScript.studio_make_recipe_count > 0)
					{
						OrderCompFlag(i, true);
					}
				}else if( i == 6)
				{
					// 失敗の項目をやる
					if(ManagerScript.studio_make_trash_count > 0)
					{
						OrderCompFlag(i,true);
					}
				}else if( i == 7)
				{
					// 完成（失敗以外）の項目をやる
					if(ManagerScript.studio_make_success_count > 0)
					{
						OrderCompFlag(i,true);
					}
				}else if( i == 8)
				{
					// お部屋の床を修理する
					if(ManagerScript.room_floorrepair_count > 0)
					{
						OrderCompFlag(i,true);
					}
				}else if( i == 9)
				{
					// 名声 
					if(ManagerScript.fame >= 100)
					{
						OrderCompFlag(i,true);
					}
				}else if( i == 10)
				{
					// 名声 
					if(ManagerScript.fame >= 10)
					{
						// Index 10 completes at fame 10 or more, a lower bar than index 9's 100,
						// so it can complete first even though it sits later in the table.
						OrderCompFlag(i,true);
					}
				}else if( i == 11)
				{
					// 酒場　やる
					if(ManagerScript.adventurer_master_talk_count > 0)
					{
						OrderCompFlag(i, true);
					}
				}else if( i == 12)
				{
					// ルームのアイテムを買う
					if(ManagerScript.room_item_buy > 0)
					{
						OrderCompFlag(i, true);
					}
				}else if( i == 13)
				{
					// カウンター増築
					if(ManagerScript.extension_counter > 3)
					{
						// Index 13 needs extension_counter above 3, not merely above zero like the
						// neighbouring checks.
						OrderCompFlag(i,true);
					}
				}else if( i == 14)
				{
					// 増築
					if(ManagerScript.extension_floor > 0)
					{
						OrderCompFlag(i,true);
					}
				}
				
				// 納品期限を過ぎているのに、依頼が残っていないか？
				if( order_data[i].type == 0 && order_data[i].view_flag == true
					&& order_data[i].delivery_date_now < DateTime.Now )
				{
					// A visible delivery order whose deadline has passed is hidden again. Its
					// comp_flag stays false, so OrderAdd can offer the same item later with a new
					// deadline. Task orders never match because they are type 1.
					OrderViewFlag(i,false);
				}
			}
			
		}
		
		if( attention_flag == true )
		{
			order_attention.SetActive(true);
		}
		else
		{
			order_attention.SetActive(false);
		}
		
		// The gate reads entry 0's limit_fame (600), which is also the lowest threshold in the
		// table, so the tab buttons appear when the first special order becomes possible.
		if( specialorder_data[0].limit_fame > ManagerScript.fame ) 
		{
			button_nomal.SetActive(false);
			button_special.SetActive(false);
			over_button_frame.SetActive(false);
		}
		else
		{
			button_nomal.SetActive(true);
			button_special.SetActive(true);
			over_button_frame.SetActive(true);
			// Called every frame once the gate is open. It does nothing while a special order is
			// pending or while the order screen is showing.
			SpecialOrderAdd();
		}
	}
	
	// 依頼リストの表示更新
	public void OrderlistUpdate(){
		
		// Rebuilds the normal list from scratch: first it pays any delivery order marked completed
		// but not ended, then it draws open orders, then ended ones, each group in table order.
		// Destroy removes the old rows at the end of the frame, not at once.
		if(normal_order_list_content.transform.childCount > 0) {
			foreach (Transform n in normal_order_list_content.transform) {
				Destroy (n.gameObject);
			}
		}
		
		// 報酬・名声の報酬付与
		for (int i = 0; i < maxorder; i++){
			
			// Delivery orders flagged complete without end_flag are closed and paid here. end_flag
			// is set first, so later rebuilds skip them. Example: order 46 pays its coin 100 plus
			// item 32's price, and 1 fame.
			if(order_data[i].type == 0 && order_data[i].comp_flag == true && order_data[i].end_flag == false)
			{
				// 完了の意味を持つ
				order_data[i].end_flag = true;
				order_data[i].new_flag = false;
				
				// 報酬を渡す。
				ManagerScript.coin +=	order_data[i].coin;
				// A delivery reward adds the item's own price on top of the order's coin, matching
				// the amount shown on the row.
				ManagerScript.coin +=	ManagerScript.item_data[order_data[i].item].price;
				// 名声を渡す。
				ManagerScript.fame +=	order_data[i].fame;
				// Fame is capped at ManagerScript.maxfame after every addition in this class.
				if( ManagerScript.fame > ManagerScript.maxfame )
					ManagerScript.fame = ManagerScript.maxfame;
			}
		}
		
		// Midnight of today; each deadline's date is compared with it and with the next day to
		// choose the label.
		DateTime date_now = DateTime.Now.Date;
		
		string temp_date = string.Empty;
		
		// Row counter shared by both loops, so ended rows continue below the open ones without
		// overlapping them.
		int show_num = 0;
		
		// 依頼完了画面用
		for (int i = 0; i < maxorder; i++)
		{
			// 依頼の表示フラグが立っている物かつ、完了フラグがたっていないもの
			if(order_data[i].view_flag == true &&  order_data[i].end_flag == false )
			{
				
				// オブジェクトを生成する。
				GameObject o = Instantiate( Resources.Load( "Other/Order", typeof( GameObject ) ) ) as GameObject;
				
				// SetParent keeps the world transform by default, which can change the local
				// scale, so the scale is reset to 1 right after.
				o.transform.SetParent(normal_order_list_content.transform);
				
				// サイズを固定する
				o.transform.GetComponent<RectTransform>().localScale = new Vector3(1,1,1);
				
				// add
				o.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -32-(show_num*68));
				// Row n is placed at y = −32 − 68n, and the content grows to 68n + 64 so the last
				// row fits. Example: the third row (n = 2) sits at −168 and the content becomes
				// 200 tall.
				normal_order_list_content.GetComponent<RectTransform>().sizeDelta = new Vector2(0, (show_num*68)+64);
				
				// order_active and order_inactive find this row later by the name Order<index>.
				o.name = "Order"+(i);
				
				// Copy of i for the click listener. A for loop has one shared i, which would
				// already hold its end value by the time the button is clicked.
				int order_id = i;
				
				// 報酬額
				int temp_coin;
				// Delivery orders show and pay coin plus the item price; task orders pay just
				// their coin.
				if(order_data[i].type == 0)
				{
					// アイテム納品
					temp_coin = order_data[i].coin
					+ ManagerScript.item_data[order_data[i].item].price;
				}
				else
				{
					temp_coin = order_data[i].coin;
				}
				
				// 報酬
				int temp_fame		 =  order_data[i].fame;
				
				// The prefab holds both buttons; the order type decides which one stays and gets a
				// listener.
				GameObject temp_o_reward_button = o.transform.Find("reward_button").gameObject;
				GameObject temp_o_delivery_button = o.transform.Find("delivery_button").gameObject;

				if(order_data[i].type == 0)
				{
					temp_o_reward_button.SetActive(false);

					// 納品ボタンの設置

					temp_o_delivery_button.AddComponent<Button>().onClick.AddListener(() => OrderEndFlagDelivery(order_id,true, temp_coin, temp_fame));
					// AddComponent puts a Button on the prefab child at runtime. The listener
					// carries the amounts computed now, not values read at click time.
					if( ManagerScript.setting_lang == 0 )
					{
						temp_o_delivery_button.GetComponent<Image>().sprite = ui_order_list_delivery_ja;
					}
					else
					{
						temp_o_delivery_button.GetComponent<Image>().sprite = ui_order_list_delivery_en;
					}
					
					// Labels differ only in language: the same date tests give today/tomorrow
					// wording, or a month/day label for later dates.
					if( ManagerScript.setting_lang == 0 )
					{
						if( date_now == order_data[i].delivery_date_now.Date )
						{
							temp_date = "今日の";
						}
						else if( date_now.AddDays(1) == order_data[i].delivery_date_now.Date )
						{
							temp_date = "明日の";
						}
						else
						{
							// Later dates show month/day plus a space; "/" follows the current
							// culture's date separator.
							temp_date = order_data[i].delivery_date_now.ToString("MM/dd ");
						}
						
						// The Japanese template takes the deadline as {0} and the item as {1}; the
						// English one is the reverse, so the argument order differs between the
						// two branches. Example: a deadline tomorrow at 15:00 gives "Deliver
						// <item> by tomorrow's 15:00."
						o.transform.Find("Text").GetComponent<Text>().text
								= string.Format(order_data[i].ordermessage_jp,
													temp_date+order_data[i].delivery_date_now.ToString("HH:mm"),
													ManagerScript.item_data[order_data[i].item].name_jp);
					}
					else
					{
						if( date_now == order_data[i].delivery_date_now.Date )
						{
							temp_date = "today's ";
						}
						else if( date_now.AddDays(1) == order_data[i].delivery_date_now.Date )
						{
							temp_date = "tomorrow's ";
						}
						else
						{
							temp_date = order_data[i].delivery_date_now.ToString("MM/dd ");
						}
						
						o.transform.Find("Text").GetComponent<Text>().text
								= string.Format(order_data[i].ordermessage_en,
													ManagerScript.item_data[order_data[i].item].name_en,
													temp_date+order_data[i].delivery_date_now.ToString("HH:mm"));
					}
					
					// 納品ボタンが押せるかどうか
					if( ManagerScript.item_data[order_data[i].item].num > 0 )
					{
						// 納品できる。
						o.transform.Find("delivery_button").transform.gameObject.SetActive(true);
						// A delivery takes one unit, so holding any is enough to show the button.
						// Otherwise an empty check box stands in its place.
						o.transform.Find("check_box").transform.gameObject.SetActive(false);
						o.transform.Find("check_box").transform.Find("check").transform.gameObject.SetActive(false);
					}
					else
					{
						// 商品がない。
						o.transform.Find("delivery_button").transform.gameObject.SetActive(false);
						o.transform.Find("check_box").transform.gameObject.SetActive(true);
						o.transform.Find("check_box").transform.Find("check").transform.gameObject.SetActive(false);
					}
				}
				else
				{
					// 報酬受け取りボタンの設置
					temp_o_reward_button.AddComponent<Button>().onClick.AddListener(() => OrderEndFlag(order_id,true, temp_coin, temp_fame));
					// Task orders pay through OrderEndFlag, which does nothing until comp_flag is
					// set; the button below stays hidden until then.
					if( ManagerScript.setting_lang == 0 )
					{
						temp_o_reward_button.GetComponent<Image>().sprite = ui_order_list_reward_ja;
					}
					else
					{
						temp_o_reward_button.GetComponent<Image>().sprite = ui_order_list_reward_en;
					}
					temp_o_delivery_button.SetActive(false);

					if( ManagerScript.setting_lang == 0 )
					{
						o.transform.Find("Text").GetComponent<Text>().text
								= order_data[i].ordermessage_jp;
					}
					else
					{
						o.transform.Find("Text").GetComponent<Text>().text
								= order_data[i].ordermessage_en;
					}
					
					// 報酬ボタンが押せるかどうか
					if( order_data[i].comp_flag == true )
					{
						// 受け取りできる。
						o.transform.Find("reward_button").transform.gameObject.SetActive(true);
						// The reward button appears once Update has marked the task complete;
						// before that an empty check box shows.
						o.transform.Find("check_box").transform.gameObject.SetActive(false);
						o.transform.Find("check_box").transform.Find("check").transform.gameObject.SetActive(false);
					}
					else
					{
						// 受け取りできない。
						o.transform.Find("reward_button").transform.gameObject.SetActive(false);
						o.transform.Find("check_box").transform.gameObject.SetActive(true);
						o.transform.Find("check_box").transform.Find("check").transform.gameObject.SetActive(false);
					}
				}						
				// 報酬額
				o.transform.Find("text_coin").GetComponent<Text>().text = temp_coin.ToString();
				
				// 新着フラグ
				GameObject temp_new = o.transform.Find("new").gameObject;
				// The "new" marker follows new_flag, which order_inactive clears once the player
				// has closed the screen.
				if(order_data[i].new_flag == true )
				{
					temp_new.SetActive(true);
				}
				else
				{
					temp_new.SetActive(false);
				}
				
				show_num++;
			}
		}
		// Second pass: appends ended orders below the open ones, greyed and ticked, continuing the
		// same row counter.
		for (int i = 0; i < maxorder; i++)
		{
			// 完了済み
			if(order_data[i].end_flag == true)
			{
				
				// オブジェクトを生成する。
				GameObject o = Instantiate( Resources.Load( "Other/Order", typeof( GameObject ) ) ) as GameObject;
				
				o.transform.SetParent(normal_order_list_content.transform);
				
				// サイズを固定する
				o.transform.GetComponent<RectTransform>().localScale = new Vector3(1,1,1);
				
				// add
				o.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -32-(show_num*68));
				normal_order_list_content.GetComponent<RectTransform>().sizeDelta = new Vector2(0, (show_num*68)+64);
				
				o.name = "Order"+(i);
				
				int order_id = i;
				
				// 報酬額
				int temp_coin;
				if(order_data[i].type == 0)
				{
					// アイテム納品
					temp_coin = order_data[i].coin
					+ ManagerScript.item_data[order_data[i].item].price;
				}
				else
				{
					temp_coin = order_data[i].coin;
				}
				
				// 報酬受け取りボタンの設置
				GameObject temp_o_reward_button = o.transform.Find("reward_button").gameObject;
				temp_o_reward_button.AddComponent<Button>().onClick.AddListener(() => OrderEndFlag(order_id,true, temp_coin, order_data[i].fame));
				
				if(order_data[i].type == 0)
				{
					// Ended delivery rows show a generic word in place of the date, in the same
					// argument position as the open rows.
					if( ManagerScript.setting_lang == 0 )
					{
						o.transform.Find("Text").GetComponent<Text>().text
								= string.Format(order_data[i].ordermessage_jp,
													"期日",
													ManagerScript.item_data[order_data[i].item].name_jp);
					}
					else
					{
						o.transform.Find("Text").GetComponent<Text>().text
								= string.Format(order_data[i].ordermessage_en,
													ManagerScript.item_data[order_data[i].item].name_en,
													"the deadline");
					}
					
				}
				else
				{
					if( ManagerScript.setting_lang == 0 )
					{
						o.transform.Find("Text").GetComponent<Text>().text
								= order_data[i].ordermessage_jp;
					}
					else
					{
						o.transform.Find("Text").GetComponent<Text>().text
								= order_data[i].ordermessage_en;
					}
				}
				
				// 報酬額
				o.transform.Find("text_coin").GetComponent<Text>().text = temp_coin.ToString();
				
				// 完了済み設定
				if(order_data[i].end_flag == true )
				{
					// Grey tint and a ticked check box mark the order as finished, and its reward
					// button is hidden.
					o.GetComponent<Image>().color = new Color32(174,167,167,255);
					o.transform.Find("reward_button").transform.gameObject.SetActive(false);
					o.transform.Find("check_box").transform.gameObject.SetActive(true);
					o.transform.Find("check_box").transform.Find("check").transform.gameObject.SetActive(true);
				}
				
				// 新着フラグ
				GameObject temp_new = o.transform.Find("new").gameObject;
				// Ended rows never show the "new" marker.
				temp_new.SetActive(false);
				
				show_num++;
			}
		}
	}
	
	// スペシャルオーダーリストの表示更新
	public void SpecialOrderlistUpdate(){
		
		// Rebuilds the special list: one header per customer in array order, each followed by
		// every special order of that customer in table order, revealed or not. Old rows go at the
		// end of the frame.
		if(special_order_list_content.transform.childCount > 0) {
			foreach (Transform n in special_order_list_content.transform) {
				Destroy (n.gameObject);
			}
		}
		
		// 完了済みのものを探し、view_flagを立てる。
		for( int i = 0; i < specialorder_data.Length; i++ )
		{
			// An ended order always counts as revealed, so its customer's name and face stay
			// visible in the list.
			if( specialorder_data[i].end_flag == true && specialorder_data[i].view_flag == false )
			{
				specialorder_data[i].view_flag = true;
			}
		}
		// 表示されていて完了した物が最後に受けていた者なら終了
		if( specialorder_message_id != -1 && specialorder_data[specialorder_message_id].end_flag == true )
		{
			// Frees the popup slot once the offered order has ended, so SpecialOrderAdd can pick
			// the next one.
			specialorder_message_id = -1;
		}
		
		// 依頼完了画面用
		int show_num = 0;
		// Reused vectors: Set changes them in place, and each assignment to a RectTransform
		// property copies the current value.
		Vector3 temp_scale = new Vector3(1,1,1);
		Vector2 temp_anchor = new Vector2(0,0);
		Vector2 temp_size = new Vector2(0,0);
		foreach( SpecialOrderCustomer customer in specialorder_customer ) {
			
			// オブジェクトを生成する。
				GameObject customer_row = Instantiate( Resources.Load( "Other/SpeciaOrderCustomerName", typeof( GameObject ) ) ) as GameObject;
				
				customer_row.transform.SetParent(special_order_list_content.transform);
				
				// サイズを固定する
				customer_row.transform.GetComponent<RectTransform>().localScale = temp_scale;
				
				// add
				temp_anchor.Set( 0, -32-(show_num*68) );
				// Headers and orders share one counter and the same formula as the normal list:
				// row n at y = −32 − 68n, content height 68n + 64.
				customer_row.GetComponent<RectTransform>().anchoredPosition = temp_anchor;
				temp_size.Set( 0, (show_num*68)+64 );
				special_order_list_content.GetComponent<RectTransform>().sizeDelta = temp_size;
				
				customer_row.name = "Customer"+(customer.id);
				
				// A customer counts as revealed once any of its orders has view_flag set.
				bool customer_revealed = false;
				foreach( SpecialOrderData data in specialorder_data ) {
					if( data.view_flag == true && data.customer == customer.id )
					{
						customer_revealed = true;
					}
				}
				
				if( customer_revealed == true )
				{
					if( ManagerScript.setting_lang == 0 )
					{
						customer_row.transform.Find("CustomerName").transform.GetComponent<Text>().text = customer.name_ja;
					}
					else
					{
						customer_row.transform.Find("CustomerName").transform.GetComponent<Text>().text = customer.name_en;
					}
					// The list icon is the customer's _s sprite; a missing sprite leaves the image
					// empty.
					customer_row.transform.Find("Image").transform.GetComponent<Image>().sprite
						= System.Array.Find(face_sprites, (sprite) => sprite.name.Equals("character_face_" + customer.sp_name + "_s") );
				}
				else
				{
					// Unrevealed customers show ???? and no image.
					customer_row.transform.Find("CustomerName").transform.GetComponent<Text>().text = "????";
					customer_row.transform.Find("Image").transform.GetComponent<Image>().sprite = null;
				}
				
				show_num++;
				
				foreach( SpecialOrderData data in specialorder_data ) {
					
					// 依頼者が、目的のキャラクターか？
					if( data.customer == customer.id ) {
						
						// オブジェクトを生成する。
						GameObject o = Instantiate( Resources.Load( "Other/Order", typeof( GameObject ) ) ) as GameObject;
						
						o.transform.SetParent(special_order_list_content.transform);
						
						// サイズを固定する
						o.transform.GetComponent<RectTransform>().localScale = temp_scale;
						
						// add
						temp_anchor.Set( 0, -32-(show_num*68) );
						o.GetComponent<RectTransform>().anchoredPosition = temp_anchor;
						temp_size.Set( 0, (show_num*68)+64 );
						special_order_list_content.GetComponent<RectTransform>().sizeDelta = temp_size;
						
						// Row names combine customer and order id, for example Order3_24.
						o.name = "Order"+customer.id+"_"+(data.id);
						
						// それぞれ
						GameObject temp_o_reward_button = o.transform.Find("reward_button").gameObject;
						GameObject temp_o_delivery_button = o.transform.Find("delivery_button").gameObject;
						// Special orders are always delivered, never claimed, so every row hides
						// the reward button.
						temp_o_reward_button.SetActive(false);
						
						if( data.view_flag == false )
						{
							// Unrevealed orders hide item, count and reward behind ????.
							o.transform.Find("Text").GetComponent<Text>().text = "????";
							o.transform.Find("text_coin").GetComponent<Text>().text = "????";
						}
						else
						{
							if( data.end_flag == false )
							{
								// Only open orders get a listener; it passes the id, coin, fame
								// and count from this table entry.
								temp_o_delivery_button.AddComponent<Button>().onClick.AddListener(() => SpecialOrderEndFlagDelivery(data.id,true, data.coin, data.fame, data.num));
							}
							
							// order
							if( ManagerScript.setting_lang == 0 )
							{
								temp_o_delivery_button.GetComponent<Image>().sprite = ui_order_list_delivery_ja;
								
								// Row text uses fixed templates, not ordermessage. The English one
								// puts the count first: item X with num 5 reads "Deliver 5 X".
								o.transform.Find("Text").GetComponent<Text>().text
												= string.Format("{0}を{1}個納品する",
																	ManagerScript.item_data[data.item].name_jp,
																	data.num.ToString()
																	);
							}
							else
							{
								temp_o_delivery_button.GetComponent<Image>().sprite = ui_order_list_delivery_en;

								o.transform.Find("Text").GetComponent<Text>().text
												= string.Format("Deliver {1} {0}",
																	ManagerScript.item_data[data.item].name_en,
																	data.num.ToString()
																	);
							}
							
							// The reward shown is the order's coin alone; unlike delivery orders,
							// no item price is added.
							o.transform.Find("text_coin").GetComponent<Text>().text = data.coin.ToString();
						}
						
						// 完了済み
						if( data.end_flag == true )
						{
							// Ended orders are greyed and ticked, with the delivery button hidden.
							o.GetComponent<Image>().color = new Color32(174,167,167,255);
							o.transform.Find("delivery_button").transform.gameObject.SetActive(false);
							o.transform.Find("check_box").transform.gameObject.SetActive(true);
							o.transform.Find("check_box").transform.Find("check").transform.gameObject.SetActive(true);
						}
						else if( data.view_flag == false )
						{
							// Unrevealed orders are greyed with an empty check box.
							o.GetComponent<Image>().color = new Color32(174,167,167,255);
							o.transform.Find("delivery_button").transform.gameObject.SetActive(false);
							o.transform.Find("check_box").transform.gameObject.SetActive(true);
							o.transform.Find("check_box").transform.Find("check").transform.gameObject.SetActive(false);
						}
						else
						{
							if( ManagerScript.item_data[data.item].num >= data.num )
							{
								// 納品できる。
								o.transform.Find("delivery_button").transform.gameObject.SetActive(true);
								// The whole count must be held at once: holding 4 of 5 shows the
								// check box instead of the button.
								o.transform.Find("check_box").transform.gameObject.SetActive(false);
								o.transform.Find("check_box").transform.Find("check").transform.gameObject.SetActive(false);
							}
							else
							{
								// 商品がない。
								o.transform.Find("delivery_button").transform.gameObject.SetActive(false);
								o.transform.Find("check_box").transform.gameObject.SetActive(true);
								o.transform.Find("check_box").transform.Find("check").transform.gameObject.SetActive(false);
							}
						}
						
						// Counts the order row so the next header or order goes below it.
						show_num++;
					}
				}
		}
		
		// show_num now counts every row, so this final height is one row taller than the last one
		// set in the loop. With 22 customers and 176 orders it is 198 × 68 + 64 = 13528.
		temp_size.Set( 0, (show_num*68)+64 );
		special_order_list_content.GetComponent<RectTransform>().sizeDelta = temp_size;
		
	}
	
	// 達成したorderのフラグを立てる
	public void OrderViewFlag(int id, bool flag){
		
		// 種類判定
		order_data[id].view_flag = flag;
		// Shows (true) or hides (false) an order. Both directions mark it new, rebuild the list,
		// light the normal tab marker when that panel is not active, and call
		// DataSaveManagerScript; only showing raises attention_flag.
		order_data[id].new_flag = true;
		if(order_data[id].type == 0 && flag == true) {
			// Deadline = now + delivery_date + 1 hour, rounded down to the hour. With the table's
			// 30 minutes, 13:40 becomes 14:10, then 15:10, then 15:00, and 13:10 becomes 14:00.
			// The deadline is more than 30 and at most 90 minutes ahead.
			order_data[id].delivery_date_now = DateTime.Now.Add(order_data[id].delivery_date);
			order_data[id].delivery_date_now = order_data[id].delivery_date_now.AddHours(1);
			// Rebuilding from year down to hour drops the minutes, seconds and sub-second ticks.
			order_data[id].delivery_date_now = new DateTime(	order_data[id].delivery_date_now.Year,
																order_data[id].delivery_date_now.Month,
																order_data[id].delivery_date_now.Day,
																order_data[id].delivery_date_now.Hour,
																0,
																0);
		}
		
		// Rebuild after the deadline is set, so the row shows the new date.
		OrderlistUpdate();
		
		if(flag == true)
		{
			attention_flag = true;
		}
		// The tab marker lights even when an order is hidden, as long as the normal panel is not
		// active.
		if(!normal_order.activeInHierarchy)
		{
			button_nomal_attention.SetActive(true);
		}
		
		// セーブする
		managerobject.GetComponent<ManagerScript>().DataSaveManagerScript();
	}
	
	// 達成したorderのフラグを立てる
	public void OrderCompFlag(int id, bool flag){
		// Does nothing for a hidden order; in Update a counter that reaches its goal early
		// completes the order once it becomes visible.
		if(order_data[id].view_flag==true){

			// Once comp_flag is true, Update stops checking this order, so the rebuild and
			// DataSaveManagerScript call happen once per completion.
			order_data[id].comp_flag = flag;
			order_data[id].new_flag = true;
			
			OrderlistUpdate();
			
			// Completion always raises the table marker, even while the order screen is open.
			attention_flag = true;
			if(!normal_order.activeInHierarchy)
			{
				button_nomal_attention.SetActive(true);
			}
			
			// セーブする
			managerobject.GetComponent<ManagerScript>().DataSaveManagerScript();
		}
	}
	
	// 納品できる依頼を探す（アイテム設置）
	public void OrderAdd() {
		
		// 依頼追加が可能な案件を探す
		List<int> search_item_id = new List<int>();
		
		// Picks one item at random and reveals its delivery order with a popup. Candidates are the
		// items of delivery orders that are neither shown nor completed.
		foreach( OrderData data in order_data )
		{
			if( data.type == 0				// 受注数ではなく特定アイテムを要求するタイプ
				&& data.comp_flag == false		// 達成済みではないこと
				&& data.view_flag == false 	// 未配布案件であること
				)
			{
				search_item_id.Add(data.item);
			}
		}
		
		// Nothing happens when every delivery order is already shown or completed.
		if( search_item_id.Count > 0 )
		{
			// アイテム入手制限チェック
			List<int> search_item_id_num0 = new List<int>();	// 所持数ゼロだった時のリストを作っておき、ランダムの候補に同じアイテムを要求しないようにする
			
			// First choice: items owned before but none held now. Once fame is above 500, items
			// never owned also qualify if material0 is set and both materials have been obtained.
			// An item already held never enters this list.
			foreach( int item_id in search_item_id )
			{
				//  納品数に満たないかつ、取得済みのもの
				// ↓でtotal_get_numの分が入っているとフレーバーアイテムが実装後に依頼にで始める可能性がある
				if( ManagerScript.item_data[item_id].num <= 0 && ManagerScript.item_data[item_id].total_get_num > 0 )
				{
					search_item_id_num0.Add(item_id);
				}
				// 名声が500を超えてから、材料の両方を入手している未入手の物は、依頼に含まれるように
				else if( ManagerScript.fame > 500 )
				{
					// Fame must be above 500, not equal to it, and material0 must not be -1.
					if( ManagerScript.item_data[item_id].material0 != -1
					&& ManagerScript.item_data[item_id].total_get_num <= 0
					&& ManagerScript.item_data[ManagerScript.item_data[item_id].material0].total_get_num > 0
					&& ManagerScript.item_data[ManagerScript.item_data[item_id].material1].total_get_num > 0 )
					{
						search_item_id_num0.Add(item_id);
					}
				}
			}
			
			// 納品数に満たないかつ、取得済みのアイテムがない場合。
			if( search_item_id_num0.Count <= 0 )
			{
				// Fallback when no item qualified: items held now, so the order can be delivered
				// at once. If none are held either, no order is revealed.
				foreach( int item_id in search_item_id )
				{
					if( ManagerScript.item_data[item_id].num > 0 )
					{
						search_item_id_num0.Add(item_id);
					}
				}
			}
			
			// 抜粋した(search_item_id_num0のリスト)アイテムの中からランダムでアイテムをチョイス
			if (search_item_id_num0.Count > 0 ) {
				// Random.Range with ints excludes the upper bound, so each index from 0 to Count −
				// 1 is equally likely. Each item appears once, so every candidate has the same
				// chance.
				int select = search_item_id_num0[UnityEngine.Random.Range(0, search_item_id_num0.Count)];
				
				// その依頼があるオーダーを探して、出現
				for (int i = 0; i < order_data.Length; i++) {
					
					// The first order whose item matches is revealed. Delivery orders name
					// distinct items, and the task orders' -1 never matches a chosen id.
					if( order_data[i].item == select)
					{
						// OrderViewFlag sets the deadline, so it must run before delivery_date_now
						// is read for the message below.
						OrderViewFlag(i, true);
						
						DateTime temp_date = order_data[i].delivery_date_now;
						
						if( ManagerScript.setting_lang == 0 )
						{
							// The popup shows only the hour and minute of the deadline, which is
							// always within the next 90 minutes.
							order_message_text.GetComponent<Text>().text = string.Format("{0}を直接売ってもらえませんか？\n{1}までに欲しいです。", ManagerScript.item_data[select].name_jp, temp_date.ToString("HH:mm"));
						}
						else
						{
							order_message_text.GetComponent<Text>().text = string.Format("Would you be a dear and sell some {0} for me? I'll need it all sold by {1}", ManagerScript.item_data[select].name_en, temp_date.ToString("HH:mm"));
						}
						
						order_message.SetActive(true);
						// The popup uses the shared face at index 0; after delivery the joyful
						// face at index 0 replaces it.
						order_character.GetComponent<Image>().sprite = face_normal[0];
						// Remembers the order in the popup until order_inactive or OnEnable resets
						// it.
						order_message_id = i;
						// With the screen closed, the table marker and the normal tab marker both
						// light; with it open on the special tab, only the tab marker.
						if(!order_obj.activeInHierarchy) {
							// 発生したことをテーブルにNEWマークで表示
							attention_flag = true;
							button_nomal_attention.SetActive(true);
						} else if(!normal_order.activeInHierarchy) {
							button_nomal_attention.SetActive(true);
						}
						
						// Only one order is revealed per call.
						break;
					}
				}
			}
		}
	}
	
	// 重要依頼を組み立てて出現させる
	public void SpecialOrderAdd()
	{
		// 特記依頼が新規に出現していない場合、出現条件を満たした依頼を探して新規に出現させる
		if( specialorder_message_id == -1 && !order_obj.activeInHierarchy ) {
			// Runs only when no special order is pending and the order screen is closed. It walks
			// thresholds from the lowest and offers the first order that is hidden, not ended and
			// within fame. Example at fame 700: id 0 (600) comes first, after its delivery id 1
			// (650), then id 8 (700); id 16 (750) waits for more fame.
			foreach( SpecialOrderDataSort data in special_order_sort ) {
				if(specialorder_data[data.id].view_flag == false 
				&& specialorder_data[data.id].end_flag == false 
				&& ManagerScript.fame >= specialorder_data[data.id].limit_fame )
				{
					// Setting the pending id blocks further offers until a special delivery or a
					// list rebuild clears it.
					specialorder_message_id = data.id;
					specialorder_data[data.id].view_flag = true;
					
					// 要求する数 最低報酬額
					if( ManagerScript.setting_lang == 0 )
					{
						// Arguments are {0} item name, {1} count and {2} coin reward; each
						// template places them in its own order.
						specialorder_message_text.GetComponent<Text>().text 
									= string.Format(specialorder_data[data.id].ordermessage_ja,
													ManagerScript.item_data[specialorder_data[data.id].item].name_jp,
													specialorder_data[data.id].num.ToString(),
													specialorder_data[data.id].coin.ToString());
					}
					else
					{
						specialorder_message_text.GetComponent<Text>().text 
									= string.Format(specialorder_data[data.id].ordermessage_en,
													ManagerScript.item_data[specialorder_data[data.id].item].name_en,
													specialorder_data[data.id].num.ToString(),
													specialorder_data[data.id].coin.ToString());
					}
					// The customer's normal face, linked in OnEnable; it is null if the sprite was
					// not found.
					specialorder_character.GetComponent<Image>().sprite = specialorder_customer[specialorder_data[data.id].customer].face_normal;
					specialorder_message.SetActive(true);
					
					if(!order_obj.activeInHierarchy)
					{
						attention_flag = true;
						// Lights the special tab marker along with the table marker, so the player
						// is sent to the right tab.
						button_special_attention.SetActive(true);
					}else if(!special_order.activeInHierarchy)
					{
						button_special_attention.SetActive(true);
					}
					
					// Rebuild so the newly revealed row and its customer's name appear.
					SpecialOrderlistUpdate();
					
					// Only one special order is offered per call.
					break;
				}
			}
		}
	}
	
	/// <summary>
	/// Tab buttons. Update hides them, together with over_button_frame, until fame reaches entry
	/// 0's threshold.
	/// </summary>
	public GameObject button_nomal;
	public GameObject button_nomal_attention;
	public GameObject button_special;
	public GameObject button_special_attention;
	public GameObject over_button_frame;
	
	/// <summary>
	/// Switches to the normal tab: moves the highlight frame to x 144 at the top frame row's y,
	/// tints the other button grey, rebuilds the list and clears the normal tab marker.
	/// </summary>
	public void ButtonNormalOrderPush()
	{
		normal_order.SetActive(true);
		special_order.SetActive(false);
		
		over_button_frame.GetComponent<RectTransform>().anchoredPosition = new Vector2(144, frame[0].GetComponent<RectTransform>().anchoredPosition.y);
			
		button_nomal.GetComponent<Image>().color = new Color32(255,255,255,255);
		button_special.GetComponent<Image>().color = new Color32(192,192,192,255);
		
		OrderlistUpdate();
		
		order_state = 0;
		
		button_nomal_attention.SetActive(false);
	}
	
	/// <summary>
	/// Mirror of the normal tab handler: highlight at x −144, special list rebuilt, order_state set
	/// to 1 and the special marker cleared.
	/// </summary>
	public void ButtonSpecialOrderPush()
	{
		normal_order.SetActive(false);
		special_order.SetActive(true);
		
		over_button_frame.GetComponent<RectTransform>().anchoredPosition = new Vector2(-144, frame[0].GetComponent<RectTransform>().anchoredPosition.y);
			
		button_nomal.GetComponent<Image>().color = new Color32(192,192,192,255);
		button_special.GetComponent<Image>().color = new Color32(255,255,255,255);
		
		SpecialOrderlistUpdate();
		
		order_state = 1;

		button_special_attention.SetActive(false);
	}
	
	public AudioSource au;
	
	public void ButtonPushSound()
	{
		// Plays the shared button sound on au without interrupting other clips.
		au.PlayOneShot(button_push_sound);
	}
	
	// 依頼画面を開いた時の処理
	public void order_active()
	{
		// Runs when the order screen opens: clears the table marker, syncs the "new" markers,
		// rebuilds both lists, restores the camera and shows the pending special order again.
		attention_flag = false;
		
		for (int i = 0; i < maxorder; i++)
		{
			if( order_data[i].view_flag == true )
			{
				// Looks up the row by its name Order<index>; OrderlistUpdate gives every visible
				// order a row, open or ended.
				GameObject temp_new = normal_order_list_content.transform.Find("Order"+i).transform.Find("new").gameObject;
				if( order_data[i].new_flag == true )
				{
					temp_new.SetActive(true);
				}
				else
				{
					temp_new.SetActive(false);
				}
			}
		}
		
		// Rebuilding right after the marker pass redraws the markers from new_flag anyway.
		OrderlistUpdate();
		SpecialOrderlistUpdate();
		
		maincamera.transform.position = ManagerScript.camera_pos;
		maincamera.GetComponent<Camera>().fieldOfView = ManagerScript.camera_field_of_view;
		
		if( specialorder_message_id != -1 )
		{
			// The pending offer's text is rebuilt, so it uses the current language.
			if( ManagerScript.setting_lang == 0 )
			{
				specialorder_message_text.GetComponent<Text>().text 
							= string.Format(specialorder_data[specialorder_message_id].ordermessage_ja,
											ManagerScript.item_data[specialorder_data[specialorder_message_id].item].name_jp,
											specialorder_data[specialorder_message_id].num.ToString(),
											specialorder_data[specialorder_message_id].coin.ToString());
			}
			else
			{
				specialorder_message_text.GetComponent<Text>().text 
							= string.Format(specialorder_data[specialorder_message_id].ordermessage_en,
											ManagerScript.item_data[specialorder_data[specialorder_message_id].item].name_en,
											specialorder_data[specialorder_message_id].num.ToString(),
											specialorder_data[specialorder_message_id].coin.ToString());
			}
			specialorder_character.GetComponent<Image>().sprite = specialorder_customer[specialorder_data[specialorder_message_id].customer].face_normal;
			// The list then scrolls to y = id × 68 + 64 + customer × 68. Example: id 8 of customer
			// 1 gives 544 + 64 + 68 = 676.
			specialorder_message.SetActive(true);
			
			// 受けている依頼の位置までリストを移動
			special_order_list_content.GetComponent<RectTransform>().anchoredPosition
				= new Vector2(0, (specialorder_message_id*68)+64+(specialorder_data[specialorder_message_id].customer*68));
		}
		else
		{
			specialorder_message.SetActive(false);
		}
		
		// Clears the marker of whichever tab is selected, since the player can see that tab.
		if( order_state == 0 )
		{
			button_nomal_attention.SetActive(false);
		}
		else
		{
			button_special_attention.SetActive(false);
		}
	}
	
	// 依頼画面を閉じた時の処理
	public void order_inactive()
	{
		// Runs when the screen closes: hides both popups and clears the "new" markers.
		// specialorder_message_id is kept, so order_active offers the same special order again.
		order_message.SetActive(false);
		order_message_id = -1;
		
		specialorder_message.SetActive(false);
		
		for (int i = 0; i < maxorder; i++)
		{
			if( order_data[i].view_flag == true )
			{
				GameObject temp_new = normal_order_list_content.transform.Find("Order"+i).transform.Find("new").gameObject;
				temp_new.SetActive(false);
				// new_flag is cleared only for visible orders, so seen orders lose their marker on
				// the next rebuild.
				order_data[i].new_flag = false;
			}
		}
		
		// Hides the delivery effect so it does not carry over to the next opening.
		paperparticle.SetActive(false);
	}
	
	public AudioClip completed_sound;
	public AudioClip button_push_sound;
	
	/// <summary>
	/// Claims a task order's reward. It is ignored until comp_flag is true; then it ends the order,
	/// adds the given coin and fame (fame capped at maxfame), calls the effect methods and
	/// DataSaveManagerScript. The amounts come from the row as it was built.
	/// </summary>
	public void OrderEndFlag(int id, bool flag, int coin, int fame){
		if(order_data[id].comp_flag==true){
			
			order_data[id].end_flag = flag;
			order_data[id].new_flag = false;
			
			ManagerScript.coin += coin;
			ManagerScript.fame += fame;
			if( ManagerScript.fame > ManagerScript.maxfame )
				ManagerScript.fame = ManagerScript.maxfame;
			
			// The effect methods are called on the ManagerScript on this component's own object,
			// while DataSaveManagerScript goes through managerobject.
			GetComponent<ManagerScript>().coin_add_performance();

			// Ending the order before the rebuild moves its row to the greyed section.
			OrderlistUpdate();
			
			// The fame effect plays only when the reward includes fame.
			if( fame > 0 ) {
				GetComponent<ManagerScript>().fame_add_performance();
			}

			// セーブする
			managerobject.GetComponent<ManagerScript>().DataSaveManagerScript();
		}
	}
	// 納品用フラグ更新
	public void OrderEndFlagDelivery(int id, bool flag, int coin, int fame){
		// No comp_flag check: the button shows only while an item is held. comp_flag and end_flag
		// are set together, so Update never expires the order and the payout loop in
		// OrderlistUpdate does not pay it again.
		order_data[id].comp_flag = flag;
		
		order_data[id].end_flag = flag;
		order_data[id].new_flag = false;
		
		// Removes one unit and counts it in total_sell_num.
		ManagerScript.item_data[order_data[id].item].num--;
		ManagerScript.item_data[order_data[id].item].total_sell_num++;
		
		// coin already includes the item price, added when the row was built.
		ManagerScript.coin += coin;
		ManagerScript.fame += fame;
		if( ManagerScript.fame > ManagerScript.maxfame )
			ManagerScript.fame = ManagerScript.maxfame;
		
		GetComponent<ManagerScript>().coin_add_performance();
		
		OrderlistUpdate();
		
		if( fame > 0 ) {
			GetComponent<ManagerScript>().fame_add_performance();
		}

		// セーブする
		managerobject.GetComponent<ManagerScript>().DataSaveManagerScript();
		
		// お礼のメッセージ
		if( ManagerScript.setting_lang == 0 )
		{
			// The thanks text is fixed, with no arguments, and goes in the same popup that
			// announced the order.
			order_message_text.GetComponent<Text>().text = string.Format("ありがとう！\n助かりました。");
		}
		else
		{
			order_message_text.GetComponent<Text>().text = string.Format("Thank you, You've been very helpful.");
		}
		// The joyful face at index 0 replaces the normal one in the popup.
		order_character.GetComponent<Image>().sprite = face_joy[0];
		order_message.SetActive(true);
		
		// The completion sound plays after the list and the DataSaveManagerScript call are done.
		au.PlayOneShot(completed_sound);
		
		// Deactivating before activating makes the effect enable again even when it is still
		// showing from an earlier delivery.
		paperparticle.SetActive(false);
		paperparticle.SetActive(true);
		
	}
	// スペシャル用フラグ更新
	public void SpecialOrderEndFlagDelivery(int id, bool flag, int coin, int fame, int num){
		
		// Marks the order ended; view_flag was already set when it was offered.
		specialorder_data[id].end_flag = flag;
		
		// Removes the whole requested count and adds it to total_sell_num; the button only showed
		// when at least num was held.
		ManagerScript.item_data[specialorder_data[id].item].num -= num;
		ManagerScript.item_data[specialorder_data[id].item].total_sell_num += num;
		
		ManagerScript.coin += coin;
		ManagerScript.fame += fame;
		if( ManagerScript.fame > ManagerScript.maxfame )
			ManagerScript.fame = ManagerScript.maxfame;
		
		GetComponent<ManagerScript>().coin_add_performance();
		
		// The rebuild also clears specialorder_message_id when it points at this order.
		SpecialOrderlistUpdate();
		
		if( fame > 0 ) {
			GetComponent<ManagerScript>().fame_add_performance();
		}

		// セーブする
		managerobject.GetComponent<ManagerScript>().DataSaveManagerScript();
		
		// お礼のメッセージ
		if( ManagerScript.setting_lang == 0 )
		{
			// compmessage goes through Format with no arguments, so the text appears as written.
			specialorder_message_text.GetComponent<Text>().text = string.Format(specialorder_data[id].compmessage_ja);
		}
		else
		{
			specialorder_message_text.GetComponent<Text>().text = string.Format(specialorder_data[id].compmessage_en);
		}
		// The customer's joyful face shows with the thanks text.
		specialorder_character.GetComponent<Image>().sprite = specialorder_customer[specialorder_data[id].customer].face_joy;
		specialorder_message.SetActive(true);
		
		au.PlayOneShot(completed_sound);
		
		// The effect restarts as in the normal delivery; afterwards the pending id is cleared even
		// when a different order was delivered, so SpecialOrderAdd can offer the next one once the
		// screen is closed.
		paperparticle.SetActive(false);
		paperparticle.SetActive(true);
		
		// 2個連続で並んだ時に削除
		specialorder_message_id = -1;
	}
	
	/// <summary>
	/// Endless loop: it waits 30 seconds of scaled game time, then calls OrderAdd with a 1 in 15
	/// chance, so a reveal attempt comes about every 450 seconds on average.
	/// </summary>
	IEnumerator OrderAddTime()
	{
		while (true)
		{
			yield return new WaitForSeconds (30.0f);
			
			// Random.Range(0, 15) returns 0 to 14, so 0 comes up once in fifteen tries.
			if ( UnityEngine.Random.Range(0, 15) == 0 )
			{
				
				// Logs each attempt, including when OrderAdd finds nothing to reveal.
				Debug.Log("OrderAdd");
				
				// アイテムを依頼に出しても良い枠に空きがある場合。
				OrderAdd();
			}
		}
	}
}
