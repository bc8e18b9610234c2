/*
 * Holds a fixed table that maps Japanese text, such as dialogue, bracketed item descriptions,
 * pickup messages, interface prompts and long step-by-step solution texts, to Simplified Chinese
 * text. The constructor fills a private dictionary through init and then points the public
 * defaultUserDictionary field at that same dictionary object, so callers read the table through
 * that field. A lookup finds an entry only when the key matches the source text exactly, including
 * embedded newline characters, full-width punctuation and ideographic spaces. init has to finish
 * without a repeated key, because Dictionary.Add throws on one and the exception would escape from
 * the constructor.
 */
using UnityEngine;
using System.Collections.Generic;

namespace com.norriria.escapeInject
{

    /// <summary>
    /// Passes itself as the type argument of TMonoSingleton, and all of its own work happens in the
    /// constructor and init, which build the table once when the instance is created.
    /// </summary>
    public class LanguageTable : TMonoSingleton<LanguageTable>
    {
        /// <summary>
        /// Field initializers run before this body, so defaultUserDictionary first holds a new
        /// empty dictionary. init then builds userDictionary, and the assignment replaces that
        /// empty dictionary with a reference to the filled one. From then on both fields name one
        /// object, so an entry added or removed through either is seen through the other. If init
        /// were called again later, userDictionary would get a fresh object while
        /// defaultUserDictionary kept the old one.
        /// </summary>
        public LanguageTable() { init(); defaultUserDictionary = userDictionary; }

