/// <summary>
/// 字符串表：Strings[语言, key]，语言见i18n.LanguageEnum（0中文，1英文）。未用到的key为null
/// </summary>
public static class StringData
{
	/// <summary>
	/// Row 0 holds Chinese and row 1 English. Every key, including the I18nConstant values below,
	/// must lie in 0..1127, or S throws IndexOutOfRangeException inside the static constructor;
	/// that then surfaces as a TypeInitializationException on the first use of StringData. Keys
	/// never passed to S stay null, so readers must expect null for gaps such as 3, 4 or 520.
	/// </summary>
	public static string[,] Strings = new string[2, 1128];

	/// <summary>
	/// Writes both languages of one key at once, so no key has one language without the other;
	/// calling it again with the same key replaces both texts.
	/// </summary>
	private static void S(int key, string zh, string en)
	{
		Strings[0, key] = zh;
		Strings[1, key] = en;
	}

	/// <summary>
	/// Runs once, before the first access to Strings, so the table is complete before any text is
	/// read.
	/// </summary>
	static StringData()
	{
		// 签到：天数，奖励
		S(1, "第{0}天", "Day {0}");
		// The English text reverses the order: 金币 and 500 give "金币×500", while "coins" and 500
		// give "500 coins".
		S(2, "{0}×{1}", "{1} {0}");
		// 道具与货币名称（BuyInfo、购买提示）
		S(5, "金币", "coins");
		S(6, "钻石", "diamonds");
		S(7, "汽油", "fuel");
		S(8, "氮气", "nitro");
		S(9, "冲刺", "dash");
		S(10, "磁铁", "magnets");
		// 商店：折扣
		S(15, "{0}折", "{0}0% of price");
		// 商店商品名（ShopInfoData）
		S(20, "一小袋金币", "Pouch of coins");
		S(21, "一袋金币", "Bag of coins");
		S(22, "一箱金币", "Box of coins");
		S(23, "一大箱金币", "Chest of coins");
		S(24, "三倍氮气", "Triple nitro");
		S(25, "氮气加满", "Full nitro");
		S(36, "一堆金币", "Pile of coins");
		S(37, "金币宝库", "Vault of coins");
		// 车库：属性
		S(294, "速度", "Speed");
		S(295, "稳定性", "Stability");
		// 升级：满级
		S(314, "已满级", "Max level");
		// 暂停界面
		S(321, "返回车库", "Garage");
		S(322, "重新开始", "Restart");
		S(323, "设置", "Settings");
		S(324, "结束比赛", "End race");
		// 选项界面标签页：关于
		S(397, "关于", "About");
		// 关于界面（ItemAboutWidget、AboutView）
		S(398, "关于", "About");
		S(399, "版本：{0}", "Version: {0}");
		S(400, "游戏策划", "Game design");
		S(401, "开发团队", "Development team");
		S(402, "感谢您的支持", "Thanks for playing");
		S(403, "欢迎反馈意见", "We welcome your feedback");
		// 关于界面（NewAboutView：标题+内容成对）
		S(404, "版本：", "Version: ");
		// The version text is read from Constant when this constructor runs, and it is the same in
		// both languages.
		S(405, Constant.VERSION_CODE, Constant.VERSION_CODE);
		// The English halves end in a space so that a title and its content joined directly read
		// as one phrase: 406 then 407 gives "For more news, visit our website", and 408 then 409
		// gives "Tap to visit the website".
		S(406, "更多资讯", "For more news, ");
		S(407, "请访问官方网站", "visit our website");
		S(408, "点击", "Tap to ");
		S(409, "访问官网", "visit the website");
		S(410, "联系我们：", "Contact: ");
		S(411, "请在官方网站留言", "leave a message on our website");
		// 关于界面：复制
		S(412, "点击复制", "tap to copy");
		S(413, "已复制", "Copied");
		// 选项界面：设置
		S(414, "设置", "Settings");
		S(415, "操作方式", "Controls");
		S(416, "驾驶视角", "Camera");
		S(417, "背景音乐", "Music");
		S(418, "音效", "Sound");
		S(419, "画面流畅", "Smooth graphics");
		S(420, "按键", "Buttons");
		S(421, "重力", "Tilt");
		S(422, "标准", "Standard");
		S(423, "俯视", "Top-down");
		S(424, "开", "On");
		S(425, "关", "Off");
		S(426, "调试", "Debug");
		S(427, "意见反馈", "Feedback");
		S(428, "恢复购买", "Restore purchases");
		// 选项界面：个人信息
		S(429, "个人信息", "Profile");
		S(430, "昵称", "Name");
		S(431, "头像", "Avatar");
		// 选项界面：帮助（问题、回答）
		S(432, "帮助", "Help");
		// Questions sit at odd keys and each answer at the next even key, giving thirteen pairs
		// from 433/434 to 457/458.
		S(433, "如何操控赛车？", "How do I steer?");
		S(434, "按键模式下按住左右键转向，重力模式下倾斜手机转向，可在设置中切换。", "In button mode hold left or right; in tilt mode tilt the phone. Switch modes in the settings.");
		S(435, "如何漂移？", "How do I drift?");
		S(436, "转弯时按住刹车键即可漂移过弯。", "Hold the brake while turning to drift through the bend.");
		S(437, "如何获得星星？", "How do I earn stars?");
		S(438, "第一名获得三颗星，第二名两颗，第三名一颗。", "First place earns three stars, second two, third one.");
		S(439, "如何解锁新关卡？", "How do I unlock levels?");
		S(440, "赢得当前关卡即可解锁下一关，完成一章即可开启下一章。", "Win a level to unlock the next; finish a chapter to open the next one.");
		S(441, "什么是氮气？", "What is nitro?");
		S(442, "氮气能让赛车在短时间内大幅加速，氮气槽满后点击氮气按钮使用。", "Nitro gives a short burst of speed. Tap the nitro button when the gauge is full.");
		S(443, "如何积攒氮气？", "How do I fill the nitro gauge?");
		S(444, "行驶和漂移都会积攒氮气，漂移角度越大积攒越快。", "Driving and drifting fill it; wider drifts fill it faster.");
		S(445, "如何获得新车？", "How do I get new cars?");
		S(446, "赢得每章第1关可获得新车，部分赛车可在车库购买。", "Win the first level of a chapter; some cars can be bought in the garage.");
		S(447, "如何升级赛车？", "How do I upgrade a car?");
		S(448, "在车库花费金币升级，可提高赛车的最高速度。", "Spend coins in the garage to raise the car's top speed.");
		S(449, "如何获得新涂装？", "How do I get new paints?");
		S(450, "赢得每章第3关和第6关，可分别解锁经典涂装和珍藏涂装。", "Win levels 3 and 6 of a chapter to unlock the Classic and Collector paints.");
		S(451, "如何获得金币？", "How do I get coins?");
		S(452, "完成比赛、每日签到或在商店购买都能获得金币。", "Finish races, sign in daily or buy them in the store.");
		S(453, "什么是每日签到？", "What is the daily sign-in?");
		S(454, "每天进入车库即可领取签到奖励，连续签到奖励更多。", "Visit the garage each day to collect a reward; consecutive days pay more.");
		S(455, "如何切换视角？", "How do I change the view?");
		S(456, "比赛中点击视角按钮，或在设置中选择驾驶视角。", "Tap the camera button during a race, or choose a view in the settings.");
		S(457, "如何暂停比赛？", "How do I pause?");
		S(458, "点击暂停按钮或按返回键即可暂停比赛。", "Tap the pause button or press back.");
		// 选项界面：反馈
		S(459, "反馈", "Feedback");
		// 加载界面：标题
		S(469, "加载中，请稍候…", "Loading, please wait…");
		// 加载提示（TipInfoData）
		S(470, "漂移过弯可以积攒氮气。", "Drifting through bends fills the nitro gauge.");
		S(471, "氮气槽满后点击氮气按钮即可加速。", "Tap the nitro button when the gauge is full to boost.");
		S(472, "撞到路边会减速，尽量走好路线。", "Hitting the roadside slows you down; keep a clean line.");
		S(473, "比赛第一名可获得三颗星。", "First place earns three stars.");
		S(474, "第二名获得两颗星，第三名获得一颗星。", "Second place earns two stars, third place one.");
		S(475, "赢得比赛才能解锁下一关。", "Win a race to unlock the next level.");
		S(476, "在车库中可以花费金币升级赛车。", "Spend coins in the garage to upgrade your car.");
		S(477, "升级可以提高赛车的最高速度。", "Upgrades raise your car's top speed.");
		S(478, "每天签到可以领取金币奖励。", "Sign in every day to collect coins.");
		S(479, "连续签到，奖励会越来越多。", "Sign in on consecutive days for bigger rewards.");
		S(480, "在设置中可以切换按键或重力操作。", "Switch between button and tilt controls in the settings.");
		S(481, "比赛中点击视角按钮可以切换视角。", "Tap the camera button during a race to change the view.");
		S(482, "名次越靠前，获得的金币越多。", "The higher you finish, the more coins you earn.");
		S(483, "赢得每章第3关可以解锁经典涂装。", "Win level 3 of a chapter to unlock the Classic paint.");
		S(484, "赢得每章第6关可以解锁珍藏涂装。", "Win level 6 of a chapter to unlock the Collector paint.");
		S(485, "赢得每章第1关可以获得新车。", "Win the first level of a chapter to get a new car.");
		S(486, "金币不足时可以在商店购买。", "Short of coins? Get more in the store.");
		S(487, "漂移角度越大，氮气积攒越快。", "The wider the drift, the faster the nitro fills.");
		S(488, "使用氮气时赛车速度会大幅提升。", "Nitro gives your car a big burst of speed.");
		S(489, "腾空太久，赛车会被放回赛道。", "Stay airborne too long and your car is put back on the track.");
		S(490, "入弯前减速，出弯更快。", "Slow down before a bend to exit it faster.");
		S(491, "尽量沿着赛道内侧行驶。", "Keep to the inside of the track.");
		S(492, "按返回键可以暂停比赛。", "Press back to pause the race.");
		S(493, "暂停时可以重新开始比赛。", "You can restart the race from the pause menu.");
		S(494, "不同赛车的速度和稳定性各不相同。", "Each car has its own speed and stability.");
		S(495, "稳定性高的赛车更容易控制。", "Cars with high stability are easier to handle.");
		S(496, "每章最后一关会遇到强大的对手。", "A strong rival waits at the end of each chapter.");
		S(497, "完成一章即可开启下一章。", "Finish a chapter to open the next one.");
		S(498, "重力模式下倾斜手机即可转向。", "In tilt mode, tilt the phone to steer.");
		S(499, "按键模式下按住左右键转向。", "In button mode, hold left or right to steer.");
		S(500, "升级需要等待一小段时间才能完成。", "Upgrades take a short while to finish.");
		S(501, "在个人信息中可以修改昵称和头像。", "Change your name and avatar in the profile.");
		S(502, "在设置中可以关闭背景音乐。", "Music can be turned off in the settings.");
		S(503, "画面不流畅时可以在设置中调整。", "If the game runs slowly, change the graphics setting.");
		S(504, "超车时注意不要撞到对手。", "Don't crash into rivals when overtaking.");
		S(505, "撞到对手会让双方都偏离方向。", "Bumping a rival throws both cars off line.");
		S(506, "倒计时结束后立即起步。", "Get going as soon as the countdown ends.");
		S(507, "氮气不足时可以在比赛中购买氮气。", "Low on nitro? You can buy some during a race.");
		S(508, "解锁三倍氮气后可以储存三次氮气。", "Triple nitro lets you store three boosts.");
		S(509, "每一圈都要留意赛道上的急弯。", "Watch out for sharp bends on every lap.");
		S(510, "熟悉赛道是获胜的关键。", "Knowing the track is the key to winning.");
		S(511, "反复挑战可以刷新最好成绩。", "Race again to beat your best result.");
		S(512, "关卡卡片上会显示最好名次。", "Level cards show your best result.");
		S(513, "帮助中有更多操作说明。", "See Help for more about the controls.");
		S(514, "解锁涂装，让你的赛车与众不同。", "Unlock paints to make your car stand out.");
		S(515, "高速过弯容易撞到路边。", "Taking bends too fast sends you into the roadside.");
		S(516, "漂移结束后立即使用氮气效果更好。", "Fire nitro right after a drift for the best effect.");
		S(517, "比赛结束后会获得金币奖励。", "You earn coins at the end of each race.");
		S(518, "挑战失败时可以选择重新挑战。", "If you lose, try the race again.");
		// 对话框：标题、确定、取消
		S(519, "提示", "Notice");
		S(521, "确定", "OK");
		S(522, "取消", "Cancel");
		// 购买流程（BuyInfoModel）
		S(538, "金币不足，是否花费{0}钻石购买{1}？", "Not enough coins. Spend {0} diamonds on {1}?");
		// Key 540 takes three arguments in the same order in both languages.
		S(540, "{0}不足，是否购买{1}{2}？", "Not enough {0}. Buy {1} {2}?");
		S(542, "{0}已足够，是否继续购买{1}？", "You now have enough {0}. Go on to buy {1}?");
		// Key 543 has five slots, kept in the same order in both languages, so one argument list
		// serves either text.
		S(543, "已获得{0}{1}，还差{2}{3}才能购买{4}，是否继续？", "Got {0} {1}, but still {2} {3} short for {4}. Continue?");
		// 主界面：退出、试玩到期
		S(557, "确定要退出游戏吗？", "Exit the game?");
		S(558, "试玩已结束，点击确定查看联系方式。", "The trial has ended. Tap OK for contact details.");
		// 关于界面：调试
		S(559, "调试模式", "Debug mode");
		// 购买流程：支付中、失败、获得
		S(560, "正在支付，请稍候…", "Processing payment, please wait…");
		S(562, "购买失败，请稍后再试。", "Purchase failed. Please try again later.");
		// The English form puts an x before the count: "coins" and 500 give "Got coins x500".
		S(563, "获得{0}×{1}", "Got {0} x{1}");
		// 关于界面：括号
		S(565, "（", " (");
		S(566, "）", ")");
		// 价格与数量单位
		S(569, "¥", "¥");
		// This unit is appended to a number: 5 gives "5万" and "5 x10K".
		S(570, "万", " x10K");
		// 赛车解锁说明（PainCarInfoData）
		S(850, "初始赛车", "Starter car");
		S(851, "赢得第2章第1关解锁", "Win level 2-1 to unlock");
		S(852, "赢得第3章第1关解锁", "Win level 3-1 to unlock");
		S(853, "赢得第4章第1关解锁", "Win level 4-1 to unlock");
		S(854, "赢得第5章第1关解锁", "Win level 5-1 to unlock");
		S(855, "购买解锁", "Buy to unlock");
		S(856, "赢得第7章第1关解锁", "Win level 7-1 to unlock");
		S(857, "赢得第8章第1关解锁", "Win level 8-1 to unlock");
		S(858, "购买解锁", "Buy to unlock");
		// 宝箱：十连抽剩余次数
		S(885, "再抽{0}次必得赛车", "{0} more draws for a sure car");
		S(886, "每日特惠", "Daily offer");
		S(887, "抽一次", "One draw");
		S(888, "抽十次", "Ten draws");
		// 累计消费奖励
		S(896, "累计消费满{0}元可领取", "Spend {0} in total to claim");
		// 新手教学提示
		S(917, "按住左右键转向", "Hold left or right to steer");
		S(918, "按住这里漂移", "Hold here to drift");
		S(919, "点击切换操作方式", "Tap to switch controls");
		S(920, "按下这个按钮", "Press this button");
		S(921, "点击使用氮气加速", "Tap to fire nitro");
		S(922, "继续", "Continue");
		// 比赛中对手喊话：玩家使用氮气（ShitWidget）
		S(970, "开氮气了？我可不怕！", "Nitro? I'm not scared!");
		S(971, "氮气也救不了你！", "Nitro won't save you!");
		S(972, "这么快就用氮气了？", "Using nitro already?");
		S(973, "别得意，我会追上你的！", "Don't get cocky, I'll catch you!");
		S(974, "好快！我得加把劲了。", "So fast! I need to push harder.");
		S(975, "有本事别用氮气！", "Try it without nitro!");
		S(976, "氮气用完你就完了。", "Once your nitro runs out, you're done.");
		S(977, "看我怎么追上你！", "Watch me catch up!");
		S(978, "跑得快不代表能赢！", "Fast doesn't mean you'll win!");
		S(979, "哼，靠氮气算什么本事。", "Hmph, anyone can win with nitro.");
		S(980, "别跑，等等我！", "Hey, wait for me!");
		S(981, "你这是要飞起来吗？", "Are you trying to fly?");
		S(982, "小心前面的弯道！", "Mind the bend ahead!");
		S(983, "这速度，有点意思。", "That speed... interesting.");
		S(984, "我的氮气还没用呢！", "I haven't used my nitro yet!");
		S(985, "终点见分晓！", "See you at the finish line!");
		// 对手喊话：玩家撞到路边
		S(986, "哈哈，撞墙了吧！", "Ha, you hit the wall!");
		S(987, "车技还得练练啊。", "You need more practice.");
		S(988, "路都看不清吗？", "Can't you see the road?");
		S(989, "小心点，别把车撞坏了！", "Careful, don't wreck your car!");
		S(990, "这个弯可不好过。", "That bend is tricky.");
		S(991, "慢点开，路边很硬的。", "Slow down, the roadside is hard.");
		S(992, "我先走一步啦！", "I'll go on ahead!");
		S(993, "要我教你怎么过弯吗？", "Want me to show you how to corner?");
		S(994, "撞得好响啊！", "That was a loud crash!");
		S(995, "方向盘握稳了！", "Hold the wheel steady!");
		S(996, "这就是你的水平？", "Is that all you've got?");
		S(997, "再撞几次你就输定了。", "A few more crashes and you've lost.");
		S(998, "漂移可不是这么用的。", "That's not how you drift.");
		S(999, "看路，看路！", "Watch the road!");
		S(1000, "谢谢你让我超车！", "Thanks for letting me pass!");
		S(1001, "别灰心，下次会好的。", "Chin up, you'll do better next time.");
		// 对手喊话：玩家撞到对手
		S(1002, "喂，别撞我！", "Hey, don't hit me!");
		S(1003, "你是故意的吧？", "Did you do that on purpose?");
		S(1004, "想挤我出去？没门！", "Trying to push me off? No way!");
		S(1005, "开车看着点！", "Watch where you're going!");
		S(1006, "我的新车啊！", "My new car!");
		S(1007, "撞我也没用！", "Bumping me won't help!");
		S(1008, "这是比赛，不是碰碰车！", "This is a race, not bumper cars!");
		S(1009, "你这样很危险！", "That's dangerous!");
		S(1010, "等着，我会还回来的！", "Just wait, I'll pay you back!");
		S(1011, "离我远点！", "Keep away from me!");
		S(1012, "有本事正面超车！", "Pass me fair and square!");
		S(1013, "好大的力气！", "That was a hard hit!");
		S(1014, "别想撞开我！", "You won't knock me aside!");
		S(1015, "小心我报复！", "Watch out, I'll get even!");
		S(1016, "撞车可赢不了比赛。", "Crashing won't win you the race.");
		// 出售赛车
		S(1018, "确定以{0}的价格出售这辆车吗？", "Sell this car for {0}?");
		// 比赛中：急弯漂移提示
		S(1024, "前方急弯，按住刹车漂移", "Sharp bend ahead: hold the brake to drift");
		S(1025, "漂移可以积攒氮气", "Drifting fills the nitro gauge");
		// 关于界面：发行版本
		S(1027, "运营商专版", "Carrier edition");
		S(1028, "官方版", "Official edition");
		// 关卡卡片：奖励
		S(1029, "获胜解锁{0}经典涂装", "Win to unlock the {0} Classic paint");
		S(1030, "获胜解锁{0}珍藏涂装", "Win to unlock the {0} Collector paint");
		S(1031, "获胜解锁{0}", "Win to unlock the {0}");
		// 车库：车位、升级中
		S(1032, "车库 {0}-{1}", "Garage {0}-{1}");
		S(1034, "升级中", "Upgrading");
		// 关卡名称与说明（StoryModeInfoData）
		S(1041, "环城赛道", "City Loop");
		S(1042, "盘山赛道", "Mountain Road");
		S(1043, "海岸赛道", "Coastline");
		S(1044, "峡谷赛道", "Canyon Run");
		S(1045, "高架赛道", "Skyway");
		S(1046, "熟悉操作，赢得比赛", "Learn the controls and win");
		S(1047, "获得第一名", "Finish first");
		S(1048, "获胜解锁经典涂装", "Win to unlock the Classic paint");
		S(1049, "获胜解锁珍藏涂装", "Win to unlock the Collector paint");
		S(1051, "获胜解锁新车", "Win to unlock a new car");
		// 章节列表：购买赛车解锁
		S(1052, "购买{0}解锁", "Buy the {0} to unlock");
		// 加载界面：章节编号
		S(1053, "第1章", "Chapter 1");
		S(1054, "第2章", "Chapter 2");
		S(1055, "第3章", "Chapter 3");
		S(1056, "第4章", "Chapter 4");
		S(1057, "第5章", "Chapter 5");
		S(1058, "第6章", "Chapter 6");
		S(1059, "第7章", "Chapter 7");
		S(1060, "第8章", "Chapter 8");
		S(1061, "第9章", "Chapter 9");
		S(1062, "第10章", "Chapter 10");
		S(1063, "第11章", "Chapter 11");
		// 加载界面：地图名称
		S(1064, "城市之夜", "City Nights");
		S(1065, "海滨大道", "Seaside Avenue");
		S(1066, "峡谷山路", "Canyon Pass");
		S(1067, "沙漠公路", "Desert Highway");
		S(1068, "雪岭弯道", "Snowy Ridge");
		S(1069, "港口码头", "Harbour Docks");
		S(1070, "森林小径", "Forest Trail");
		S(1071, "机场跑道", "Airfield");
		S(1072, "工业园区", "Industrial Zone");
		S(1073, "午夜高架", "Midnight Flyover");
		S(1074, "终极赛场", "Final Circuit");
		// 加载界面：提示
		S(1075, "漂移可以积攒氮气，善用漂移是获胜的关键。", "Drifting fills the nitro gauge; use it well to win.");
		S(1076, "升级赛车可以提高最高速度。", "Upgrade your car to raise its top speed.");
		S(1077, "每天签到可以领取奖励。", "Sign in every day to collect a reward.");
		S(1078, "赢得比赛可以获得更多星星和金币。", "Win races for more stars and coins.");
		S(1079, "撞到路边会减速，注意走线。", "Hitting the roadside slows you down; mind your line.");
		S(1080, "氮气槽满后记得使用氮气。", "Fire your nitro when the gauge is full.");
		S(1081, "在设置中可以切换操作方式。", "Change the controls in the settings.");
		// 结算界面（I18nConstant）
		S((int)I18nConstant.SR_RESULT_SUCCESS, "挑战成功", "Victory");
		S((int)I18nConstant.SR_RESULT_FAILURE, "挑战失败", "Defeat");
		S((int)I18nConstant.STR_MISSION_COMPLETE_SECONDS, "用时：{0}秒", "Time: {0}s");
		S((int)I18nConstant.STR_MISSION_COMPLETE_UNLOCK_CAR, "解锁新车", "New car unlocked");
		S((int)I18nConstant.STR_MISSION_COMPLETE_UNLOCK_SKIN, "解锁新涂装", "New paint unlocked");
		// The text, not the constant's name, decides what shows: STR_DIALOG_SKIN_UNLOCK_MESSAGE
		// reads "{0} Classic paint", and STR_SELECT_CAR_MESSAGE reads "{0} Collector paint".
		S((int)I18nConstant.STR_DIALOG_SKIN_UNLOCK_MESSAGE, "{0} 经典涂装", "{0} Classic paint");
		S((int)I18nConstant.STR_SELECT_CAR_MESSAGE, "{0} 珍藏涂装", "{0} Collector paint");
		// Likewise, STR_UNLOCK_LOCK_CAR announces a chapter and STR_UNLOCK_NEXT_CHAPTER a level: 3
		// and 2 give "Level 3-2 unlocked".
		S((int)I18nConstant.STR_UNLOCK_LOCK_CAR, "第{0}章已解锁", "Chapter {0} unlocked");
		S((int)I18nConstant.STR_UNLOCK_NEXT_CHAPTER, "已解锁第{0}-{1}关", "Level {0}-{1} unlocked");
		// 签到奖励
		S((int)I18nConstant.STR_BONUS_COIN, "金币", "coins");
		S((int)I18nConstant.STR_BONUS_MAGNET, "磁铁", "magnets");
		S((int)I18nConstant.STR_BONUS_DIAMOND, "钻石", "diamonds");
		S((int)I18nConstant.STR_BONUS_GET_N2O, "氮气", "nitro");
		S((int)I18nConstant.STR_BONUS_GET_DASH, "冲刺", "dash");
		// As with key 2, the English text swaps the order: 金币 and 100 give "签到成功，获得金币×100", while
		// "coins" and 100 give "Signed in: +100 coins".
		S((int)I18nConstant.STR_SIGNIN_DIALOG_MESSAGE, "签到成功，获得{0}×{1}", "Signed in: +{1} {0}");
		// 设置界面
		S((int)I18nConstant.STR_SETTING_CONTRL_WAY, "操作方式", "Controls");
		S((int)I18nConstant.STR_SETTING_CONTRL_WAY_KEY, "按键", "Buttons");
		S((int)I18nConstant.STR_SETTING_CONTRL_WAY_GRAVITY, "重力", "Tilt");
		S((int)I18nConstant.STR_SETTING_DRIVE_VIEW, "驾驶视角", "Camera");
		S((int)I18nConstant.STR_SETTING_DRIVE_VIEW_STANDARD, "标准", "Standard");
		S((int)I18nConstant.STR_SETTING_DRIVE_VIEW_OVERLOOK, "俯视", "Top-down");
		S((int)I18nConstant.STR_SETTING_MUSIC_SWITCH, "背景音乐", "Music");
		S((int)I18nConstant.STR_SETTING_SOUND_SWITCH, "音效", "Sound");
		S((int)I18nConstant.STR_Fluency_QUALITY_SWITCH, "画面流畅", "Smooth graphics");
		S((int)I18nConstant.STR_SETTING_SWITCH_ON, "开", "On");
		S((int)I18nConstant.STR_SETTING_SWITCH_OFF, "关", "Off");
		S((int)I18nConstant.STR_SETTING_PRIVACY_BTTON_DETAIL, "个人信息", "Profile");
		S((int)I18nConstant.STR_SETTING_PRIVACY_BTTON_PRIVACY, "隐私政策", "Privacy policy");
	}
}
