/*
 * Registers the game's Chinese text in one fluent chain on a shared dictionary. The chain first
 * selects the Chinese culture and a custom sprite map, and turns off lower and upper case. It then
 * pairs each supported Chinese character with one target character. After that it adds resource
 * strings in three groups: global keys, a span of description texts with custom glyphs turned off,
 * and entries filed under named contexts. Because everything is a single chained expression, the
 * position of each call decides which setting or context the entries after it are added under.
 */
using GalveVel.Core.Localization;
using System;
using System.Collections.Generic;

namespace GalveVel.Kids.Localization
{
	/// <summary>
	/// Derives from LocalizationStore and adds no fields or state of its own. Everything it
	/// contributes reaches the game through the inherited Dictionary inside LoadResources.
	/// </summary>
	public class LocalizationZH : LocalizationStore
	{
		/// <summary>
		/// Passes the GameDictionary to the base constructor unchanged. This class keeps no
		/// reference of its own, so LoadResources reaches the dictionary only through the inherited
		/// Dictionary member.
		/// </summary>
		public LocalizationZH(GameDictionary dictionary)
			: base(dictionary)
		{
		}

		/// <summary>
		/// Overrides the base loader with one chained statement that writes only through Dictionary
		/// and returns nothing. A second call repeats every registration with the same keys and
		/// contexts, and the dictionary decides how those repeats are handled. To add a key under
		/// an existing context, insert it after that context's InContext call and before the next
		/// one. Placing it anywhere else files it under a different context.
		/// </summary>
		public override void LoadResources()
		{
			// The MapCustomGlyph targets rise in code-point order from '^' and end at 'Ǿ' and 'ǿ'.
			// Those last two map to themselves and are the same characters that DivideChar and
			// MultyplyChar hold. The description texts sit between DisableCustomGlyphs and
			// EnableCustomGlyphs and use characters with no mapping, such as 有. Each InContext
			// scopes the keys that follow it, so 203_Message holds five values, one per SEQUENCES
			// context. Lists are comma-separated: 211_Numbers has 11 items, from 零 to 十, and
			// 214_Numbers has 21, as many as the LK.Numeri entries. Array entries split into a
			// word and an @(...) reference, plus a third field under WRDSCRMBL.11.
			this.Dictionary
				.InCulture(GameLanguage.Chinese).UseCustomSpriteMap().DisableLowerCase().DisableUpperCase()
                .MapCustomGlyph("É", '^')
                .MapCustomGlyph("ǐ", '_')
                .MapCustomGlyph("一", '`')
                .MapCustomGlyph("七", 'a')
                .MapCustomGlyph("三", 'b')
                .MapCustomGlyph("丛", 'c')
                .MapCustomGlyph("主", 'd')
                .MapCustomGlyph("乏", 'e')
                .MapCustomGlyph("九", 'f')
                .MapCustomGlyph("书", 'g')
                .MapCustomGlyph("二", 'h')
                .MapCustomGlyph("云", 'i')
                .MapCustomGlyph("五", 'j')
                .MapCustomGlyph("亮", 'k')
                .MapCustomGlyph("人", 'l')
                .MapCustomGlyph("从", 'm')
                .MapCustomGlyph("仙", 'n')
                .MapCustomGlyph("任", 'o')
                .MapCustomGlyph("企", 'p')
                .MapCustomGlyph("伞", 'q')
                .MapCustomGlyph("低", 'r')
                .MapCustomGlyph("体", 's')
                .MapCustomGlyph("修", 't')
                .MapCustomGlyph("偶", 'u')
                .MapCustomGlyph("儿", 'v')
                .MapCustomGlyph("兄", 'w')
                .MapCustomGlyph("克", 'x')
                .MapCustomGlyph("兔", 'y')
                .MapCustomGlyph("八", 'z')
                .MapCustomGlyph("公", '{')
                .MapCustomGlyph("六", '|')
                .MapCustomGlyph("兴", '}')
                .MapCustomGlyph("农", '~')
                .MapCustomGlyph("冰", '\u007F')
                .MapCustomGlyph("凤", '\u0080')
                .MapCustomGlyph("刀", '\u0081')
                .MapCustomGlyph("到", '\u0082')
                .MapCustomGlyph("制", '\u0083')
                .MapCustomGlyph("刷", '\u0084')
                .MapCustomGlyph("剪", '\u0085')
                .MapCustomGlyph("力", '\u0086')
                .MapCustomGlyph("动", '\u0087')
                .MapCustomGlyph("勺", '\u0088')
                .MapCustomGlyph("包", '\u0089')
                .MapCustomGlyph("医", '\u008A')
                .MapCustomGlyph("十", '\u008B')
                .MapCustomGlyph("卉", '\u008C')
                .MapCustomGlyph("卜", '\u008D')
                .MapCustomGlyph("卡", '\u008E')
                .MapCustomGlyph("厌", '\u008F')
                .MapCustomGlyph("叉", '\u0090')
                .MapCustomGlyph("发", '\u0091')
                .MapCustomGlyph("叔", '\u0092')
                .MapCustomGlyph("口", '\u0093')
                .MapCustomGlyph("台", '\u0094')
                .MapCustomGlyph("叶", '\u0095')
                .MapCustomGlyph("向", '\u0096')
                .MapCustomGlyph("咖", '\u0097')
                .MapCustomGlyph("咪", '\u0098')
                .MapCustomGlyph("哀", '\u0099')
                .MapCustomGlyph("哆", '\u009A')
                .MapCustomGlyph("哨", '\u009B')
                .MapCustomGlyph("唏", '\u009C')
                .MapCustomGlyph("唼", '\u009D')
                .MapCustomGlyph("啡", '\u009E')
                .MapCustomGlyph("啦", '\u009F')
                .MapCustomGlyph("嗉", '\u00A0')
                .MapCustomGlyph("四", '¡')
                .MapCustomGlyph("园", '¢')
                .MapCustomGlyph("困", '£')
                .MapCustomGlyph("围", '¤')
                .MapCustomGlyph("圈", '¥')
                .MapCustomGlyph("土", '¦')
                .MapCustomGlyph("地", '§')
                .MapCustomGlyph("堂", '¨')
                .MapCustomGlyph("塔", '©')
                .MapCustomGlyph("壁", 'ª')
                .MapCustomGlyph("壳", '«')
                .MapCustomGlyph("大", '¬')
                .MapCustomGlyph("太", '\u00AD')
                .MapCustomGlyph("头", '®')
                .MapCustomGlyph("套", '¯')
                .MapCustomGlyph("女", '°')
                .MapCustomGlyph("奶", '±')
                .MapCustomGlyph("妈", '²')
                .MapCustomGlyph("妹", '³')
                .MapCustomGlyph("姐", '´')
                .MapCustomGlyph("姨", 'µ')
                .MapCustomGlyph("娃", '¶')
                .MapCustomGlyph("子", '·')
                .MapCustomGlyph("孔", '¸')
                .MapCustomGlyph("字", '¹')
                .MapCustomGlyph("学", 'º')
                .MapCustomGlyph("定", '»')
                .MapCustomGlyph("宝", '¼')
                .MapCustomGlyph("家", '½')
                .MapCustomGlyph("密", '¾')
                .MapCustomGlyph("封", '¿')
                .MapCustomGlyph("小", 'À')
                .MapCustomGlyph("屋", 'Á')
                .MapCustomGlyph("山", 'Â')
                .MapCustomGlyph("岛", 'Ã')
                .MapCustomGlyph("巢", 'Ä')
                .MapCustomGlyph("巧", 'Å')
                .MapCustomGlyph("巫", 'Æ')
                .MapCustomGlyph("巾", 'Ç')
                .MapCustomGlyph("布", 'È')
                .MapCustomGlyph("师", 'É')
                .MapCustomGlyph("帚", 'Ê')
                .MapCustomGlyph("带", 'Ë')
                .MapCustomGlyph("帽", 'Ì')
                .MapCustomGlyph("干", 'Í')
                .MapCustomGlyph("床", 'Î')
                .MapCustomGlyph("店", 'Ï')
                .MapCustomGlyph("庭", 'Ð')
                .MapCustomGlyph("弟", 'Ñ')
                .MapCustomGlyph("弦", 'Ò')
                .MapCustomGlyph("彗", 'Ó')
                .MapCustomGlyph("形", 'Ô')
                .MapCustomGlyph("彩", 'Õ')
                .MapCustomGlyph("心", 'Ö')
                .MapCustomGlyph("志", '×')
                .MapCustomGlyph("恐", 'Ø')
                .MapCustomGlyph("恤", 'Ù')
                .MapCustomGlyph("悲", 'Ú')
                .MapCustomGlyph("惊", 'Û')
                .MapCustomGlyph("戏", 'Ü')
                .MapCustomGlyph("扇", 'Ý')
                .MapCustomGlyph("手", 'Þ')
                .MapCustomGlyph("扫", 'ß')
                .MapCustomGlyph("拉", 'à')
                .MapCustomGlyph("拍", 'á')
                .MapCustomGlyph("拙", 'â')
                .MapCustomGlyph("指", 'ã')
                .MapCustomGlyph("提", 'ä')
                .MapCustomGlyph("救", 'å')
                .MapCustomGlyph("教", 'æ')
                .MapCustomGlyph("斑", 'ç')
                .MapCustomGlyph("斗", 'è')
                .MapCustomGlyph("方", 'é')
                .MapCustomGlyph("旋", 'ê')
                .MapCustomGlyph("日", 'ë')
                .MapCustomGlyph("时", 'ì')
                .MapCustomGlyph("星", 'í')
                .MapCustomGlyph("暴", 'î')
                .MapCustomGlyph("最", 'ï')
                .MapCustomGlyph("月", 'ð')
                .MapCustomGlyph("服", 'ñ')
                .MapCustomGlyph("期", 'ò')
                .MapCustomGlyph("本", 'ó')
                .MapCustomGlyph("朵", 'ô')
                .MapCustomGlyph("机", 'õ')
                .MapCustomGlyph("李", 'ö')
                .MapCustomGlyph("杏", '÷')
                .MapCustomGlyph("村", 'ø')
                .MapCustomGlyph("杯", 'ù')
                .MapCustomGlyph("松", 'ú')
                .MapCustomGlyph("板", 'û')
                .MapCustomGlyph("极", 'ü')
                .MapCustomGlyph("枕", 'ý')
                .MapCustomGlyph("林", 'þ')
                .MapCustomGlyph("果", 'ÿ')
                .MapCustomGlyph("架", 'Ā')
                .MapCustomGlyph("柠", 'ā')
                .MapCustomGlyph("标", 'Ă')
                .MapCustomGlyph("树", 'ă')
                .MapCustomGlyph("校", 'Ą')
                .MapCustomGlyph("桃", 'ą')
                .MapCustomGlyph("桌", 'Ć')
                .MapCustomGlyph("梨", 'ć')
                .MapCustomGlyph("梳", 'Ĉ')
                .MapCustomGlyph("棕", 'ĉ')
                .MapCustomGlyph("森", 'Ċ')
                .MapCustomGlyph("椅", 'ċ')
                .MapCustomGlyph("椒", 'Č')
                .MapCustomGlyph("椰", 'č')
                .MapCustomGlyph("樱", 'Ď')
                .MapCustomGlyph("橘", 'ď')
                .MapCustomGlyph("橙", 'Đ')
                .MapCustomGlyph("橡", 'đ')
                .MapCustomGlyph("橱", 'Ē')
                .MapCustomGlyph("檬", 'ē')
                .MapCustomGlyph("母", 'Ĕ')
                .MapCustomGlyph("比", 'ĕ')
                .MapCustomGlyph("毛", 'Ė')
                .MapCustomGlyph("气", 'ė')
                .MapCustomGlyph("水", 'Ę')
                .MapCustomGlyph("汁", 'ę')
                .MapCustomGlyph("池", 'Ě')
                .MapCustomGlyph("汤", 'ě')
                .MapCustomGlyph("汽", 'Ĝ')
                .MapCustomGlyph("沙", 'ĝ')
                .MapCustomGlyph("河", 'Ğ')
                .MapCustomGlyph("油", 'ğ')
                .MapCustomGlyph("治", 'Ġ')
                .MapCustomGlyph("洋", 'ġ')
                .MapCustomGlyph("浴", 'Ģ')
                .MapCustomGlyph("海", 'ģ')
                .MapCustomGlyph("淇", 'Ĥ')
                .MapCustomGlyph("淋", 'ĥ')
                .MapCustomGlyph("湖", 'Ħ')
                .MapCustomGlyph("滑", 'ħ')
                .MapCustomGlyph("滩", 'Ĩ')
                .MapCustomGlyph("漏", 'ĩ')
                .MapCustomGlyph("漠", 'Ī')
                .MapCustomGlyph("瀑", 'ī')
                .MapCustomGlyph("火", 'Ĭ')
                .MapCustomGlyph("灯", 'ĭ')
                .MapCustomGlyph("灰", 'Į')
                .MapCustomGlyph("烛", 'į')
                .MapCustomGlyph("烦", 'İ')
                .MapCustomGlyph("热", 'ı')
                .MapCustomGlyph("熊", 'Ĳ')
                .MapCustomGlyph("父", 'ĳ')
                .MapCustomGlyph("爷", 'Ĵ')
                .MapCustomGlyph("爸", 'ĵ')
                .MapCustomGlyph("牙", 'Ķ')
                .MapCustomGlyph("牛", 'ķ')
                .MapCustomGlyph("物", 'ĸ')
                .MapCustomGlyph("犀", 'Ĺ')
                .MapCustomGlyph("狐", 'ĺ')
                .MapCustomGlyph("狗", 'Ļ')
                .MapCustomGlyph("狮", 'ļ')
                .MapCustomGlyph("狸", 'Ľ')
                .MapCustomGlyph("狼", 'ľ')
                .MapCustomGlyph("猩", 'Ŀ')
                .MapCustomGlyph("猪", 'ŀ')
                .MapCustomGlyph("猫", 'Ł')
                .MapCustomGlyph("猴", 'ł')
                .MapCustomGlyph("王", 'Ń')
                .MapCustomGlyph("玩", 'ń')
                .MapCustomGlyph("玫", 'Ņ')
                .MapCustomGlyph("球", 'ņ')
                .MapCustomGlyph("琴", 'Ň')
                .MapCustomGlyph("瑰", 'ň')
                .MapCustomGlyph("瓜", 'ŉ')
                .MapCustomGlyph("瓢", 'Ŋ')
                .MapCustomGlyph("瓶", 'ŋ')
                .MapCustomGlyph("生", 'Ō')
                .MapCustomGlyph("电", 'ō')
                .MapCustomGlyph("男", 'Ŏ')
                .MapCustomGlyph("病", 'ŏ')
                .MapCustomGlyph("白", 'Ő')
                .MapCustomGlyph("皂", 'ő')
                .MapCustomGlyph("的", 'Œ')
                .MapCustomGlyph("皮", 'œ')
                .MapCustomGlyph("盆", 'Ŕ')
                .MapCustomGlyph("盐", 'ŕ')
                .MapCustomGlyph("盖", 'Ŗ')
                .MapCustomGlyph("盘", 'ŗ')
                .MapCustomGlyph("眼", 'Ř')
                .MapCustomGlyph("睛", 'ř')
                .MapCustomGlyph("睡", 'Ś')
                .MapCustomGlyph("矩", 'ś')
                .MapCustomGlyph("短", 'Ŝ')
                .MapCustomGlyph("矮", 'ŝ')
                .MapCustomGlyph("碗", 'Ş')
                .MapCustomGlyph("祖", 'ş')
                .MapCustomGlyph("空", 'Š')
                .MapCustomGlyph("窗", 'š')
                .MapCustomGlyph("立", 'Ţ')
                .MapCustomGlyph("竖", 'ţ')
                .MapCustomGlyph("章", 'Ť')
                .MapCustomGlyph("笔", 'ť')
                .MapCustomGlyph("笨", 'Ŧ')
                .MapCustomGlyph("米", 'ŧ')
                .MapCustomGlyph("粉", 'Ũ')
                .MapCustomGlyph("糕", 'ũ')
                .MapCustomGlyph("糖", 'Ū')
                .MapCustomGlyph("紫", 'ū')
                .MapCustomGlyph("累", 'Ŭ')
                .MapCustomGlyph("红", 'ŭ')
                .MapCustomGlyph("给", 'Ů')
                .MapCustomGlyph("统", 'ů')
                .MapCustomGlyph("绿", 'Ű')
                .MapCustomGlyph("羊", 'ű')
                .MapCustomGlyph("老", 'Ų')
                .MapCustomGlyph("考", 'ų')
                .MapCustomGlyph("者", 'Ŵ')
                .MapCustomGlyph("耳", 'ŵ')
                .MapCustomGlyph("肉", 'Ŷ')
                .MapCustomGlyph("肥", 'ŷ')
                .MapCustomGlyph("胃", 'Ÿ')
                .MapCustomGlyph("背", 'Ź')
                .MapCustomGlyph("胡", 'ź')
                .MapCustomGlyph("胳", 'Ż')
                .MapCustomGlyph("脚", 'ż')
                .MapCustomGlyph("腰", 'Ž')
                .MapCustomGlyph("腿", 'ž')
                .MapCustomGlyph("膊", 'ſ')
                .MapCustomGlyph("膝", 'ƀ')
                .MapCustomGlyph("自", 'Ɓ')
                .MapCustomGlyph("船", 'Ƃ')
                .MapCustomGlyph("色", 'ƃ')
                .MapCustomGlyph("花", 'Ƅ')
                .MapCustomGlyph("苹", 'ƅ')
                .MapCustomGlyph("草", 'Ɔ')
                .MapCustomGlyph("莓", 'Ƈ')
                .MapCustomGlyph("菇", 'ƈ')
                .MapCustomGlyph("菠", 'Ɖ')
                .MapCustomGlyph("萄", 'Ɗ')
                .MapCustomGlyph("萝", 'Ƌ')
                .MapCustomGlyph("萨", 'ƌ')
                .MapCustomGlyph("葡", 'ƍ')
                .MapCustomGlyph("葱", 'Ǝ')
                .MapCustomGlyph("葵", 'Ə')
                .MapCustomGlyph("蓝", 'Ɛ')
                .MapCustomGlyph("蕉", 'Ƒ')
                .MapCustomGlyph("蘑", 'ƒ')
                .MapCustomGlyph("虎", 'Ɠ')
                .MapCustomGlyph("虫", 'Ɣ')
                .MapCustomGlyph("虹", 'ƕ')
                .MapCustomGlyph("虾", 'Ɩ')
                .MapCustomGlyph("蚁", 'Ɨ')
                .MapCustomGlyph("蚂", 'Ƙ')
                .MapCustomGlyph("蚊", 'ƙ')
                .MapCustomGlyph("蚱", 'ƚ')
                .MapCustomGlyph("蛇", 'ƛ')
                .MapCustomGlyph("蛋", 'Ɯ')
                .MapCustomGlyph("蛙", 'Ɲ')
                .MapCustomGlyph("蛤", 'ƞ')
                .MapCustomGlyph("蜂", 'Ɵ')
                .MapCustomGlyph("蜇", 'Ơ')
                .MapCustomGlyph("蜗", 'ơ')
                .MapCustomGlyph("蜜", 'Ƣ')
                .MapCustomGlyph("蜡", 'ƣ')
                .MapCustomGlyph("蜢", 'Ƥ')
                .MapCustomGlyph("蜥", 'ƥ')
                .MapCustomGlyph("蜴", 'Ʀ')
                .MapCustomGlyph("蝙", 'Ƨ')
                .MapCustomGlyph("蝠", 'ƨ')
                .MapCustomGlyph("蝴", 'Ʃ')
                .MapCustomGlyph("蝶", 'ƪ')
                .MapCustomGlyph("螺", 'ƫ')
                .MapCustomGlyph("蟹", 'Ƭ')
                .MapCustomGlyph("行", 'ƭ')
                .MapCustomGlyph("衣", 'Ʈ')
                .MapCustomGlyph("衫", 'Ư')
                .MapCustomGlyph("衬", 'ư')
                .MapCustomGlyph("袋", 'Ʊ')
                .MapCustomGlyph("袜", 'Ʋ')
                .MapCustomGlyph("裙", 'Ƴ')
                .MapCustomGlyph("裤", 'ƴ')
                .MapCustomGlyph("西", 'Ƶ')
                .MapCustomGlyph("视", 'ƶ')
                .MapCustomGlyph("角", 'Ʒ')
                .MapCustomGlyph("译", 'Ƹ')
                .MapCustomGlyph("话", 'ƹ')
                .MapCustomGlyph("豆", 'ƺ')
                .MapCustomGlyph("豌", 'ƻ')
                .MapCustomGlyph("豚", 'Ƽ')
                .MapCustomGlyph("象", 'ƽ')
                .MapCustomGlyph("跷", 'ƾ')
                .MapCustomGlyph("身", 'ƿ')
                .MapCustomGlyph("车", 'ǀ')
                .MapCustomGlyph("轮", 'ǁ')
                .MapCustomGlyph("轻", 'ǂ')
                .MapCustomGlyph("还", 'ǃ')
                .MapCustomGlyph("部", 'Ǆ')
                .MapCustomGlyph("酪", 'ǅ')
                .MapCustomGlyph("酱", 'ǆ')
                .MapCustomGlyph("重", 'Ǉ')
                .MapCustomGlyph("野", 'ǈ')
                .MapCustomGlyph("量", 'ǉ')
                .MapCustomGlyph("金", 'Ǌ')
                .MapCustomGlyph("钉", 'ǋ')
                .MapCustomGlyph("钟", 'ǌ')
                .MapCustomGlyph("铅", 'Ǎ')
                .MapCustomGlyph("锅", 'ǎ')
                .MapCustomGlyph("长", 'Ǐ')
                .MapCustomGlyph("门", 'ǐ')
                .MapCustomGlyph("阳", 'Ǒ')
                .MapCustomGlyph("阿", 'ǒ')
                .MapCustomGlyph("院", 'Ǔ')
                .MapCustomGlyph("雀", 'ǔ')
                .MapCustomGlyph("雨", 'Ǖ')
                .MapCustomGlyph("雪", 'ǖ')
                .MapCustomGlyph("零", 'Ǘ')
                .MapCustomGlyph("雾", 'ǘ')
                .MapCustomGlyph("青", 'Ǚ')
                .MapCustomGlyph("面", 'ǚ')
                .MapCustomGlyph("靴", 'Ǜ')
                .MapCustomGlyph("鞋", 'ǜ')
                .MapCustomGlyph("顶", 'ǝ')
                .MapCustomGlyph("颈", 'Ǟ')
                .MapCustomGlyph("风", 'ǟ')
                .MapCustomGlyph("飞", 'Ǡ')
                .MapCustomGlyph("饭", 'ǡ')
                .MapCustomGlyph("饼", 'Ǣ')
                .MapCustomGlyph("香", 'ǣ')
                .MapCustomGlyph("马", 'Ǥ')
                .MapCustomGlyph("驴", 'ǥ')
                .MapCustomGlyph("驼", 'Ǧ')
                .MapCustomGlyph("骆", 'ǧ')
                .MapCustomGlyph("骨", 'Ǩ')
                .MapCustomGlyph("骰", 'ǩ')
                .MapCustomGlyph("高", 'Ǫ')
                .MapCustomGlyph("鱼", 'ǫ')
                .MapCustomGlyph("鲨", 'Ǭ')
                .MapCustomGlyph("鲸", 'ǭ')
                .MapCustomGlyph("鸟", 'Ǯ')
                .MapCustomGlyph("鸡", 'ǯ')
                .MapCustomGlyph("鸥", 'ǰ')
                .MapCustomGlyph("鸭", 'Ǳ')
                .MapCustomGlyph("鹅", 'ǲ')
                .MapCustomGlyph("鹉", 'ǳ')
                .MapCustomGlyph("鹦", 'Ǵ')
                .MapCustomGlyph("鹰", 'ǵ')
                .MapCustomGlyph("鹿", 'Ƕ')
                .MapCustomGlyph("黄", 'Ƿ')
                .MapCustomGlyph("黑", 'Ǹ')
                .MapCustomGlyph("鼓", 'ǹ')
                .MapCustomGlyph("鼠", 'Ǻ')
                .MapCustomGlyph("鼻", 'ǻ')
                .MapCustomGlyph("龙", 'Ǽ')
                .MapCustomGlyph("龟", 'ǽ')
                .MapCustomGlyph('Ǿ'.ToString(), 'Ǿ')
                .MapCustomGlyph('ǿ'.ToString(), 'ǿ')
                .AddResource("DivideChar", 'Ǿ'.ToString())
                .AddResource("MultyplyChar", 'ǿ'.ToString())
                .AddResource("GameLoadingMessage1", "浴.")
                .AddResource("GameLoadingMessage2", "浴")
                .AddResource("HelloMessage", "CIAO!")
                .DisableCustomGlyphs()
                .AddResource("CarouselDescription_ABC", "Wee Kids ABC Word Games 儿童是一个有趣的文字游戏")
                .AddResource("CarouselDescription_Compilation1", "Wee Kids Compilation 的乐趣经久不息！！ 祝你玩得开心！！")
                .AddResource("CarouselDescription_Compilation2", "Wee Kids Compilation 的乐趣经久不息！！ 祝你玩得开心！！")
                .AddResource("CarouselDescription_Deluxe", "Wee Kids Deluxe 是一种,能提高小孩子的智能，的app收藏！")
                .AddResource("CarouselDescription_DrawColor", "Wee Kids Draw&Color是一个非常有趣的游戏。当画图和涂料的时候，请你玩得开心和孔你的创造性。")
                .AddResource("CarouselDescription_Fun", "你又喜欢贴纸又喜欢拼图吗？。。你就只要买Wee Kids Fun！")
                .AddResource("CarouselDescription_Game", "Wee Kids Games 集中于解决问题的能力。你的孩子可以玩数独， 迷宫和记忆。")
                .AddResource("CarouselDescription_Math", "Wee Kids数学是一种令人非常乐趣的教育游戏。")
                .AddResource("CarouselDescription_Mazes", "Wee Kids 迷宫是一种令人兴奋的教育游戏。它，通过革新和越来越难的迷宫，发展你的直观能力和视力注意， 你的观察能力和你的定向。")
                .AddResource("CarouselDescription_Memory", "Wee Kids Match for 2 是一种总是令人兴奋的古典游戏。")
                .AddResource("CarouselDescription_MathPath", "Wee Kids Math Path 一个新的数学游戏。这个游戏是专为从7 岁到10 岁的孩子的。 联系和改善从来没这么。。快乐！")
                .AddResource("CarouselDescription_Puzzle", "Wee Kids 拼图 是一种古典和有激情的数字游戏。")
                .AddResource("CarouselDescription_Shapes", "Wee Kids Shapes 初始几何学是一种令人兴奋的教育游戏。")
                .AddResource("CarouselDescription_Stickers", "Wee Kids Stickers 一种总是令人兴奋的教育游戏。")
                .AddResource("CarouselDescription_Sudoku", "Wee Kids Sudoku一种令人兴奋的教育游戏。")
                .AddResource("CarouselDescription_WordSearch", "Wee Kids Wordsearch一实践寻找隐藏在网格中的单词！ (english only!)")
                .AddResource("CarouselDescription_GuessWho", "Guess!? Who I am一培养观察能力，逻辑和心理的速度！")
                .AddResource("CarouselDescription_MonstersMixer", "Monsters Mixer: 创造自己的怪物与这个有趣的app")
                .AddResource("CarouselDescription_BuildABear", "解鎖您在商店中購買的所有喜愛的 Build-A-Bear 毛茸茸好友，觀察您的好友活靈活現地舞動。")
                .EnableCustomGlyphs()
                .AddResource("CiaoGiochiamoInsieme", "14_CH")
                .AddResource("CompletaConIlSimboloEsatto", "ZH_113")
                .AddResource("CompletaLaSequenza", "ZH_114")
                .AddResource("CompletaLeCaselle", "15_CH")
                .AddResource("ContiamoInsieme", "16_CH")
                .AddResource("MaggioreDi", "ZH_154")
                .AddResource("MinoreDi", "ZH_155")
                .AddResource("UgualeA", "ZH_156")
                .AddResource("GiochiamoConLeAddizioni", "25_CH")
                .AddResource("GiochiamoConLeSottrazioni", "26_CH")
                .AddResource("OrdinaINumeriDa0A20", "35_CH")
                .AddResource("OsservaBene", "36_CH")
                .AddResource("ProntiPartenzaVia", "41_CH")
                .AddResource("ProvaAncora", "42_CH")
                .AddResource("TrovaIlNumero", "36_CH")
                .AddResource("TrovaLeCoppie", "68_CH")
                .AddResource("Meno", "ZH_268")
                .AddResource("Piu", "ZH_343")
                .AddResource("Uguale", "ZH_478")
                .AddResource("IndovinaLaParola", "ZH_228")
                .AddResource(LK.Numeri[0], "88_CH")
                .AddResource(LK.Numeri[1], "89_CH")
                .AddResource(LK.Numeri[2], "90_CH")
                .AddResource(LK.Numeri[3], "91_CH")
                .AddResource(LK.Numeri[4], "92_CH")
                .AddResource(LK.Numeri[5], "93_CH")
                .AddResource(LK.Numeri[6], "94_CH")
                .AddResource(LK.Numeri[7], "95_CH")
                .AddResource(LK.Numeri[8], "96_CH")
                .AddResource(LK.Numeri[9], "97_CH")
                .AddResource(LK.Numeri[10], "98_CH")
                .AddResource(LK.Numeri[11], "99_CH")
                .AddResource(LK.Numeri[12], "100_CH")
                .AddResource(LK.Numeri[13], "101_CH")
                .AddResource(LK.Numeri[14], "102_CH")
                .AddResource(LK.Numeri[15], "103_CH")
                .AddResource(LK.Numeri[16], "104_CH")
                .AddResource(LK.Numeri[17], "105_CH")
                .AddResource(LK.Numeri[18], "106_CH")
                .AddResource(LK.Numeri[19], "107_CH")
                .AddResource(LK.Numeri[20], "108_CH")
                .AddResource("Bravissimo", "9_CH")
                .AddResource("Bravo", "10_CH")
                .AddResource("OttimoLavoro", "38_CH")
                .AddResource("Perfetto", "39_CH")
                .AddResource("Sorprendente", "60_CH")
                .AddResource("Super", "62_CH")

                .InContext("SEQUENCES.21")
                    .AddResource("203_Message", "从最低的到最高的")
                .InContext("SEQUENCES.22")
                    .AddResource("203_Message", "从最小的到最大的")
                .InContext("SEQUENCES.23")
                    .AddResource("203_Message", "从最轻量的到最重的")
                .InContext("SEQUENCES.24")
                    .AddResource("203_Message", "从最短的到最长的")
                .InContext("SEQUENCES.25")
                    .AddResource("203_Message", "从最年轻的到最老的")

                .InContext("PIANO.21")
                    .AddResource("204_Notes", "哆,唼,咪,发,嗉,啦,唏,哆,唼,咪")
                    .AddResource("204_Sequence", "序列:")
                    .AddResource("204_SequenceCorrect", "正确!")
                    .AddResource("204_SequencePlay", "玩!")
                    .AddResource("204_SequenceWrong", "错误!")
                .InContext("PIANO.31")
                    .AddResource("204_Notes", "哆,唼,咪,发,嗉,啦,唏,哆,唼,咪")

                .InContext("NUMBERS010.11")
                    .AddResource("211_Numbers", "零,一,二,三,四,五,六,七,八,九,十")
                .InContext("NUMBERS010.12")
                    .AddResource("211_Numbers", "零,一,二,三,四,五,六,七,八,九,十")
                .InContext("NUMBERS010.13")
                    .AddResource("211_Numbers", "零,一,二,三,四,五,六,七,八,九,十")
                .InContext("NUMBERS020.11")
                    .AddResource("214_Numbers", "零,一,二,三,四,五,六,七,八,九,十,十一,十二,十三,十四,十五,十六,十七,十八,十九,二十")
                .InContext("NUMBERS020.12")
                    .AddResource("214_Numbers", "零,一,二,三,四,五,六,七,八,九,十,十一,十二,十三,十四,十五,十六,十七,十八,十九,二十")
                .InContext("NUMBERS020.13")
                    .AddResource("214_Numbers", "零,一,二,三,四,五,六,七,八,九,十,十一,十二,十三,十四,十五,十六,十七,十八,十九,二十")

                .InContext("Common")
                    .AddResource("218_LettersCount", "1")

                .InContext("APE.11.1")
                    .AddResource("221_WordsAndImages", new string[] 
				    { 
				        "飞机, @(218_aereo)",
				        "菠萝, @(218_ananas)",
				        "鸭, @(218_quak)",
				        "蜜蜂, @(218_ape)",
				        "橙, @(218_arancia)",
				        "彩虹, @(218_arcobaleno)",
				        "驴, @(218_asino)",
				        "汽车, @(218_automobile)",
				        "鲸鱼, @(218_balena)",
				        "宝宝, @(218_bambino)",
				        "娃娃, @(218_bambola)",
				        "香蕉, @(218_banana)",
				        "小船, @(218_barca)",
				        "杯子, @(218_bicchiere)",
				        "自行车, @(218_bicicletta)",
				        "口, @(218_bocca)",
				        "瓶子, @(218_bottiglia)",
				        "毛虫, @(218_bruco)",
				        "狗, @(218_cane)",
				        "袋鼠, @(218_canguro)",
				        "帽子, @(218_cappello)",
				        "家, @(218_casa)",
				        "蚱蜢, @(218_cavalletta)",
				        "马, @(218_cavallo)",
				        "蜗牛, @(218_chiocciola)",
				        "樱桃, @(218_ciliegia)",
				        "兔, @(218_coniglio)",
				        "枕头, @(218_cuscino)",
				        "骰子, @(218_dado)",
				        "海豚, @(218_delfino)",
				        "恐龙, @(218_dinosauro)",
				        "沙发, @(218_divano)",
				        "淋浴, @(218_doccia)",
				        "女人, @(218_donna)",
				        "龙, @(218_drago)",
				        "象, @(218_elefante)",
				        "草, @(218_erba)",
				        "蝴蝶, @(218_farfalla)",
				        "窗, @(218_finestra)",
				        "花卉, @(218_fiori)",
				        "叶, @(218_foglia)",
				        "叉, @(218_forchetta)",
				        "蚁, @(218_formica)",
				        "草莓, @(218_fragola)",
				        "蘑菇, @(218_fungo)",
				        "火, @(218_fuoco)",
				        "海鸥, @(218_gabbiano)",
				        "母鸡, @(218_gallina)",
				        "公鸡, @(218_gallo)",
				        "猫, @(218_gatto)",
				        "裙子, @(218_gonna)",
				        "猫头鹰, @(218_gufo)",
				        "漏斗, @(218_imbuto)",
				        "沙拉, @(218_insalata)",
				        "河马, @(218_ippopotamo)",
				        "岛, @(218_isola)",
				        "考拉, @(218_koala)",
				        "灯, @(218_lampada)",
				        "牛奶, @(218_latte)",
				        "狮子, @(218_leone)",
				        "书, @(218_libro)",
				        "柠檬, @(218_limone)",
				        "月亮, @(218_luna)",
				        "狼, @(218_lupo)",
				        "毛衣, @(218_maglione)",
				        "猪, @(218_maiale)",
				        "手, @(218_mano)",
				        "苹果, @(218_mela)",
				        "牛, @(218_mucca)",
				        "鼻子, @(218_naso)",
				        "船, @(218_nave)",
				        "雪, @(218_neve)",
				        "云, @(218_nuvole)",
				        "鹅, @(218_oca)",
				        "眼睛, @(218_occhio)",
				        "雨伞, @(218_ombrello)",
				        "时钟, @(218_orologio)",
				        "熊, @(218_orso)",
				        "球, @(218_palla)",
				        "羊, @(218_pecora)",
				        "笔, @(218_penna)",
				        "锅, @(218_pentola)",
				        "梨子, @(218_pera)",
				        "鱼, @(218_pesce)",
				        "盘, @(218_piatto)",
				        "企鹅, @(218_pinguino)",
				        "门, @(218_porta)",
				        "狸, @(218_procione)",
				        "本子, @(218_quaderno)",
				        "方, @(218_quadrato)",
				        "方, @(218_quadro)",
				        "球拍, @(218_racchetta)",
				        "青蛙, @(218_rana)",
				        "玫瑰, @(218_rosa)",
				        "轮, @(218_ruota)",
				        "肥皂, @(218_sapone)",
				        "鞋子, @(218_scarpe)",
				        "骨架, @(218_scheletro)",
				        "滑动, @(218_scivolo)",
				        "松鼠, @(218_scoiattolo)",
				        "蛇, @(218_serpente)",
				        "太阳, @(218_sole)",
				        "发刷, @(218_spazzola)",
				        "鲨鱼, @(218_squalo)",
				        "星, @(218_stella)",
				        "靴子, @(218_stivali)",
				        "果汁, @(218_succo)",
				        "鼓, @(218_tamburo)",
				        "桌子, @(218_tavolo)",
				        "杯, @(218_tazza)",
				        "电话, @(218_telefono)",
				        "电视, @(218_televisione)",
				        "虎, @(218_tigre)",
				        "鼠标, @(218_topo)",
				        "蛋糕, @(218_torta)",
				        "火车, @(218_trenino)",
				        "鸟, @(218_uccello)",
				        "钉, @(218_unghia)",
				        "制服, @(218_uniforme)",
				        "鸡蛋, @(218_uova)",
				        "葡萄, @(218_uva)",
				        "行李, @(218_valigia)",
				        "花瓶, @(218_vaso)",
				        "风扇, @(218_ventaglio)",
				        "狐狸, @(218_volpe)",
				        "火山, @(218_vulcano)",
				        "背包, @(218_zaino)",
				        "蚊子, @(218_zanzara)",
				        "斑马, @(218_zebra)"
				    })
                .InContext("RABBIT.11")
                    .AddResource("219_Words", "红色,黄色,黑色,白色,蓝色,棕色,灰色,粉红色,紫色,橙色,蓝色,宝宝,男人,女人,妈妈,爸爸,儿子,女儿,兄弟,姐妹,父母,叔叔,阿姨,爷爷,奶奶,祖父母,堂兄弟,星期一,星期二,星期三,星期四,星期五,星期六,星期日,一月,二月,三月,四月,五月,六月,七月,八月,九月,十月")
                .InContext("MEMOABC.11")
                    .AddResource("220_Words", "鱼,蟹,译的,章鱼,救生圈,海马,译还,壳,海豚,海星")
                .InContext("MEMOABC.12")
                    .AddResource("220_Words", "蜜蜂,猪,蜗牛,熊,蚱蜢,蚊子,鼠标,虎,狮子,蝴蝶")
                .InContext("MEMOABC.13")
                    .AddResource("220_Words", "自行车,船,花瓶,骰子,鞋,沙发,汽车,雨伞,时钟,家")
                .InContext("MEMOABC.14")
                    .AddResource("220_Words", "比萨,热狗,橘子,樱桃,鸡蛋,香蕉,蛋糕,冰淇淋,葡萄,糖果")

                .InContext("WRDSCRMBL.11")
                    .AddResource("221_WordsAndImages", new string[] 
				    { 
				        "浴衣, @(221_accappatoio), ZH_6",
				        "水, @(221_acqua), ZH_8",
				        "飞机, @(221_aereo), ZH_10",
				        "树, @(221_alberi), ZH_17",
				        "杏, @(221_albicocca), ZH_18",
				        "跷跷板, @(221_altalena), ZH_19",
				        "学生, @(221_alunno), ZH_20",
				        "生病, @(221_ammalato), ZH_21",
				        "凤梨, @(221_ananas), ZH_22",
				        "鸭, @(221_anatra), ZH_24",
				        "西瓜, @(221_anguria), ZH_26",
				        "厌烦, @(221_annoiato), ZH_27",
				        "蜜蜂, @(221_ape), ZH_29",
				        "龙虾, @(221_aragosta), ZH_32",
				        "橘子, @(221_arancia), ZH_33",
				        "彩虹, @(221_arcobaleno), ZH_36",
				        "壁橱, @(221_armadio), ZH_37",
				        "竖琴, @(221_arpa), ZH_38",
				        "生气, @(221_arrabbiato), ZH_39",
				        "手巾, @(221_asciugamano), ZH_40",
				        "驴, @(221_asino), ZH_42",
				        "困乏, @(221_assonnato), ZH_43",
				        "汽车, @(221_automobile), ZH_45",
				        "鲸鱼, @(221_balena), ZH_46",
				        "宝宝, @(221_bambino), ZH_47",
				        "玩偶, @(221_bambola), ZH_48",
				        "香蕉, @(221_banana), ZH_50",
				        "标志, @(221_bandiera), ZH_51",
				        "小船, @(221_barca), ZH_52",
				        "杯子, @(221_bicchiere), ZH_56",
				        "自行车, @(221_bicicletta), ZH_57",
				        "饼干, @(221_biscotti), ZH_58",
				        "口, @(221_bocca), ZH_60",
				        "森林, @(221_bosco), ZH_61",
				        "瓶子, @(221_bottiglia), ZH_62",
				        "胳膊, @(221_braccio), ZH_63",
				        "毛虫, @(221_bruco), ZH_65",
				        "黄油, @(221_burro), ZH_67",
				        "咖啡, @(221_caffe), ZH_68",
				        "长袜, @(221_calze), ZH_69",
				        "衬衫, @(221_camicia), ZH_70",
				        "卡车, @(221_camion), ZH_71",
				        "骆驼, @(221_cammello), ZH_72",
				        "农村, @(221_campagna), ZH_73",
				        "钟, @(221_campana), ZH_74",
				        "蜡烛, @(221_candela), ZH_75",
				        "狗, @(221_cane), ZH_76",
				        "袋鼠, @(221_canguro), ZH_77",
				        "头发, @(221_capelli), ZH_80",
				        "帽子, @(221_cappello), ZH_81",
				        "山羊, @(221_capra), ZH_82",
				        "糖果, @(221_caramelle), ZH_84",
				        "胡萝卜, @(221_carota), ZH_85",
				        "家, @(221_casa), ZH_86",
				        "瀑布, @(221_cascata), ZH_87",
				        "任教, @(221_cattedra), ZH_88",
				        "马, @(221_cavallo), ZH_91",
				        "圈子, @(221_cerchio), ZH_93",
				        "黄瓜, @(221_cetriolo), ZH_94",
				        "蜗牛, @(221_chiocciola), ZH_96",
				        "钉子, @(221_chiodo), ZH_98",
				        "六弦琴, @(221_chitarra), ZH_99",
				        "樱桃, @(221_ciliegie), ZH_102",
				        "腰带, @(221_cintura), ZH_104",
				        "巧克力, @(221_cioccolato), ZH_105",
				        "洋葱, @(221_cipolla), ZH_106",
				        "马戏, @(221_circo), ZH_107",
				        "瓢虫, @(221_coccinella), ZH_108",
				        "椰子, @(221_cocco), ZH_109",
				        "颈部, @(221_collo), ZH_110",
				        "刀, @(221_coltello), ZH_111",
				        "壳, @(221_conchiglia), ZH_116",
				        "兔, @(221_coniglio), ZH_117",
				        "身体, @(221_corpo), ZH_121",
				        "立方体, @(221_cubo), ZH_123",
				        "勺子, @(221_cucchiaio), ZH_124",
				        "心, @(221_cuore), ZH_126",
				        "海豚, @(221_delfino), ZH_130",
				        "沙漠, @(221_deserto), ZH_131",
				        "恐龙, @(221_dinosauro), ZH_137",
				        "沙发, @(221_divano), ZH_140",
				        "淋浴, @(221_doccia), ZH_144",
				        "女人, @(221_donna), ZH_147",
				        "龙, @(221_drago), ZH_151",
				        "象, @(221_elefante), ZH_157",
				        "草, @(221_erba), ZH_158",
				        "豆, @(221_fagioli), ZH_161",
				        "家庭, @(221_famiglia), ZH_163",
				        "蝴蝶, @(221_farfalla), ZH_164",
				        "仙女, @(221_fata), ZH_165",
				        "高兴, @(221_felice), ZH_167",
				        "窗, @(221_finestra), ZH_170",
				        "花卉, @(221_fiori), ZH_171",
				        "口哨, @(221_fischietto), ZH_172",
				        "河, @(221_fiume), ZH_173",
				        "海狮, @(221_foca), ZH_175",
				        "叶, @(221_foglia), ZH_176",
				        "剪刀, @(221_forbici), ZH_177",
				        "叉, @(221_forchetta), ZH_178",
				        "奶酪, @(221_formaggio), ZH_179",
				        "蚁, @(221_formica), ZH_180",
				        "草莓, @(221_fragola), ZH_181",
				        "蘑菇, @(221_fungo), ZH_183",
				        "卡车, @(221_furgone), ZH_185",
				        "海鸥, @(221_gabbiano), ZH_186",
				        "母鸡, @(221_gallina), ZH_187",
				        "公鸡, @(221_gallo), ZH_188",
				        "腿, @(221_gamba), ZH_189",
				        "虾, @(221_gamberetto), ZH_190",
				        "猫, @(221_gatto), ZH_191",
				        "冰淇淋, @(221_gelato), ZH_192",
				        "花园, @(221_giardino), ZH_200",
				        "膝盖, @(221_ginocchio), ZH_201",
				        "长颈鹿, @(221_giraffa), ZH_208",
				        "向日葵, @(221_girasoli), ZH_209",
				        "丛林, @(221_giungla), ZH_211",
				        "矮子, @(221_gnomo), ZH_212",
				        "橡皮, @(221_gomma), ZH_213",
				        "裙子, @(221_gonna), ZH_214",
				        "大猩猩, @(221_gorilla), ZH_215",
				        "蟹, @(221_granchio), ZH_216",
				        "手套, @(221_guanti), ZH_218",
				        "猫头鹰, @(221_gufo), ZH_220",
				        "沙拉, @(221_insalata), ZH_230",
				        "河马, @(221_ippopotamo), ZH_231",
				        "岛, @(221_isola), ZH_232",
				        "考拉, @(221_koala), ZH_234",
				        "湖, @(221_lago), ZH_236",
				        "牛奶, @(221_latte), ZH_238",
				        "狮子, @(221_leone), ZH_239",
				        "野兔, @(221_lepre), ZH_240",
				        "床, @(221_letto), ZH_241",
				        "书店, @(221_libreria), ZH_242",
				        "书, @(221_libro), ZH_243",
				        "柠檬, @(221_limone), ZH_244",
				        "蜥蜴, @(221_lucertola), ZH_245",
				        "月亮, @(221_luna), ZH_247",
				        "狼, @(221_lupo), ZH_249",
				        "肉店, @(221_macelleria), ZH_250",
				        "老师, @(221_maestra), ZH_252",
				        "T恤衫, @(221_maglietta), ZH_254",
				        "毛衣, @(221_maglione), ZH_255",
				        "男巫, @(221_mago), ZH_256",
				        "猪, @(221_maiale), ZH_257",
				        "手, @(221_mano), ZH_259",
				        "海, @(221_mare), ZH_260",
				        "果酱, @(221_marmellata), ZH_261",
				        "铅笔, @(221_matita), ZH_265",
				        "海蜇, @(221_medusa), ZH_266",
				        "苹果, @(221_mela), ZH_267",
				        "架, @(221_mensola), ZH_269",
				        "山, @(221_montagna), ZH_276",
				        "牛, @(221_mucca), ZH_277",
				        "鼻子, @(221_naso), ZH_278",
				        "船, @(221_nave), ZH_279",
				        "雾, @(221_nebbia), ZH_280",
				        "雪, @(221_neve), ZH_282",
				        "巢, @(221_nido), ZH_283",
				        "云, @(221_nuvola), ZH_289",
				        "鹅, @(221_oca), ZH_292",
				        "眼睛, @(221_occhi), ZH_293",
				        "耳朵, @(221_orecchie), ZH_301",
				        "时钟, @(221_orologio), ZH_302",
				        "熊, @(221_orso), ZH_303",
				        "医院, @(221_ospedale), ZH_304",
				        "球, @(221_palla), ZH_311",
				        "气球, @(221_palloncini), ZH_312",
				        "胃, @(221_pancia), ZH_313",
				        "熊猫, @(221_panda), ZH_314",
				        "裤子, @(221_pantaloni), ZH_315",
				        "鹦鹉, @(221_pappagallo), ZH_316",
				        "公园, @(221_parco), ZH_317",
				        "土豆, @(221_patata), ZH_318",
				        "孔雀, @(221_pavone), ZH_319",
				        "羊, @(221_pecora), ZH_320",
				        "笔, @(221_penna), ZH_321",
				        "锅, @(221_pentola), ZH_322",
				        "胡椒, @(221_peperoni), ZH_323",
				        "梨子, @(221_pera), ZH_325",
				        "桃子, @(221_pesca), ZH_327",
				        "梳子, @(221_pettine), ZH_331",
				        "行星, @(221_pianeti), ZH_332",
				        "盘, @(221_piatto), ZH_335",
				        "脚, @(221_piede), ZH_336",
				        "睡衣, @(221_pigiama), ZH_337",
				        "企鹅, @(221_pinguino), ZH_338",
				        "雨, @(221_pioggia), ZH_339",
				        "蝙蝠, @(221_pipistrello), ZH_340",
				        "金字塔, @(221_piramide), ZH_341",
				        "豌豆, @(221_piselli), ZH_342",
				        "章鱼, @(221_polipo), ZH_345",
				        "鸡, @(221_pollo), ZH_346",
				        "极地, @(221_polo), ZH_347",
				        "门, @(221_porta), ZH_348",
				        "王子, @(221_principe), ZH_352",
				        "公主, @(221_principessa), ZH_353",
				        "狸, @(221_procione), ZH_354",
				        "修剪, @(221_prugna), ZH_357",
				        "本子, @(221_quaderno), ZH_358",
				        "方, @(221_quadrato), ZH_359",
				        "青蛙, @(221_rana), ZH_370",
				        "王, @(221_re), ZH_371",
				        "女王, @(221_regina), ZH_373",
				        "统治者, @(221_righello), ZH_376",
				        "犀牛, @(221_rinoceronte), ZH_377",
				        "米饭, @(221_riso), ZH_385",
				        "玫瑰, @(221_rosaFiore), ZH_388",
				        "车轮, @(221_ruota), ZH_391",
				        "盐, @(221_sale), ZH_395",
				        "肥皂, @(221_sapone), ZH_397",
				        "鞋子, @(221_scarpe), ZH_399",
				        "背面, @(221_schiena), ZH_402",
				        "围巾, @(221_sciarpa), ZH_403",
				        "猴子, @(221_scimmia), ZH_404",
				        "滑动, @(221_scivolo), ZH_405",
				        "碗, @(221_scodella), ZH_406",
				        "松鼠, @(221_scoiattolo), ZH_407",
				        "扫帚, @(221_scopa), ZH_408",
				        "台, @(221_scrivania), ZH_412",
				        "学校, @(221_scuola), ZH_415",
				        "椅子, @(221_sedia), ZH_416",
				        "红绿灯, @(221_semaforo), ZH_421",
				        "蛇, @(221_serpente), ZH_422",
				        "太阳, @(221_sole), ZH_428",
				        "太空, @(221_spazio), ZH_432",
				        "发刷, @(221_spazzola), ZH_433",
				        "海滩, @(221_spiaggia), ZH_436",
				        "鲨鱼, @(221_squalo), ZH_438",
				        "水池, @(221_stagno), ZH_439",
				        "累, @(221_stanco), ZH_440",
				        "海星, @(221_stellaMarina), ZH_442",
				        "靴, @(221_stivali), ZH_443",
				        "女巫, @(221_strega), ZH_445",
				        "果汁, @(221_succo), ZH_446",
				        "龟, @(221_tartaruga), ZH_450",
				        "桌子, @(221_tavolo), ZH_451",
				        "杯, @(221_tazza), ZH_452",
				        "电话, @(221_telefono), ZH_453",
				        "风暴, @(221_temporale), ZH_455",
				        "土地, @(221_terra), ZH_456",
				        "头, @(221_testa), ZH_457",
				        "屋顶, @(221_tetto), ZH_458",
				        "虎, @(221_tigre), ZH_460",
				        "鼠标, @(221_topo), ZH_463",
				        "蛋糕, @(221_torta), ZH_464",
				        "悲哀, @(221_triste), ZH_470",
				        "鸟, @(221_uccello), ZH_477",
				        "男人, @(221_uomo), ZH_486",
				        "鸡蛋, @(221_uova), ZH_487",
				        "行李, @(221_valigia), ZH_491",
				        "浴盆, @(221_vasca), ZH_492",
				        "风, @(221_vento), ZH_499",
				        "小提琴, @(221_violino), ZH_502",
				        "狐狸, @(221_volpe), ZH_503",
				        "蛤, @(221_vongola), ZH_504",
				        "蚊子, @(221_zanzara), ZH_508",
				        "斑马, @(221_zebra), ZH_509",
				        "汤, @(221_zuppa), ZH_515"
				    });
		}
	}
}