        /// <summary>
        /// Private working reference to the table. Only init writes it, and after the constructor
        /// copies the reference into defaultUserDictionary nothing in this class reads it again.
        /// </summary>
        private Dictionary<string, string> userDictionary;
        /// <summary>
        /// Public access to the table. The empty dictionary from this initializer is discarded by
        /// the constructor, so after construction this field holds every entry rather than an empty
        /// map. The key is the Japanese string and the value is the Chinese string; a missing key
        /// behaves as Dictionary always does, with the indexer throwing KeyNotFoundException and
        /// TryGetValue returning false.
        /// </summary>
        public Dictionary<string, string> defaultUserDictionary = new Dictionary<string, string>();
        /// <summary>
        /// Rebuilds the table from scratch: it allocates a new dictionary, then adds each pair with
        /// Add. Because Add rejects an existing key with an ArgumentException, a second entry with
        /// an identical key would stop init partway and leave userDictionary holding only the pairs
        /// added before it. Lookups do not depend on insertion order, so a new pair can go anywhere
        /// in the list, as long as its key is not already present.
        /// </summary>
        public void init()
        {
            // A new object on each call, so an earlier table is replaced rather than cleared in
            // place, and nothing added to the old object carries over.
            userDictionary = new Dictionary<string, string>();

            // The key starts with an ASCII opening parenthesis and uses the single ellipsis
            // character; a lookup with a full-width parenthesis or with three separate dots would
            // not find this entry.
            userDictionary.Add("(…いや多分違うな。)", "(…不，大概不是。)");
            // The \n escape is part of the key, so the looked-up text must break at the same
            // point. The same sentence with no break, or with the break somewhere else, is a
            // different key. Each value carries its own breaks, placed for the Chinese wording
            // rather than copied position for position from the key.
            userDictionary.Add("(…しかし、なぜ彼女は\nそのことを隠しているんだ？)", "(…可是她为什么要\n隐藏这件事呢？)");
            userDictionary.Add("(…なぜだろう、\n胸騒ぎがどんどん強くなる。)", "(…为什么呢？\n心中的骚动越来越剧烈。)");
            userDictionary.Add("(…ヌシとはいえ、\n見つめられると気恥ずかしいな。)", "(…尽管是山主，\n被盯着也很害羞啊。)");
            userDictionary.Add("(…私を見つめている。\n警戒しているのだろうか？)", "(…一直盯着我。\n是在警惕我吗？)");
            userDictionary.Add("(ああ…そうか…)", "(嗯…是吗…)");
            userDictionary.Add("(あれもヌシの力なのだろうか？)", "(那也是山主的力量吗？)");
            userDictionary.Add("(おそらく前に一度、\nここにまじない師が来ている。)", "(大概之前也曾经有\n咒术师来过这里。)");
            userDictionary.Add("(こんな山奥に少女？\nいや、人ならざるこの気配は…)", "(深山里竟会有少女？\n不，她的气息并非人类…)");
            // This key opens with an ASCII parenthesis and closes with a full-width one. Keys are
            // compared character by character, so the source text has to use the same mix for the
            // lookup to hit.
            userDictionary.Add("(しかし人が山のヌシとは驚いた…\n大抵は木や獣がヌシになるものだが…）", "(没想到山主竟然会是人…\n一般都是树木或动物…）");
            // Some keys hold only part of a sentence: this one ends with a comma and no closing
            // parenthesis, and other keys that close a parenthesis without opening one hold later
            // parts. Each part is its own entry, so joining or splitting the source text
            // differently would miss all of them.
            userDictionary.Add("(そうでなければ、\n私があれらの仕掛けを解けることも、", "(不然，\n我就无法解开那些机关，");
            userDictionary.Add("(そして儀式を行った…\nそして彼女はそれを見届けている。)", "(仪式完成了……\n她也见证到了最后。)");
            // Another part of a split line, ending in a comma; the comma and the trailing position
            // of the break belong to the key.
            userDictionary.Add("(そもそも山を蘇らせるほどの\n力を持つものなど、", "(拥有能让山复苏的\n力量的人，");
            userDictionary.Add("(ただ…\nそれでも私は！)", "(可是…\n我仍然要…！)");
            userDictionary.Add("(ただ…なんだ…\n何か胸騒ぎがする…)", "(只是…心中…\n有些不安…)");
            userDictionary.Add("(ただそれは同時に、\n彼女の人としての命が奪われること。)", "(可是与此同时，\n她作为人的生命将被夺走。)");
            userDictionary.Add("(ところどころに存在する人工物…)", "(四处散在的人工物品…)");
            // Also a fragment; the continuation has to be looked up as a separate entry.
            userDictionary.Add("(まじない師として、\n自然という必然的で大きな力の前では", "(作为咒术师，\n在自然这种必然而强大的力量面前，");
            userDictionary.Add("(やはり昔、ここに誰か人がいたんだ。)", "(果然这里曾经有过人。)");
            userDictionary.Add("(よほど山を愛し、\n山に愛されているのだな。）", "(她一定很爱山，\n也被山所爱着。）");
            userDictionary.Add("(ヌシである…自然の一部である彼女が\n自然に還るのは当たり前のこと。)", "(她是山主…是大自然的一部分，\n回归大自然是理所当然的结果。)");
            userDictionary.Add("(ヌシと、あるまじない師の姿だった…)", "(那是山主与某个咒术师…)");
            userDictionary.Add("(ヌシは今と変わらぬ姿だったが、\nどこか幼く、あどけなかった…)", "(山主看起来和现在没什么区别，\n却显得更加稚嫩…)");
            userDictionary.Add("(ヌシは自然と同体、\nそこにあって当然の存在なのだろう。)", "(主与自然一心同体，\n她在那里是理所当然的吧。)");
            userDictionary.Add("(供物だと思っていたこれらは\nただの触媒に過ぎない…)", "(本以为它们是供品，\n原来只是触媒…)");
            userDictionary.Add("(光の中で私が見たものは…)", "(在光中，我看到的是…)");
            userDictionary.Add("(嘘だ。)", "(骗人的。)");
            userDictionary.Add("(大きな力を感じる…\nどうやらここが山の中心のようだ。)", "(能感到强大的力量…\n这里好像就是山的中心。)");
            userDictionary.Add("(大きな力を感じる…\n間違いなく彼女が山のヌシだろう。)", "(感到了巨大的力量…\n她一定就是山主。)");
            userDictionary.Add("(天を貫くほどの巨木だ…)", "(贯穿天空的大树…)");
            userDictionary.Add("(彼女が少し微笑んだように見えた。)", "(她好像露出了微笑。)");
            userDictionary.Add("(彼女が微笑む…)", "(她笑了…)");
            userDictionary.Add("(彼女の微笑みから感じた不安も…)", "(她的微笑中感到的不安也是…)");
            userDictionary.Add("(彼女の曇りのない微笑みが\n私をたまらなく不安にさせる…)", "(她那毫无一丝阴霾的微笑\n让我感到异常的不安…)");
            userDictionary.Add("(彼女の視線にも慣れたが、\nたまに引き込まれそうになる。)", "(差不多习惯了她的视线，\n可偶尔仿佛还是要被吸入。)");
            userDictionary.Add("(彼女はそのことを\n知っているのだろうか？)", "(她知道\n这件事情吗？)");
            userDictionary.Add("(心が安らぐ…\n優しくて暖かい歌だ。)", "(这首歌温柔又温暖…\n令人安心。)");
            userDictionary.Add("(心のどこかでこうなることが\n分かってていた。)", "(我心里其实知道\n事情会变成这样。)");
            userDictionary.Add("(本当の供物は…)", "(真正的供品是…)");
            userDictionary.Add("(私が恐れていたのはこれだった…)", "(我所畏惧的就是这个…)");
            userDictionary.Add("(私が感じた違和感も…胸騒ぎも…)", "(我感到的违和感…还有胸中骚动…)");
            userDictionary.Add("(私は何を恐れている？\nこの妙なひっかかりは一体何なんだ？)", "(我在畏惧着什么呢？\n这奇妙的介怀究竟是什么？)");
            userDictionary.Add("(胸騒ぎの理由はこれなのか…)", "(这就是我胸中骚动的理由吗…)");
            userDictionary.Add("(虫や獣たちが警戒することなく\n彼女の横を通り過ぎていく。)", "(虫与鸟兽毫不警惕地\n通过她身边。)");
            userDictionary.Add("(見たことないまじないだ。\nこんなの本に載っていたか？)", "(从没看过这个咒术。\n书上记载着这样的咒术吗？)");
            // Entries of this shape put a bracketed item name on the first line and a one-line
            // description after \n. The value keeps the same two-part layout, with the translated
            // name inside the same full-width brackets.
            userDictionary.Add("[まじないの本]\n様々な儀式の方法が書かれた本", "[咒术书]\n记载着多种仪式方法的书");
            userDictionary.Add("[まじないの杖]\n儀式の際に使用する長杖", "[咒术杖]\n仪式中使用的长杖");
            userDictionary.Add("[まじないの薬]\nまじないの力を高める効果がある薬", "[咒术药]\n可以提高咒术效果的药");
            // This key and the next share the bracketed name but differ in the description line,
            // so they are distinct keys and both Add calls succeed; each returns its own
            // translation.
            userDictionary.Add("[三角石]\n三角形に整形された石", "[三角石]\n被切割成三角形的石头");
            userDictionary.Add("[三角石]\n三角形に模様をつけた", "[三角石]\n在三角形上刻了图案");
            userDictionary.Add("[丸い石]\n角の削れた丸い石", "[圆石]\n棱角被削掉的石头");
            userDictionary.Add("[光る石]\n太陽の光を反射して青く光る石", "[发光石]\n反射阳光发蓝色光的石头");
            userDictionary.Add("[光虫]\n青白い光を放つ虫", "[光虫]\n散发着黑白光的虫");
            userDictionary.Add("[器]\n陶器でできた器", "[器]\n陶制的容器");
            userDictionary.Add("[太いツタ]\n太くて頑丈なツタ", "[粗藤蔓]\n粗而结实的藤蔓");
            userDictionary.Add("[太陽石]\n自然が生み出した奇跡の石", "[太阳石]\n自然诞生的奇迹之石");
            userDictionary.Add("[木の実]\n硬い殻に覆われた木の実", "[树果]\n被硬壳覆盖的树果");
            userDictionary.Add("[木の根]\n薬を作る時などに使う乾燥させた根", "[树根]\n做药时使用的干燥的树根。");
            userDictionary.Add("[濡れた布]\n水に濡れた赤い布", "[湿润的布]\n被水沾湿的红布");
            userDictionary.Add("[生命の水]\n溶け出した森の命が宿った水", "[生命之水]\n宿有溶解的森林中生命的水");
            userDictionary.Add("[石のナイフ]\n石でできたナイフ", "[石刀]\n石头做的刀");
            userDictionary.Add("[石笛]\n石でできた鳥笛", "[石笛]\n石头做的鸟笛");
            userDictionary.Add("[種]\n薬を作る時などに使われる種", "[种子]\n做药时使用的种子。");
            userDictionary.Add("[紐止め]\n紐の結び目を止める飾り", "[绳扣]\n固定绳结的饰品");
            userDictionary.Add("[細いツタ]\n細くて頑丈なツタ", "[细藤蔓]\n细而结实的藤蔓");
            userDictionary.Add("[縄はしご]\nツタでできた縄はしご", "[绳梯]\n藤蔓编成的绳梯");
            userDictionary.Add("[茸]\n催眠効果のある茸", "[蘑菇]\n有催眠效果的蘑菇");
            userDictionary.Add("[虫かご]\n何も入っていない虫かご", "[虫笼]\n什么也没有的虫笼。");
            userDictionary.Add("[頑丈な木の棒]\n太くて頑丈な木の棒", "[结实的木棒]\n粗而结实的木棒。");
            // Keys that begin with the ellipsis character are listed together here. The ellipsis
            // is a single character in both key and value.
            userDictionary.Add("…ああ、もちろんだ。", "…嗯，当然。");
            userDictionary.Add("…おい、儀式にはあと何が必要だ？", "…喂，仪式还需要什么？");
            userDictionary.Add("…お前は優しいのだな。", "…你真温柔啊。");
            userDictionary.Add("…かなり山奥まできたな。", "…来到了山的深处。");
            userDictionary.Add("…これで取り出せる。", "…现在可以取出来了。");
            userDictionary.Add("…これで山も救われる。\nさあ、早く儀式を終わらせるぞ。", "…这样山就能被拯救了。\n好，快结束仪式吧。");
            userDictionary.Add("…そういえば先ほどの仕掛けは\n無事に解けたようだな。", "…这么说来，刚刚的机关\n好像也平安解开了。");
            userDictionary.Add("…そうだ、\n大きな穴の空いた木を見たか？", "…对了，\n你看到开了大洞的树了吗？");
            userDictionary.Add("…それに早く元の綺麗な山に\n戻してやりたい。", "…我更想快点将山变回\n以前美丽的模样。");
            userDictionary.Add("…どうした？顔色が悪いぞ。", "…怎么了？你脸色很差。");
            userDictionary.Add("…ない。", "…没有。");
            userDictionary.Add("…なるほど。\nあなたはこの山のヌシか。", "…原来如此。\n你就是这座山的山主吗。");
            userDictionary.Add("…ひとつ聞きたい。", "…我想问一个问题。");
            userDictionary.Add("…まじないを使うか。", "…使用咒术吧。");
            // A short fragment whose trailing comma is part of the key; source text without the
            // comma would not match it.
            userDictionary.Add("…まだだ、", "…还不行，");
            userDictionary.Add("…わかった、ありがとう。", "…明白了，谢谢。");
            userDictionary.Add("…わかりました。", "…我明白了。");
            userDictionary.Add("…ヌシよ。", "…山主啊。");
            userDictionary.Add("…ヌシよ一つあなたに聞きたい。", "…山主啊，我要问你一个问题。");
            userDictionary.Add("…何かが水の中に落ちた！", "…有什么掉进了水里！");
            userDictionary.Add("…好きにするといい。", "…随你喜欢吧。");
            userDictionary.Add("…少なくとも私は見たことないな。", "…至少我从未见过。");
            userDictionary.Add("…海を見てみたい。", "…我想看看海。");
            userDictionary.Add("…覚えておらん。", "…我不记得了。");
            userDictionary.Add("…連れて行ってくれるだろう？", "…你愿意带我一起去？");
            userDictionary.Add("…！\n力を貸してくれるのか…それは心強い", "…！\n你愿意帮助我吗…真可靠");
            userDictionary.Add("〜♩〜♩\n\u3000\u3000〜♩〜♩", "〜♩〜♩\n\u3000\u3000〜♩〜♩");
            userDictionary.Add("あ…", "啊…");
            userDictionary.Add("ああ…", "啊啊…");
            userDictionary.Add("ああ…最後の供物を見つけに行こう。", "嗯…我们去找最后的供品吧。");
            userDictionary.Add("ああ、里の者や旅人が\n何度か通ったことはある。", "嗯，村里的人和旅行者\n曾经路过很多次。");
            userDictionary.Add("あと…は…", "接下来……");
            userDictionary.Add("あとは供物を祭壇に揃えるだけだ。\n急いで向かおう。", "剩下就是将供品放在祭坛上。\n快过去吧。");
            userDictionary.Add("あなたがヌシになって、\nいったいどれくらいの時が経つ？", "你成为山主\n已经过了多久了？");
            userDictionary.Add("あなたのおっしゃる通り、\n確かに山の様子がおかしい…", "你说的没错。\n山看起来确实很奇怪…");
            userDictionary.Add("あなたは人だ！", "你是人！");
            userDictionary.Add("ありがとう…", "谢谢…");
            userDictionary.Add("ありがとう、でも大丈夫だ。", "谢谢你，我没事。");
            // The same word followed by an ellipsis, followed by a full stop, or inside a longer
            // sentence gives three separate keys; punctuation alone is enough to make keys differ.
            userDictionary.Add("ありがとう。", "谢谢你。");
            userDictionary.Add("いつか教えてもらった。\n山の水がいずれ行き着く場所だと…", "曾经有人告诉过我。\n在山中水最终到达的场所…");
            userDictionary.Add("いつもなら獣たちは、よそ者が来れば\n姿を隠して出てはこない。", "一般外人来时，动物们都会\n藏起来不现身。");
            userDictionary.Add("いや、そんなことはどうでもいい！\n今はこのまじないに賭けるしかない。", "不，不要管这种事情了。\n现在只能赌在这个咒术上了！");
            userDictionary.Add("うまく調合できたようだ。", "好像调配成功了。");
            userDictionary.Add("え…いや…なんでもない。\nちょっと考え事をしていただけだ。", "哎…不…没什么。\n我只是在想事情而已。");
            userDictionary.Add("え？", "哎？");
            userDictionary.Add("おかしい…\n形は合っているのにはまらない。", "奇怪…\n形状没错，却嵌不上。");
            userDictionary.Add("おまえには里の人間も、\nこの山の生死も関係ないだろう…", "你和村里的人，\n都与这座山的生死无关吧…");
            userDictionary.Add("お前がまじない師だからだろうか…", "大概因为你是咒术师吧…");
            userDictionary.Add("お前なら何となくわかるだろう？", "你应该能理解吧？");
            userDictionary.Add("お前は…", "你是…");
            userDictionary.Add("お前はおかしな奴だ。", "你真是个奇怪的家伙。");
            userDictionary.Add("お願いします。", "拜托了。");
            userDictionary.Add("かくして、一人のまじない師が\n朽ちゆく山へと入っていった。", "就这样，一位咒术师\n进入了即将枯朽的山中。");
            userDictionary.Add("きっと山は蘇らせてくれ…\n必ず…何があっても…", "你一定要让山复苏…\n一定…无论发生什么…");
            userDictionary.Add("ここに来た人は\n私が初めてではないだろう？", "我不是第一个\n来到这里的人吧？");
            userDictionary.Add("ここの水は生命力で溢れているようだ。", "这里的水满溢着生命力。");
            userDictionary.Add("こちらを気にも止めていない。", "完全没有在意我。");
            // The key and the value both span four lines. The digit in the key is the full-width
            // form, so source text with a half-width digit would be a different key.
            userDictionary.Add("このまじないであれば…、\n彼女の命を救えるかもしれない。\n伝書には模様の刻まれた三角の石が\n３つ必要だと書かれている。", "有了这个咒术…\n也许可以拯救她的性命。\n书上写着需要３个\n刻着图案的三角石。");
            userDictionary.Add("このまじないは…", "这咒术是…");
            userDictionary.Add("このままでは皆、\n里を捨てねばならぬでしょう。", "照这样下去\n所有人都得离开村庄。");
            userDictionary.Add("この山と共に生き、\nこの山と共に滅びるのだ。", "与山一起生，\n与山一起毁灭。");
            userDictionary.Add("この山は本当に美しい…", "这座山真是太美了…");
            userDictionary.Add("この山は私の全てだ！", "这座山是我的一切！");
            // Ends with a closing parenthesis but has no opening one, so it holds a later part of
            // a bracketed line that is split across more than one key.
            userDictionary.Add("この朽ち始めた山に…\n存在するはずがなかった…)", "不可能存在于这座…\n即将枯朽的山中…)");
            userDictionary.Add("この植物の実は供物になりそうだが、\nきちんと育っていないようだ。", "这种植物的果实可以用作供品，\n可是好像没有发育完全。");
            userDictionary.Add("この石はこの山そのもの…\n自然そのものだ。", "这块石头正是山本身…\n它代表了自然。");
            userDictionary.Add("この辺りの自然はまだ美しく、\n空気も澄んでいる。", "这一带的自然还很优美，\n空气也很清澈。");
            userDictionary.Add("これからどうしたい？", "以后你想怎么办？");
            userDictionary.Add("これが…", "这是…");
            userDictionary.Add("これであちら側に渡れる。", "这下就可以去对面了。");
            userDictionary.Add("これでそろった、\n石を並べてまじないを始めよう。", "凑齐了。\n排列石头，开始咒术吧。");
            userDictionary.Add("これで邪魔なツタはなくなった。", "这回没有碍事的藤蔓。");
            userDictionary.Add("これならなんとか、\n儀式に必要なものが揃えられそうだ。", "这下仪式需要的东西\n总算是凑齐了。");
            userDictionary.Add("これなら儀式で使うことができる。", "这下就可以在仪式中使用了。");
            userDictionary.Add("これなら問題なく使えそうだ。", "这个应该可以使用。");
            userDictionary.Add("これなら登れそうだ。", "这下可以爬上去了。");
            // This value is the same Chinese text as the one for the similar key above; values
            // need not be unique, only keys.
            userDictionary.Add("これは…", "这是…");
            userDictionary.Add("しかし、\nあまり大きくは育たなかった。", "可是\n没有长得很大。");
            userDictionary.Add("しかし、\n私はその儀式を伝聞でしか知らない…", "可是\n我只是听说过仪式的传闻…");
            userDictionary.Add("しかし不思議とお前には、\n警戒こそするが姿は見せる。", "奇怪的是，它虽然警惕你\n却会出现在你面前。");
            userDictionary.Add("ずいぶんと咥えられていたようだが、\nかなり状態がいい。", "好像一直被叼着，\n不过状态还不错。");
            userDictionary.Add("そういうものだ。", "就是这样的。");
            userDictionary.Add("そうでもないだろう。", "也并非如此吧。");
            userDictionary.Add("そのような者達を人々は\nまじない師、と呼ぶ。", "人们将这样的人\n称为咒术师。");
            userDictionary.Add("それに人の形をしていても、\n私はもはや人ではない。", "即使模样是人形，\n我也不再是人类了。");
            userDictionary.Add("それに私は…", "而且，我…");
            userDictionary.Add("ただこの辺りにはないだろう…\nもう少し山深くまで進むといい。", "这一代估计是没有的…\n去山的深处看看吧。");
            userDictionary.Add("だから…これでいい…", "所以…这样就好…");
            userDictionary.Add("だから人でも山でも…死にゆくものを\n見過ごすことはできない。", "所以无论是人还是山…我都无法\n对即将死亡的生命置之不理。");
            userDictionary.Add("だが山にとっては、\nほんのわずかな時間だ。", "可是对山而言\n只是短短一瞬罢了。");
            userDictionary.Add("ではどこかに琥珀石…\n木の蜜でできた石はないだろうか？", "某个地方应该有…\n树蜜做成的琥珀石吧？");
            userDictionary.Add("どうすることもできないと\n痛いほどわかっている。)", "我很清楚地知道，\n我对此无可奈何。)");
            userDictionary.Add("どうにか山を元に戻すことは\n出来ないでしょうか。", "没有办法将山\n恢复原状吗？");
            userDictionary.Add("なぜこのような所にまで来た…", "为什么来到了这种地方…");
            userDictionary.Add("なにかの役に立つはずだ、\nお前なら仕掛けを解けるだろう。", "应该能派上什么用途。\n你应该能解开机关吧。");
            userDictionary.Add("なにか咥えているが…\n無理に取り出すと傷つけてしまう。", "好像叼着什么…\n强行取出会伤到它的。");
            userDictionary.Add("なめらかな表面だ。", "表面十分光滑。");
            userDictionary.Add("はい…数月ほど前から、\nこのような状態が続いているのです。", "是的…从几个月之前\n一直都是这样的状态。");
            userDictionary.Add("ひとつ心当たりがある。", "我有一些想法。");
            userDictionary.Add("まじないでなら\n変形させることができそうだ。", "可以用咒术\n让它变形吧。");
            userDictionary.Add("まじないの伝書を参考に\n準備ができたら木に杖を使用し\n成長させよう。", "参考咒术的书，\n做好准备后，对树使用手杖\n使其成长吧。");
            userDictionary.Add("まじないの本から何かを感じる。", "从咒术书上能感到什么。");
            userDictionary.Add("まじないの杖と、\n若葉を囲む３つの石の図だ。", "咒术杖和\n包围嫩芽的３块石头的图案。");
            userDictionary.Add("まじないの薬を入手した", "得到了咒术药。");
            userDictionary.Add("まじない師は自然の力を借り、\n人の祈りによって厄災を払う。", "咒术师借助自然的力量，\n依靠人的祈祷，净化灾厄。");
            // This key and the next are very short and have no punctuation. A lookup must supply
            // the whole string; a longer text that merely starts with one of them does not match.
            userDictionary.Add("みない", "不看");
            userDictionary.Add("みる", "看");
            userDictionary.Add("もうじき彼女の命と力は山へと還る…\nこれで再び山は蘇るだろう。", "她的生命与力量很快就会回归山中…\n山会因此重生。");
            userDictionary.Add("やった…砕けたぞ。", "好……碎掉了。");
            userDictionary.Add("やはり山の限界が\n近づきつつあるようだ。", "看起来果然是山\n逐渐接近了极限。");
            userDictionary.Add("よかった、\nしっかりとした実がなってる。", "太好了。\n结出果实来了。");
            userDictionary.Add("よし、これでいい。", "好，就这样吧。");
            userDictionary.Add("わかった、ありがとう。", "我知道了，谢谢你。");
            userDictionary.Add("ん？", "嗯？");
            userDictionary.Add("ツタがからまっている。", "缠满了藤蔓。");
            userDictionary.Add("ヌシで無くなろうとも、\nはっきりとわかる…", "即使不再是山主，\n我也很清楚…");
            userDictionary.Add("ヌシとはいえあなたは人だ。", "尽管是山主，你也是人。");
            userDictionary.Add("ヌシとは山や森に選ばれた生き物が\nなるものだと聞いている。", "我听说山和森林选中的生物\n会成为山主或森主。");
            // Long multi-line entries like this one hold step-by-step solution text. Blank lines
            // appear as \n\n, and a small grid is drawn from characters on three lines; every one
            // of these characters, including the doubled breaks, is part of the key.
            userDictionary.Add("ヌシのいる大木右、群生している\n睡眠を誘発させるきのこを入手。\n小島のある水辺の左に狼がいるので、\nきのこを使用し眠ってもらう。\n狼の下にあった石３つを入手。\n大木左にある幼木を成長させる\n儀式を行う。\nはじめから所持しているまじない書の\n一枚目の図を参考に石３つを配置する。\n図とは太陽の位置が反対なので\n\n石××\n×木石\n石××\n\nと配置し杖を使用。\n成長した木になる実を入手しクリア。", "在山主所在的大树右侧\n得到使人入睡的蘑菇。\n有小岛的水边左侧有狼，\n使用蘑菇让狼入睡。\n得到了狼身下的3块石头。\n进行让大树左侧的小树\n成长的仪式。\n参考初始持有的咒术书的\n第一张图，放好3块石头。\n太阳的位置与图上相反。\n\n石××\n×木石\n石××\n\n配置好后使用手杖。\n树木成长，得到果实，通关。");
            userDictionary.Add("ヌシのおかげで揃えることができた。\nあとは…", "多亏了山主才能凑齐。\n接下来…");
            // The bracketed sequence inside this key uses full-width brackets and the ideographic
            // comma, and the value keeps both.
            userDictionary.Add("ヌシの足元の水面を拡大し波紋を確認。\n波紋は大きさを変えながら順に\n広がっている。\nこれを倒木に生える大きさの違う３つの\n赤いキノコに対応させる。\n\n【中、大、中、中、小】\n\n正解すると上から石が落ちて池に入る。\n石を入手するには、池を拡大し\nまず左下の葉をタップ、その葉が元の\n位置に戻る前に右下の花をタップする。\nすると下にある石を入手できる。\n\n入手した石を水辺小島の光の差す場所に\n使用する。\nすると倒木の光の漏れる隙間にいた虫が\n石の方へ移動する。\n倒木の光る隙間から琥珀石を入手し\nクリア。", "放大山主脚下的水面，查看波纹。\n波纹会更改大小，\n按顺序扩散开来。\n对应倒下的树上长的大小不同的\n3个红蘑菇。\n\n【中、大、中、中、小】\n\n答对后，石头从上方落入池塘里。\n需要放大池塘，\n点击左下方的叶片，在叶片恢复原位前\n点击右下的花。\n可以获得下面的石头。\n\n在水边小岛的有光的地方\n使用石头。\n倒下的树木的漏光处的虫子\n会转移到石头那边。\n从树木发光的缝隙中取得琥珀石。\n通关。");
            userDictionary.Add("ヌシよ！\n私はあなたを救いたい！", "山主！\n我想拯救你！");
            userDictionary.Add("ヌシよ！私は…", "山主！我…");
            // Interface labels such as this one sit in the same table as story text, so the same
            // lookup serves both kinds of string.
            userDictionary.Add("レビューする", "进行评分");
            userDictionary.Add("三角形のくぼみがある。", "有个三角形的凹槽");
            userDictionary.Add("三角石と同じ形だ。\nくぼみにはめ込んでみよう。", "和三角石形状相同。\n镶嵌在凹槽中吧。");
            userDictionary.Add("三角石に模様を彫った", "给三角石雕上了图案");
            userDictionary.Add("三角石を入手した", "得到了三角石");
            // Another short label with no punctuation; the whole string is the key.
            userDictionary.Add("不具合報告", "故障申报");
            userDictionary.Add("不安か？", "不安吗？");
            userDictionary.Add("不思議な光を放っている。", "散发着神秘的光芒。");
            userDictionary.Add("不思議な形をした岩だ。", "形状奇妙的岩石。");
            userDictionary.Add("不思議な模様が描かれている。", "上面画着奇妙的图案。");
            userDictionary.Add("丸い石を入手した", "得到了圆石。");
            userDictionary.Add("二重底になってるようだ。", "好像是双重底的构造。");
            userDictionary.Add("人の祈りと自然の力なくして\nまじないは成り立たない。", "没有人的祈祷与自然之力\n咒术也不会起效。");
            userDictionary.Add("人の里で暮らしたいと\n思うことはないのか？", "你没想过\n想在人类的村庄生活？");
            userDictionary.Add("人を見かけるのは久しぶりだ…\nこの山に何をしにきた？", "好久没看到人了…\n你来山上做什么？");
            userDictionary.Add("何かの模様だろうか…", "这是什么图案呢…");
            userDictionary.Add("何も起きない…", "什么也没发生…");
            // This key and the one above differ only by the added clause after the ellipsis. A
            // lookup does not fall back to a shorter key that matches the start of the text, so
            // each form needs its own entry.
            userDictionary.Add("何も起きない…間違っているようだ。", "什么也没有发生…好像弄错了");
            userDictionary.Add("何を表しているのだろうか…", "这代表着什么呢…");
            userDictionary.Add("供物を揃えるために必要な物も\nわからなかったはずだ。)", "她应该不知道需要什么\n才能集齐供品。)");
            // The arrows and the parenthetical note in this long key are literal characters that
            // have to match, as are the doubled line breaks around the sequence.
            userDictionary.Add("倒木の光る隙間から石のナイフを入手。\nそれをヌシの大木左、石碑に絡まる\nツタに使用し、ツタを入手。\n食虫植物が下りてきた場所のツタにも\n石を使用し、ツタ入手。\nツタとツタを組み合わせ、\nはしごを入手。\nはしごを倒木の左奥の木に使用し、\n空洞内を確認する。\n切り株に記された月の図を、\n空洞内の土台のボタンに対応させる。\n土台のボタンはよく見ると\n満月・半月・三日月と同じ形のボタンが\nある。（半月・三日月の向きが違う）\n切り株の図の順にボタンを押す。\n\n三日月→半月→丸→半月→三日月\n\n正解すると箱に絡まっていた植物が解け\n中から石笛を入手。\n道の右奥にいる鳥に石笛を使用。\n飛び立った鳥が落とす羽を入手し\nクリア。", "从倒下的树木发光的缝隙中获得石刀。\n对山主的大树左侧的缠绕石碑的\n藤蔓使用，获得藤蔓。\n对食虫植物降下来的地方的藤蔓\n也使用石头，获得藤蔓。\n将藤蔓组合在一起\n获得绳梯。\n对倒下的树木左侧深处的树木使用\n绳梯，查看洞窟内。\n使空洞内土台的按键\n对应树桩上的月亮图案。\n仔细看看土台上的按键，\n上面有满月、半月、弦月同样形状的\n按键。（半月、弦月朝向不同）\n按照木桩上图案的顺序按下按键。\n\n弦月→半月→圆→半月→弦月\n\n答对后，缠绕在箱子上的植物会解开，\n从中获得石笛。\n对道路右侧的鸟使用石笛。\n鸟飞走后，得到羽毛。\n通关。");
            userDictionary.Add("傷ついて弱っているようだ。", "好像受伤而虚弱了。");
            userDictionary.Add("儀式が始まり、\n祭壇から閃光が走った。", "仪式开始了，\n闪光划过祭坛。");
            userDictionary.Add("儀式が成功するかどうかは…", "不知道仪式会不会成功…");
            userDictionary.Add("儀式にはその山が有する、\n生命力を宿した７つの供物が必要だが…", "仪式需要大山拥有的\n寄宿生命力的７样供品……");
            userDictionary.Add("儀式に使う水中花だ、\n日が差し込んだおかげで咲いたようだ。", "仪式要用的水中花\n因为被阳光照射而盛开了。");
            userDictionary.Add("儀式に必要な供物だ。", "仪式需要的供品。");
            userDictionary.Add("儀式のための祭壇のようだ。", "好像是举行仪式的祭坛。");
            userDictionary.Add("儀式の供物が光を放っている。", "仪式的供品散发着光芒。");
            userDictionary.Add("儀式はまだ完了していない！\nきっと何か方法があるはずだ！", "仪式还没有结束！\n一定会有什么办法！");
            userDictionary.Add("儀式を行い山を蘇らせたい…\nその許しをもらえないだろうか？", "我想执行仪式，让大山复苏…\n可以请你允许我这么做吗？");
            userDictionary.Add("先ほどの鳥の羽だ。\n儀式で必要になる、持って行こう。", "刚刚的鸟的羽毛。\n仪式中需要用到，拿走它吧。");
            userDictionary.Add("光る石を入手した", "得到了发光石");
            userDictionary.Add("光虫を入手した", "得到了光虫");
            userDictionary.Add("出来るだけの事は、\nやってみましょう。", "我会试着做\n我能做的事情。");
            userDictionary.Add("刺激したら植物が降りてきた。", "进行刺激，植物降下来了。");
            userDictionary.Add("動きっぱなしなのだろう。", "估计一直在动吧。");
            // A prompt ending in a full-width question mark; an ASCII question mark in the source
            // text would not match.
            userDictionary.Add("動画を視聴して答えを見ますか？", "要收看动画查看答案吗？");
            userDictionary.Add("勾玉だ、\nこの山の生命力が宿っている。", "勾玉。\n寄宿着这座山的灵力。");
            userDictionary.Add("古い石碑だ。", "古旧的石碑。");
            userDictionary.Add("古い石碑に刻まれているのは\n数字だろうか。\n石碑に絡みついているツタは\nそれぞれ長さが違うようだ。", "古代石碑上刻着的\n是数字吗？\n缠在石碑上的藤蔓\n长度各有不同。");
            userDictionary.Add("向こう側に渡るには、\n何か橋のようなものが必要だ…", "需要能当作桥的东西\n才能去到对面…");
            userDictionary.Add("器を入手した", "得到了容器");
            userDictionary.Add("大丈夫だ、\n山も里も救ってみせる。", "不要紧。\n我会拯救山和村庄。");
            userDictionary.Add("太いツタを入手した", "得到了粗藤蔓");
            userDictionary.Add("太陽の光が降り注いでいる。", "太阳的光芒铺洒下来。");
            userDictionary.Add("太陽石を入手した", "得到了太阳石");
            userDictionary.Add("小さな窪みがある。", "有个小凹槽。");
            userDictionary.Add("小島の上に何かが見える。\n石か木か…何かで小島までの足場を\n作れないだろうか。", "小岛上好像有什么。\n能不能用石头和木头\n搭起去小岛的路呢？");
            userDictionary.Add("少々心配だったが、\nこの調子ならば儀式を行えるだろう…", "原本还有点担心，\n可看这样子，应该可以执行仪式…");
            userDictionary.Add("山が死ぬこと以上に\n恐ろしいことなどない", "没有比大山死去\n更令人害怕的事了。");
            userDictionary.Add("山が蘇るのなら\nこの命など惜しくはない", "只要山能复苏\n我不会吝惜这条性命");
            userDictionary.Add("山の…記憶…", "山的…记忆…");
            userDictionary.Add("山のさらに先に儀式を行う祭壇がある。\n最後の供物もそこにあるはずだ。", "山的前方有举行仪式的祭坛。\n最后的供品也在那里。");
            userDictionary.Add("山の生気が失われ、\n里にも滅びが迫っている。", "山中失去了生气，\n村庄也面临毁灭。");
            userDictionary.Add("岩が崩れた！", "岩石崩塌了！");
            userDictionary.Add("巻き付いていたツタがほどけた。", "缠绕着的藤蔓解开了。");
            userDictionary.Add("彼女が協力してくれるなら、\nなんとか供物を揃えられそうだ。", "只要她帮忙，\n应该可以凑齐供品。");
            userDictionary.Add("心配するな、きっとうまくいく。", "不用担心，一定会顺利。");
            userDictionary.Add("心配せずとも儀式は成功…", "不用担心，仪式会成功的…");
            userDictionary.Add("急ごう、今なら間に合うはずだ！", "赶快吧，现在还来得及！");
            userDictionary.Add("成功だ、きちんと成長した。", "成功了，它成长了。");
            userDictionary.Add("成長させた木の後ろ、ツタがのび\n古い石碑へ絡みついている。\n石碑にかかれている図はそれぞれ\n丸の数で１から６の数字を表している。\nその数字に絡みついているツタの長さを\n狼のいた場所の後ろに垂れ下がるツタに\n対応させる。\n石碑のツタは上から\n最も長いツタ→１、２\n短いツタ\u3000\u3000→３、４\n長いツタ\u3000\u3000→５\n最も短いツタ→６\nとなっているので垂れ下がるツタを、\n\n①最長\n②最長\n③短い\n④短い\n⑤長い\n⑥最短\n\nの順で引くと食虫植物が下りてくる。\n道に落ちている木の実を入手し\n食虫植物に使用する。\n食虫植物から種を入手しクリア。", "成长的树木背后的藤蔓伸长，\n缠在古老石碑上。\n石碑的图案的圆圈数目\n分别代表着从1到6的数字。\n数字上缠绕着的藤蔓长度\n与有狼的地方后面垂着的藤蔓\n一一对应。\n石碑的藤蔓从上面起\n最长的藤蔓→１、２\n短藤蔓\u3000\u3000→３、４\n长藤蔓\u3000\u3000→５\n最短的藤蔓→６\n因此将垂着的藤蔓按照\n\n①最长\n②最长\n③短\n④短\n⑤长\n⑥最短\n\n的顺序拉扯，食虫植物会降落。\n得到路边的树果，\n对食虫植物使用，\n获得种子，通关。");
            userDictionary.Add("我々の里は、あの山の恩恵なく\n生活など出来ないのです。", "我们的村庄没有那座山的恩惠\n是无法生活的。");
            userDictionary.Add("探してみる、ありがとう。", "我会找找看，谢谢。");
            userDictionary.Add("木が生命力を取り戻した。", "树木恢复了生命力。");
            userDictionary.Add("木の上に空洞がある…\n空洞にははしごがかけられそうな\n突起もあるな。\nもう一度周りを確認しよう。", "树上有个空洞…\n空洞上有可以放梯子的\n突起。\n再看看周围吧。");
            userDictionary.Add("木の実を入手した", "得到了树果");
            userDictionary.Add("木の根を入手した", "得到了树根");
            userDictionary.Add("木の蜜…石…", "树蜜…石…");
            userDictionary.Add("本に書かれていたまじないには、\nまだ必要なものがあったはずだ。", "书上记载的咒术\n还有其他需要的东西。");
            userDictionary.Add("植物の形を変化させるまじないには、\n種と根が必要だ。\nそれに、杖を使用することを\n忘れていてはいけない。", "改变植物形状的咒术\n需要种子和根。\n而且不能忘记\n还要使用手杖。");
            userDictionary.Add("植物を変形させるまじないと\nまじないに必要な薬の作り方だ。", "这是让植物变形的咒术\n和咒术需要的药物的制法。");
            // A three-line message; as with the other entries, its line breaks and full-width
            // punctuation must match exactly.
            userDictionary.Add("楽しんでいただけたでしょうか？\nレビューにて感想等いただけると\n大変励みになります。", "您玩得开心吗？\n希望您评分并告诉我们您的感想\n这是对我们的鼓励。");
            userDictionary.Add("模様がついた三角石と、\n太陽石の原石の図だ。", "带图案的三角石和\n太阳石原石的图。");
            userDictionary.Add("残る供物は一つだろう？", "剩下的供品只有一个了吧？");
            userDictionary.Add("気持ちよさそうに眠っている。", "看起来睡得很香。");
            userDictionary.Add("水の流れが止まった。", "水流停止了。");
            userDictionary.Add("水中花が咲いている。", "水中花绽放着。");
            userDictionary.Add("水底に箱が見えるが…\n深くて手では届かない。", "水底有个箱子…\n可是水太深，够不到。");
            // The longest key in the table. Keys are compared whole, so a change anywhere in the
            // source text, even a single character, means this entry is no longer found.
            userDictionary.Add("水底の箱の蓋には洞窟内祭壇の裏を示す\n図がかかれている。\n祭壇裏を確認すると汚れている。\n洞窟内に落ちている赤い布を入手。\n汚れに使用すると、太陽の図がある。\n\n大木の根元の穴から三角石を入手。\n伝書の最後のページ、三角石に模様が\nかかれているのを確認。\n切り株の上の尖った石を入手し、\n三角石に使用し模様をつける。\n（伝書を確認することが条件）\n\n模様をつけた三角石を洞窟前の陽を\n浴びてい双子岩に使用する。\n８つの目印があり、太陽を描いた時に\nそれぞれ三角石の模様がぴったりと\nはまる位置に石を配置する。\n\n上２つの印の右側\n左２つの印の上側\n下２つの印の右側\n\nにそれぞれの石の模様の線が外へ向き\n放射線状になるように配置し、\n杖を使用する。\n\n正解すると双子岩が崩れ光の漏れる\n石があらわれる。\n石のナイフを何度も使用して\n太陽石を入手。\n祭壇へ使用し、クリア。", "水底的箱盖上画着显示洞窟内祭坛背侧\n的图案。\n祭坛背侧有污渍。\n得到洞窟内的红布。\n对污渍使用可以看到太阳图案。\n\n从大树根部获得三角石。\n看到书信最后一页，三角石上\n画着图案。\n在树桩上获得的尖锐石头，\n对三角石使用，画上图案。\n（触发条件是查看书信）\n\n将刻着图案的三角石对洞窟前\n被阳光晒着的双子岩使用。\n上面有８个印记，在画太阳时\n各个三角石图案正好吻合的地方\n配置石头。\n\n上２的印的右側\n左２的印的上方\n下２的印的右側\n\n让石头的图案的线条指向外侧，\n呈放射线状布置\n使用杖。\n\n答对后，双子岩崩塌，\n出现漏光的石头。\n多次使用石刀，\n获得太阳石。\n对祭坛使用，通关。");
            userDictionary.Add("水辺にも似たような仕掛けの箱がある。\n何か使えるものがあるかもしれん。", "水边也有类似机关的箱子。\n也许有什么东西能派上用场。");
            userDictionary.Add("水面に水滴が落ちて\n波紋が広がっている。\n時に大きく、時に小さくなる波紋は\n見ていて飽きない。", "水滴落在水面上，\n波纹扩散开来。\n时大时小的波纹\n怎么也看不腻。");
            userDictionary.Add("汚れの下に模様が…", "污渍下出现了图案…");
            userDictionary.Add("洞窟の中は光虫が生息している。\n少し暗い場所も、光虫を近くへ\n寄せられれば見えそうだ。", "洞窟里还有光虫在生息。\n光线昏暗的地方，只要光虫\n靠近就能看清。");
            // The middle-dot separators in the sequence are part of the key and must match
            // character for character.
            userDictionary.Add("洞窟前に落ちている虫かごを入手。\n虫かごの紐どめの玉を入手。\n洞窟内左の穴から光虫を数匹入手。\n光虫が入った虫かごを洞窟右の\n暗い部分に使用し、設置する。\n明るくなった壁には水が流れている。\n壁の窪みに玉を使用し、流れを止める。\nすると水が\n\n下・上・下・下・上\n\nをさすようになるので、洞窟前の\n水底にある箱に対応させる。\n箱のボタンは杖を使用し押す。\n正解すると中からウロコが浮かび、\n入手。\n洞窟内の祭壇に使用しクリア。", "得到洞窟前掉落的虫笼。\n得到虫笼的绳扣的球。\n从洞窟内左侧洞穴得到几只光虫。\n将装了光虫的虫笼在洞窟\n右侧昏暗部分使用并设置。\n被照亮的墙壁有水在流淌。\n对墙壁的凹槽使用球，停止水流。\n水会指向\n\n下・上・下・下・上\n\n的方向，与洞窟前\n水底的箱子对应。\n使用手杖按下箱子的按键。\n答对后鳞片从中浮出，\n取得。\n对洞窟内的祭坛使用，通关。");
            userDictionary.Add("準備は整ったようだな。", "看起来准备已经完成了。");
            userDictionary.Add("濡れた布を入手した", "得到了湿润的布。");
            userDictionary.Add("狐が眠っている。", "狐狸在睡觉。");
            userDictionary.Add("狼が陣取っていて、先に進めない。", "被狼挡住了路，无法前进。");
            userDictionary.Add("獣に好かれるのだな。", "动物很喜欢你啊。");
            userDictionary.Add("生命の水を入手した", "得到了生命之水");
            userDictionary.Add("疲れたら少し休むといい、\nそう簡単に山は朽ちはせん。", "累了就稍微休息一下吧。\n山可没有那么容易枯朽。");
            userDictionary.Add("石のナイフを入手した", "得到了石刀");
            userDictionary.Add("石笛を入手した", "得到了石笛");
            userDictionary.Add("砕けろ！", "粉碎吧！");
            userDictionary.Add("硬すぎて素手では無理だ", "太硬了，空手是没办法的");
            userDictionary.Add("確かに山を蘇らせる術というのは\nまじないの中にあります。", "让山复苏的咒术\n确实是存在的。");
            userDictionary.Add("私にとって、この山が全てだ。", "对我来说，这座山就是一切。");
            userDictionary.Add("私のようなまじない師が\n来たことはないか？", "之前有没有我这样的\n咒术师来过？");
            userDictionary.Add("私の声は…もう彼女には届かない。", "我的声音…她已经听不到了。");
            userDictionary.Add("私はまじない師だ。\n麓の里の者に頼まれここに来た。", "我是咒术师。\n山脚村庄的人拜托我来到这里。");
            userDictionary.Add("種を入手した", "得到了种子");
            userDictionary.Add("穴の中に不思議な仕掛けと\n石でできた箱がある。", "洞里设置了神奇的机关\n还有个石做的箱子。");
            // Circled numbers begin each step; each is a single character and must appear exactly
            // as written.
            userDictionary.Add("空洞の箱は底板を外すことができる。\n底から根を入手。\n（前ステージで入手した場合は入手済み）\n道にある木に止まる鳥がくわえている\n種を入手。\n右奥にある石皿に根と種を使用し\n調合された粉末を入手。\n\n伝書２ページ目に該当する植物が\n小島のある水辺左奥の石箱の所にある。\n伝書通りその植物に粉を使用し、\nその後に杖を使用する。\nすると植物が変形し、拡大すると\nマークを囲うような形状になっている。\n植物の形に沿う順にマークを\n蓋に入力する。\n\n①右のマーク\n②上のマーク\n③左のマーク\n④最下の右側のマーク\n⑤左のマーク\n⑥上のマーク\n⑦右のマーク\n\n正解すると箱が開き中から勾玉を入手し\nクリア。", "空洞的箱子底板可以拆下。\n从底部得到根。\n（上一关卡可以得到）\n得到停在路边树上的鸟\n叼着的种子。\n在右侧的石皿使用根和种子\n得到调配好的粉末。\n\n书第２页上所说的植物\n在有小岛的水边左侧的石箱处。\n按照书对植物使用粉末，\n之后使用手杖。\n植物会变形，放大可看到\n包围着标记的形状。\n沿着植物的顺序\n在盖子上输入标记。\n\n①右侧标记\n②上方标记\n③左侧标记\n④最下方右侧标记\n⑤左侧标记\n⑥上方标记\n⑦右侧标记\n\n答对后箱子打开，得到勾玉\n通关。");
            userDictionary.Add("箱が開いた。", "箱子打开了。");
            userDictionary.Add("箱にツタが巻き付けられている。\n下の仕掛けを解くとほどけるようだ。", "藤蔓缠在箱子上。\n解开下方的机关就会松开了。");
            userDictionary.Add("紐止めを入手した", "得到了绳扣");
            userDictionary.Add("細いが丈夫そうなツタだ。", "细而结实的藤蔓。");
            userDictionary.Add("細いツタを入手した", "得到了细藤蔓");
            userDictionary.Add("綺麗な光だ。\n虫たちもじきに集まってくるだろう。", "好美的光。\n昆虫们很快就会聚集在此吧。");
            userDictionary.Add("縄ばしごを作成した", "完成了绳梯。");
            userDictionary.Add("美しい鱗だ。\nこれで儀式に必要なものは揃った。", "好美的鳞片。\n这下仪式需要的东西就齐了。");
            userDictionary.Add("羽を休めているようだ。", "好像正在休息翅膀。");
            userDictionary.Add("自然の力を借り、\n人の祈りによって厄災を払う。", "借助自然的力量\n靠人的祈祷除去灾厄。");
            userDictionary.Add("茸の胞子で眠りについたようだ。", "好像因为蘑菇孢子而沉睡了。");
            userDictionary.Add("茸を入手した", "得到了蘑菇");
            userDictionary.Add("蓋の裏に何か描かれている。", "盖子背面画着什么。");
            userDictionary.Add("虫かごを入手した", "得到了虫笼");
            userDictionary.Add("虫たちが光に惹かれて集まっている。", "昆虫被光吸引聚集在此。");
            userDictionary.Add("虫たちが多くて触れない。\n彼らを別の場所に誘導できれば…", "虫子太多，碰不到。\n得把它们引到别处去…");
            userDictionary.Add("虫たちのおかげで明るくなった。", "在昆虫的照明下明亮多了。");
            userDictionary.Add("言ったはずだ、\nこの山は私の全てだと。", "我说过了，\n这座山就是我的全部。");
            userDictionary.Add("言わなくてもわかっている！", "不用说我也明白！");
            userDictionary.Add("話の通り山の大部分は生気が失われ、\n朽ちてきているようだったが…", "和传闻一样，山的大部分已经失去生气\n开始枯朽了…");
            userDictionary.Add("誰かがここに来たときに彫ったようだ。", "好像是有人来到这里时雕刻的。");
            userDictionary.Add("道に落ちている太い枝を入手。\n水辺手前に使用し小島への足場にする。\n小島の器を入手。\n水辺に器を使用し、生命の水を入手。\n水辺右奥の傷の入った木に水を使用。\nすると陽が差し、水辺に水中花が\n咲くのでタップし入手、クリア。", "捡起掉在路边的粗树枝。\n在水边使用，作为去小岛的桥。\n得到小岛的器。\n在水边使用器，获得了生命之水。\n对水边右侧的有伤的树使用水。\n太阳光照射，水中花会绽放在水边\n点击入手并通关。");
            userDictionary.Add("陣はこれでいい、\nあとはまじないに必要なものを探そう。", "阵就摆成这样。\n接下来去找咒术需要的东西吧。");
            userDictionary.Add("青くて綺麗な琥珀だ。", "漂亮的蓝色琥珀。");
            userDictionary.Add("頑丈な木の棒を入手した", "得到了结实的木棒");
            userDictionary.Add("鳥は勢いよく飛び去った。", "鸟迅速地飞走了。");
            // Last Add call; once it returns, init has built the whole table and the constructor
            // goes on to share it through defaultUserDictionary.
            userDictionary.Add("黄金の輝きは、\n無尽蔵に作り出される命の輝き。", "黄金的光辉是\n无限生成生命的光辉。");
        }
    }
}
