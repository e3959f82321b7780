/*
 * Builds a fixed, ordered list of 39 mission records when the object is constructed, and hands
 * them out by position. Each record is a NameValueCollection of string fields. The constructor
 * calls bindEvents, which fills the private list once. After that, getEventByI reads a record by
 * index and getLastEventIndex gives the highest usable index, so callers walk from 0 up to that
 * value. Every record sets the same keys: an id, names and descriptions in three languages, a
 * reward pair, a location path, a dificult value, a time, an end model and three opponent slots.
 * The only input from outside is AppModel.isDEMO, which is read once while the seventh record is
 * built.
 */
using System.Collections.Generic;
using System.Collections.Specialized;

public class EventsCollection {

	/// <summary>
	/// Holds the records in story order, so index i holds the record whose id starts with the
	/// number i+1. For example, index 0 is "01_time_attack" and index 38 is "39_pursuit". Only
	/// bindEvents assigns this field, so it is null until the constructor has run.
	/// </summary>
	private List<NameValueCollection> events;

	public EventsCollection () {
		// The list is filled here rather than on first use, so getEventByI and getLastEventIndex
		// can index it as soon as the object exists. A second call to bindEvents would replace the
		// list with a fresh one holding the same 39 records, not append to it.
		bindEvents();
	}

	/// <summary>
	/// Returns the stored record itself, because NameValueCollection is a reference type. If a
	/// caller writes a key on the result, that mission changes for every later reader of this
	/// instance.
	/// </summary>
	public NameValueCollection getEventByI(int i)
	{
		// List indexing throws ArgumentOutOfRangeException when i is below 0 or above
		// getLastEventIndex(). For example, i = 39 fails, since the list holds indexes 0 to 38.
		return events[i];
	}

	/// <summary>
	/// Returns the last valid index, one less than the number of missions held. With the 39
	/// missions below, this returns 38. Callers looping with "i &lt;= getLastEventIndex()" reach
	/// every mission. Callers using "&lt;" skip the final one.
	/// </summary>
	public int getLastEventIndex()
	{
		// An empty list would give -1 here. The constructor adds all 39 records before any caller
		// can reach this method, in demo builds too, where record 07 only changes its reward
		// values.
		return events.Count-1;
	}

	private void bindEvents()
	{
		// A new list is created on each call, so records are never appended twice into the same
		// list.
		events = new List<NameValueCollection>();
		// The first record uses this instance. Each later record starts with "tmpNVC = new
		// NameValueCollection ()" before any key is set. Without that reset, the same object would
		// be added many times, and the writes for the last record would show through at every
		// earlier index.
		NameValueCollection tmpNVC = new NameValueCollection();

		//01_time_attack
		tmpNVC ["id"] = "01_time_attack";
		// The name_* and description_* keys come in ru, en and ch variants. Every record sets all
		// six, so a lookup with any of these three suffixes returns text, not null.
		tmpNVC ["name_ru"] = "Успей на гонку";
		tmpNVC ["name_en"] = "Hurry to race";
		tmpNVC ["name_ch"] = "赶紧比赛";

		tmpNVC ["description_ru"] = "Сегодня гоняем. Доберись до места встречи как можно быстрей. Не опоздай.";
		tmpNVC ["description_en"] = "Today we are racing. Get to the venue as quickly as possible. Do not be late.";
		tmpNVC ["description_ch"] = "今天我们正在比赛。 尽快赶到现场。 不要迟到。";

		// reward and rewardtext are written as parallel pipe-separated lists: the nth part of one
		// sits beside the nth part of the other. Here "02_race" sits beside "event". The first
		// reward part names the id of the record that follows in the list, so the record at index
		// 0 leads to index 1.
		tmpNVC ["reward"] = "02_race";
		tmpNVC ["rewardtext"] = "event";

		// Location values are resource-style paths under prefabs/locations. One path can serve
		// several records; this one is also used by 02_race and 14_race.
		tmpNVC ["location"] = "prefabs/locations/roadX10/standart_002";
		// dificult and time are stored as strings, not numbers. Across the list, dificult runs
		// from "2" to "10". Text comparison would sort "10" before "2", so any ordering of these
		// values needs a parse to int first.
		tmpNVC ["dificult"] = "2";
		// Every record whose id ends in _time_attack sets time and leaves all three opponent slots
		// null, as this one does with "90".
		tmpNVC ["time"] = "90";

		// Time attack and race records put a prefabs/events path here. Which path is used varies
		// from record to record, not from kind to kind.
		tmpNVC ["endModel"] = "prefabs/events/event_time_01";

		// Assigning null through the indexer still creates the key, with a null value. Reading it
		// returns null, the same as reading a key that was never set. Opponent slots are filled
		// from opponent_1 upward, and no record sets a later slot while leaving an earlier one
		// null. A null opponent_1 therefore means the record has no opponents.
		tmpNVC ["opponent_1"] = null;
		tmpNVC ["opponent_2"] = null;
		tmpNVC ["opponent_3"] = null;

		// Adds the current object reference. getEventByI finds records by their position in the
		// list, not by their id.
		events.Add (tmpNVC);

		//02_race
		tmpNVC = new NameValueCollection ();
		// Record at index 1. Its id suffix marks a race, which, unlike a time attack, names at
		// least one opponent.
		tmpNVC ["id"] = "02_race";
		tmpNVC ["name_ru"] = "Первая гонка";
		tmpNVC ["name_en"] = "First race";
		tmpNVC ["name_ch"] = "第一场比赛";

		tmpNVC ["description_ru"] = "Моя первая гонка. Пора показать кто тут бытрее всех.";
		tmpNVC ["description_en"] = "My first race. It's time to show who's here faster than everyone.";
		tmpNVC ["description_ch"] = "我的第一场比赛 现在是显示谁比谁都快的时候了。";

		// This is the first record with two reward parts. In "03_time_attack|MICRO_black" beside
		// "event|vehicle", the next id pairs with "event" and the vehicle name pairs with
		// "vehicle". Splitting both strings on '|' gives arrays of equal length, two here.
		tmpNVC ["reward"] = "03_time_attack|MICRO_black";
		tmpNVC ["rewardtext"] = "event|vehicle";

		tmpNVC ["location"] = "prefabs/locations/roadX10/standart_002";
		tmpNVC ["dificult"] = "2";
		// Race records may leave time null, as here. Some races set it anyway, such as 10_race
		// with "120", so the time attack rule from 01 does not carry over to races.
		tmpNVC ["time"] = null;

		tmpNVC ["endModel"] = "prefabs/events/event_race_01";

		// Only opponent_1 is filled, so this race has one rival, "prefabs/vehicles/micro_1".
		tmpNVC ["opponent_1"] = "prefabs/vehicles/micro_1";
		tmpNVC ["opponent_2"] = null;
		tmpNVC ["opponent_3"] = null;

		events.Add (tmpNVC);

		//03_time_attack
		tmpNVC = new NameValueCollection ();
		tmpNVC ["id"] = "03_time_attack";
		tmpNVC ["name_ru"] = "Встреча с куратором";
		tmpNVC ["name_en"] = "Meeting with the curator";
		tmpNVC ["name_ch"] = "与策展人见面";


		tmpNVC ["description_ru"] = "Твой начальник организует встречу. Пора начать операцию по внедрению в банду.";
		tmpNVC ["description_en"] = "Your boss will arrange a meeting. It's time to start the operation to introduce into the gang.";
		tmpNVC ["description_ch"] = "你的老板会安排一个会议。 是时候开始介绍进入帮派的行动了。";

		// The reward "04_time_attack" keeps the chain going from index 2 to index 3.
		tmpNVC ["reward"] = "04_time_attack";
		tmpNVC ["rewardtext"] = "event";

		tmpNVC ["location"] = "prefabs/locations/roadX10/standart_002";
		tmpNVC ["dificult"] = "2";
		tmpNVC ["time"] = "60";

		// event_time_boss is the end model of 03 and of every record named "Report" in English:
		// 08, 11, 17, 23 and 30.
		tmpNVC ["endModel"] = "prefabs/events/event_time_boss";

		tmpNVC ["opponent_1"] = null;
		tmpNVC ["opponent_2"] = null;
		tmpNVC ["opponent_3"] = null;

		events.Add (tmpNVC);

		//04_time_attack
		tmpNVC = new NameValueCollection ();
		tmpNVC ["id"] = "04_time_attack";
		tmpNVC ["name_ru"] = "Под прикрытием";
		tmpNVC ["name_en"] = "Under cover";
		tmpNVC ["name_ch"] = "掩护下";

		tmpNVC ["description_ru"] = "Пора внедриться в преступную группу. У них сегодня гонка.";
		tmpNVC ["description_en"] = "It's time to infiltrate a criminal group. They have a race today.";
		tmpNVC ["description_ch"] = "现在是渗透犯罪集团的时候了。 他们今天有一场比赛。";

		tmpNVC ["reward"] = "05_race";
		tmpNVC ["rewardtext"] = "event";

		tmpNVC ["location"] = "prefabs/locations/roadX10/standart_005";
		tmpNVC ["dificult"] = "3";
		// Time attack records differ in time; this one uses "70", compared with "90" in 01 and
		// "60" in 03.
		tmpNVC ["time"] = "70";

		tmpNVC ["endModel"] = "prefabs/events/event_time_02";

		tmpNVC ["opponent_1"] = null;
		tmpNVC ["opponent_2"] = null;
		tmpNVC ["opponent_3"] = null;

		events.Add (tmpNVC);

		//05_race
		tmpNVC = new NameValueCollection ();
		tmpNVC ["id"] = "05_race";
		tmpNVC ["name_ru"] = "С низов";
		tmpNVC ["name_en"] = "From the bottom";
		tmpNVC ["name_ch"] = "从底部";

		tmpNVC ["description_ru"] = "Надо заслужить доверие. Необходимо быть первым.";
		tmpNVC ["description_en"] = "It is necessary to earn trust. It is necessary to be the first.";
		tmpNVC ["description_ch"] = "有必要赢得信任。 有必要成为第一个。";

		tmpNVC ["reward"] = "06_time_attack";
		tmpNVC ["rewardtext"] = "event";

		tmpNVC ["location"] = "prefabs/locations/roadX10/standart_009";
		tmpNVC ["dificult"] = "4";
		tmpNVC ["time"] = null;

		tmpNVC ["endModel"] = "prefabs/events/event_race_02";

		// Two of the three slots are filled here, so this record has two non-null opponents.
		tmpNVC ["opponent_1"] = "prefabs/vehicles/sedan_2";
		tmpNVC ["opponent_2"] = "prefabs/vehicles/micro_1";
		tmpNVC ["opponent_3"] = null;

		events.Add (tmpNVC);

		//06_time_attack
		tmpNVC = new NameValueCollection ();
		tmpNVC ["id"] = "06_time_attack";
		tmpNVC ["name_ru"] = "Внедрение";
		tmpNVC ["name_en"] = "Introduction";
		tmpNVC ["name_ch"] = "介绍";

		tmpNVC ["description_ru"] = "Тебе удалось заслужить доверие. Отправляйся к месту встречи с главарями. Для тебя есть задание и новая тачка.";
		tmpNVC ["description_en"] = "You managed to earn the trust. Go to the meeting place with the leaders. For you there is a task and a new car.";
		tmpNVC ["description_ch"] = "你设法赢得信任。 与领导去会场。 对你来说有一个任务和一辆新车。";

		// The vehicle reward "SEDAN_D_silver" sits in the second reward part, beside "vehicle" in
		// rewardtext.
		tmpNVC ["reward"] = "07_pursuit|SEDAN_D_silver";
		tmpNVC ["rewardtext"] = "event|vehicle";

		tmpNVC ["location"] = "prefabs/locations/roadX10/standart_004";
		tmpNVC ["dificult"] = "2";
		tmpNVC ["time"] = "120";

		tmpNVC ["endModel"] = "prefabs/events/event_time_03";

		tmpNVC ["opponent_1"] = null;
		tmpNVC ["opponent_2"] = null;
		tmpNVC ["opponent_3"] = null;

		events.Add (tmpNVC);

		//07_pursuit
		tmpNVC = new NameValueCollection ();
		tmpNVC ["id"] = "07_pursuit";
		tmpNVC ["name_ru"] = "Задание";
		tmpNVC ["name_en"] = "The task";
		tmpNVC ["name_ch"] = "任务";

		tmpNVC ["description_ru"] = "Да, это проверка. Тебя просят решить вопрос с одним стукачом. Сделай все красиво.";
		tmpNVC ["description_en"] = "Yes, this is a test. You are asked to solve the problem with one informer. Make everything beautiful.";
		tmpNVC ["description_ch"] = "是的，这是一个测试。 你被要求解决这个问题，一个告密者。 使一切美丽。";

		// AppModel.isDEMO is read only while the list is built, so changing the flag after
		// construction does not alter this record. In the demo branch the chain stops here: reward
		// becomes "DEMOEND" and rewardtext is an empty string instead of "event". Records 08 to 39
		// are still added in both branches, so getLastEventIndex still returns 38.
		if (AppModel.isDEMO) {
			tmpNVC ["reward"] = "DEMOEND";
			tmpNVC ["rewardtext"] = "";
		} else {
			// Outside demo builds, the chain continues to 08_time_attack at index 7.
			tmpNVC ["reward"] = "08_time_attack";
			tmpNVC ["rewardtext"] = "event";
		}

		tmpNVC ["location"] = "prefabs/locations/roadX10/noMarkers_005";
		tmpNVC ["dificult"] = "3";
		tmpNVC ["time"] = null;

		// Every record whose id ends in _pursuit leaves endModel null, while every race and time
		// attack record names a path. Code that reads endModel must accept null for pursuits.
		tmpNVC ["endModel"] = null;

		// Pursuit records set time only sometimes: it is null here, while 13, 24 and 32 set it.
		tmpNVC ["opponent_1"] = "prefabs/vehicles/micro_2";
		tmpNVC ["opponent_2"] = null;
		tmpNVC ["opponent_3"] = null;

		events.Add (tmpNVC);

		//08_time_attack
		tmpNVC = new NameValueCollection ();
		tmpNVC ["id"] = "08_time_attack";
		tmpNVC ["name_ru"] = "Отчет";
		tmpNVC ["name_en"] = "Report";
		tmpNVC ["name_ch"] = "报告";

		tmpNVC ["description_ru"] = "Все сработало. Я в банде. Куратор требует отчета.";
		tmpNVC ["description_en"] = "Everything worked out. I'm in a gang. The curator calls for a report.";
		tmpNVC ["description_ch"] = "一切都解决了。 我在一个帮派。 策展人要求报告。";

		tmpNVC ["reward"] = "09_race";
		tmpNVC ["rewardtext"] = "event";

		tmpNVC ["location"] = "prefabs/locations/roadX10/standart_006";
		tmpNVC ["dificult"] = "4";
		// time does not follow dificult: 08 pairs "4" with "90", while 01 pairs "2" with the same
		// "90".
		tmpNVC ["time"] = "90";

		tmpNVC ["endModel"] = "prefabs/events/event_time_boss";

		tmpNVC ["opponent_1"] = null;
		tmpNVC ["opponent_2"] = null;
		tmpNVC ["opponent_3"] = null;

		events.Add (tmpNVC);

		//09_race
		tmpNVC = new NameValueCollection ();
		tmpNVC ["id"] = "09_race";
		tmpNVC ["name_ru"] = "Путь наверх";
		tmpNVC ["name_en"] = "Way up";
		tmpNVC ["name_ch"] = "一路攀升";

		tmpNVC ["description_ru"] = "Все отлично получается. Продолжай работать под прикрытием.";
		tmpNVC ["description_en"] = "It's all very well. Continue to work undercover.";
		tmpNVC ["description_ch"] = "这一切都很好。 继续卧底。";

		tmpNVC ["reward"] = "10_race";
		tmpNVC ["rewardtext"] = "event";

		tmpNVC ["location"] = "prefabs/locations/roadX10/city_002";
		// This dificult of "2" comes after the "4" of 08, so dificult does not only rise along the
		// list.
		tmpNVC ["dificult"] = "2";
		tmpNVC ["time"] = null;

		tmpNVC ["endModel"] = "prefabs/events/event_race_03";

		tmpNVC ["opponent_1"] = "prefabs/vehicles/sedan_1";
		// Two opponents again; opponent_2 is a hatch5D_ path and opponent_1 a sedan_ path.
		tmpNVC ["opponent_2"] = "prefabs/vehicles/hatch5D_3";
		tmpNVC ["opponent_3"] = null;

		events.Add (tmpNVC);

		//10_race
		tmpNVC = new NameValueCollection ();
		tmpNVC ["id"] = "10_race";
		tmpNVC ["name_ru"] = "По головам";
		tmpNVC ["name_en"] = "On the heads";
		tmpNVC ["name_ch"] = "在头上";

		tmpNVC ["description_ru"] = "Докажи всем, что ты не просто пешка. Победи мелкого главаря банды и займи его место.";
		tmpNVC ["description_en"] = "Prove to everyone that you are not just a pawn. Win the small gang leader and take his place.";
		tmpNVC ["description_ch"] = "向大家证明，你不只是一个棋子。 赢得这个小帮派的领袖，代替他。";

		// Race rewarding the vehicle "SEDAN_D_black", paired with "vehicle" in the second part of
		// rewardtext.
		tmpNVC ["reward"] = "11_time_attack|SEDAN_D_black";
		tmpNVC ["rewardtext"] = "event|vehicle";

		tmpNVC ["location"] = "prefabs/locations/roadX10/standart_012";
		tmpNVC ["dificult"] = "3";
		// This race also sets time, to "120". Whether time is null does not tell the mission kind;
		// only the id suffix does.
		tmpNVC ["time"] = "120";

		tmpNVC ["endModel"] = "prefabs/events/event_race_01";

		tmpNVC ["opponent_1"] = "prefabs/vehicles/sedan_1";
		tmpNVC ["opponent_2"] = null;
		tmpNVC ["opponent_3"] = null;

		events.Add (tmpNVC);

		//11_time_attack
		tmpNVC = new NameValueCollection ();
		tmpNVC ["id"] = "11_time_attack";
		tmpNVC ["name_ru"] = "Отчет";
		// The English name "Report" also appears on 08, 17, 23 and 30, so names do not identify a
		// record. The id key does, and each id appears once in the list.
		tmpNVC ["name_en"] = "Report";
		tmpNVC ["name_ch"] = "报告";

		tmpNVC ["description_ru"] = "Ты уже не последний в банде. Надо решить куда двигаться дальше. Встреться с куратором.";
		tmpNVC ["description_en"] = "You're not the last in the gang. We must decide where to move next. Meet with the curator.";
		tmpNVC ["description_ch"] = "你不是这个帮派中的最后一个。 我们必须决定下一步往哪里走。 与策展人见面。";

		tmpNVC ["reward"] = "12_time_attack";
		tmpNVC ["rewardtext"] = "event";

		tmpNVC ["location"] = "prefabs/locations/roadX10/standart_013";
		tmpNVC ["dificult"] = "3";
		tmpNVC ["time"] = "100";

		tmpNVC ["endModel"] = "prefabs/events/event_time_boss";

		tmpNVC ["opponent_1"] = null;
		tmpNVC ["opponent_2"] = null;
		tmpNVC ["opponent_3"] = null;

		events.Add (tmpNVC);

		//12_time_attack
		tmpNVC = new NameValueCollection ();
		tmpNVC ["id"] = "12_time_attack";
		tmpNVC ["name_ru"] = "На грани";
		tmpNVC ["name_en"] = "On the verge";
		tmpNVC ["name_ch"] = "在..的边缘";

		tmpNVC ["description_ru"] = "Тебя раскрыл один из членов банды. Устрани угрозу пока слухи не разошлись.";
		tmpNVC ["description_en"] = "You revealed one of the gang members. Eliminate the threat until the rumors are divorced.";
		tmpNVC ["description_ch"] = "你透露了帮派成员之一。 消除威胁，直到传闻离婚。";

		tmpNVC ["reward"] = "13_pursuit";
		tmpNVC ["rewardtext"] = "event";

		tmpNVC ["location"] = "prefabs/locations/roadX10/standart_008";
		tmpNVC ["dificult"] = "4";
		tmpNVC ["time"] = "90";

		tmpNVC ["endModel"] = "prefabs/events/event_time_02";

		tmpNVC ["opponent_1"] = null;
		tmpNVC ["opponent_2"] = null;
		tmpNVC ["opponent_3"] = null;

		events.Add (tmpNVC);

		//13_pursuit
		tmpNVC = new NameValueCollection ();
		tmpNVC ["id"] = "13_pursuit";
		tmpNVC ["name_ru"] = "Ты или тебя";
		tmpNVC ["name_en"] = "Last standing";
		tmpNVC ["name_ch"] = "最后一站";

		// These descriptions are the same three strings as in 12_time_attack. Only id, name,
		// reward and the mission settings tell the two records apart.
		tmpNVC ["description_ru"] = "Тебя раскрыл один из членов банды. Устрани угрозу пока слухи не разошлись.";
		tmpNVC ["description_en"] = "You revealed one of the gang members. Eliminate the threat until the rumors are divorced.";
		tmpNVC ["description_ch"] = "你透露了帮派成员之一。 消除威胁，直到传闻离婚。";

		tmpNVC ["reward"] = "14_race|HATCH_5D_green";
		tmpNVC ["rewardtext"] = "event|vehicle";

		tmpNVC ["location"] = "prefabs/locations/roadX10/standart_004";
		tmpNVC ["dificult"] = "4";
		// A pursuit that sets time to "150" and has a single opponent.
		tmpNVC ["time"] = "150";

		tmpNVC ["endModel"] = null;

		tmpNVC ["opponent_1"] = "prefabs/vehicles/hatch5D_2";
		tmpNVC ["opponent_2"] = null;
		tmpNVC ["opponent_3"] = null;

		events.Add (tmpNVC);

		//14_race
		tmpNVC = new NameValueCollection ();
		tmpNVC ["id"] = "14_race";
		tmpNVC ["name_ru"] = "Все хорошо";
		tmpNVC ["name_en"] = "All is well";
		tmpNVC ["name_ch"] = "一切都很好";

		tmpNVC ["description_ru"] = "Твое прикрытие цело. Стукач не заговорит. Продолжим завоевывать доверие.";
		tmpNVC ["description_en"] = "Your cover is whole. The informer will not speak. We will continue to gain confidence.";
		tmpNVC ["description_ch"] = "你的封面是完整的。 告密者不会说话。 我们将继续获得信心。";

		tmpNVC ["reward"] = "15_race";
		tmpNVC ["rewardtext"] = "event";

		tmpNVC ["location"] = "prefabs/locations/roadX10/standart_002";
		tmpNVC ["dificult"] = "2";
		tmpNVC ["time"] = null;

		tmpNVC ["endModel"] = "prefabs/events/event_race_01";

		// All three opponent slots are filled, the most this layout allows. There is no opponent_4
		// key, so a fourth rival would need a new key and code that reads it.
		tmpNVC ["opponent_1"] = "prefabs/vehicles/hatch5D_3";
		tmpNVC ["opponent_2"] = "prefabs/vehicles/sedan_1";
		tmpNVC ["opponent_3"] = "prefabs/vehicles/sedan_3";

		events.Add (tmpNVC);

		//15_race
		tmpNVC = new NameValueCollection ();
		tmpNVC ["id"] = "15_race";
		tmpNVC ["name_ru"] = "Только вперед";
		tmpNVC ["name_en"] = "Only forward";
		tmpNVC ["name_ch"] = "只有前进";

		tmpNVC ["description_ru"] = "Пора подняться еще выше в иерархии банды. Отбери новое авто в честной гонке.";
		tmpNVC ["description_en"] = "It's time to rise even higher in the gang hierarchy. Choose a new car in a fair race.";
		tmpNVC ["description_ch"] = "在帮派等级中，这个时候是更高的时候了。 在公平的比赛中选择一辆新车。";

		// A vehicle reward goes second, as in the other two-part rewards: "HATCH_5D_orange" beside
		// "vehicle".
		tmpNVC ["reward"] = "16_pursuit|HATCH_5D_orange";
		tmpNVC ["rewardtext"] = "event|vehicle";

		tmpNVC ["location"] = "prefabs/locations/roadX10/standart_005";
		tmpNVC ["dificult"] = "3";
		tmpNVC ["time"] = "90";

		tmpNVC ["endModel"] = "prefabs/events/event_race_03";

		tmpNVC ["opponent_1"] = "prefabs/vehicles/hatch5D_3";
		tmpNVC ["opponent_2"] = null;
		tmpNVC ["opponent_3"] = null;

		events.Add (tmpNVC);

		//16_pursuit
		tmpNVC = new NameValueCollection ();
		tmpNVC ["id"] = "16_pursuit";
		tmpNVC ["name_ru"] = "Налет";
		tmpNVC ["name_en"] = "Robbery";
		tmpNVC ["name_ch"] = "抢劫";

		tmpNVC ["description_ru"] = "Тебя берут на дело. Останови груз любой ценой.";
		tmpNVC ["description_en"] = "You are taken on business. Stop the load at any cost.";
		tmpNVC ["description_ch"] = "你被带上了生意。 不惜任何代价停止负载。";

		tmpNVC ["reward"] = "17_time_attack";
		tmpNVC ["rewardtext"] = "event";

		tmpNVC ["location"] = "prefabs/locations/roadX10/standart_010";
		tmpNVC ["dificult"] = "3";
		// Both time and endModel are null for this pursuit, so lookups of either key return null.
		tmpNVC ["time"] = null;

		tmpNVC ["endModel"] = null;

		// One opponent, given as a cargo_ path; no other record in the list uses a cargo_ vehicle.
		tmpNVC ["opponent_1"] = "prefabs/vehicles/cargo_5";
		tmpNVC ["opponent_2"] = null;
		tmpNVC ["opponent_3"] = null;

		events.Add (tmpNVC);

		//17_time_attack
		tmpNVC = new NameValueCollection ();
		tmpNVC ["id"] = "17_time_attack";
		tmpNVC ["name_ru"] = "Отчет";
		tmpNVC ["name_en"] = "Report";
		tmpNVC ["name_ch"] = "报告";

		tmpNVC ["description_ru"] = "Очередная встреча с куратором. Отчет. Дальнейшие действия.";
		tmpNVC ["description_en"] = "The next meeting with the curator. Report. Further actions.";
		tmpNVC ["description_ch"] = "下次与策展人见面。 报告。 进一步行动。";

		tmpNVC ["reward"] = "18_time_attack";
		tmpNVC ["rewardtext"] = "event";

		tmpNVC ["location"] = "prefabs/locations/roadX10/noMarkers_004";
		tmpNVC ["dificult"] = "5";
		tmpNVC ["time"] = "100";

		tmpNVC ["endModel"] = "prefabs/events/event_time_boss";

		tmpNVC ["opponent_1"] = null;
		tmpNVC ["opponent_2"] = null;
		tmpNVC ["opponent_3"] = null;

		events.Add (tmpNVC);

		//18_time_attack
		tmpNVC = new NameValueCollection ();
		tmpNVC ["id"] = "18_time_attack";
		tmpNVC ["name_ru"] = "Тревога";
		tmpNVC ["name_en"] = "Alert";
		tmpNVC ["name_ch"] = "警报";

		tmpNVC ["description_ru"] = "В банде что то произошло. Срочно всех вызывают. Поторопись.";
		tmpNVC ["description_en"] = "In the gang something happened. Urgently cause all. Hurry.";
		tmpNVC ["description_ch"] = "在帮派中发生了一些事情。 迫切地造成一切。 匆忙。";

		// The reward points to 19_pursuit, found at index 18, which matches the id number minus
		// one.
		tmpNVC ["reward"] = "19_pursuit";
		tmpNVC ["rewardtext"] = "event";

		tmpNVC ["location"] = "prefabs/locations/roadX10/noMarkers_002";
		tmpNVC ["dificult"] = "5";
		tmpNVC ["time"] = "75";

		tmpNVC ["endModel"] = "prefabs/events/event_time_02";

		tmpNVC ["opponent_1"] = null;
		tmpNVC ["opponent_2"] = null;
		tmpNVC ["opponent_3"] = null;

		events.Add (tmpNVC);

		//19_pursuit
		tmpNVC = new NameValueCollection ();
		tmpNVC ["id"] = "19_pursuit";
		tmpNVC ["name_ru"] = "Крыса";
		tmpNVC ["name_en"] = "Rat";
		tmpNVC ["name_ch"] = "鼠";

		tmpNVC ["description_ru"] = "В банде крыса. Останови его.";
		tmpNVC ["description_en"] = "There's a rat in the gang. Stop him.";
		tmpNVC ["description_ch"] = "这帮人中有一只老鼠。 阻止他。";

		// A pursuit that hands out a vehicle, "MUSCLE_LONG_orange", as its second reward part.
		tmpNVC ["reward"] = "20_race|MUSCLE_LONG_orange";
		tmpNVC ["rewardtext"] = "event|vehicle";

		tmpNVC ["location"] = "prefabs/locations/roadX10/standart_005";
		tmpNVC ["dificult"] = "5";
		tmpNVC ["time"] = null;

		tmpNVC ["endModel"] = null;

		tmpNVC ["opponent_1"] = "prefabs/vehicles/muscle_long_2";
		tmpNVC ["opponent_2"] = null;
		tmpNVC ["opponent_3"] = null;

		events.Add (tmpNVC);

		//20_race
		tmpNVC = new NameValueCollection ();
		tmpNVC ["id"] = "20_race";
		tmpNVC ["name_ru"] = "Все выше и выше";
		tmpNVC ["name_en"] = "Higher and higher";
		tmpNVC ["name_ch"] = "越来越高";

		tmpNVC ["description_ru"] = "Разобравшись с крысой ты подтвердил свою преданность. Работай дальше, собирай улики.";
		tmpNVC ["description_en"] = "Having dealt with the rat, you confirmed your loyalty. Work further, collect evidence.";
		tmpNVC ["description_ch"] = "经过处理老鼠，你证实了你的忠诚。 进一步工作，收集证据。";

		tmpNVC ["reward"] = "21_time_attack";
		tmpNVC ["rewardtext"] = "event";

		tmpNVC ["location"] = "prefabs/locations/roadX10/city_001";
		tmpNVC ["dificult"] = "4";
		tmpNVC ["time"] = null;

		tmpNVC ["endModel"] = "prefabs/events/event_race_02";

		tmpNVC ["opponent_1"] = "prefabs/vehicles/hatch5D_1";
		// Two opponents with different vehicle folders, hatch5D_1 and muscle_long_1.
		tmpNVC ["opponent_2"] = "prefabs/vehicles/muscle_long_1";
		tmpNVC ["opponent_3"] = null;

		events.Add (tmpNVC);

		//21_time_attack
		tmpNVC = new NameValueCollection ();
		tmpNVC ["id"] = "21_time_attack";
		tmpNVC ["name_ru"] = "Новое авто";
		tmpNVC ["name_en"] = "New car";
		tmpNVC ["name_ch"] = "新汽车";

		tmpNVC ["description_ru"] = "Угони новую тачку.";
		tmpNVC ["description_en"] = "Steal a new car.";
		tmpNVC ["description_ch"] = "偷一辆新车。";

		// The vehicle reward "COUPE_SPORT_brown" is given by a time attack record, so vehicle
		// rewards are not limited to races.
		tmpNVC ["reward"] = "22_time_attack|COUPE_SPORT_brown";
		tmpNVC ["rewardtext"] = "event|vehicle";

		tmpNVC ["location"] = "prefabs/locations/roadX10/city_002";
		tmpNVC ["dificult"] = "4";
		tmpNVC ["time"] = "80";

		tmpNVC ["endModel"] = "prefabs/events/event_time_03";

		tmpNVC ["opponent_1"] = null;
		tmpNVC ["opponent_2"] = null;
		tmpNVC ["opponent_3"] = null;

		events.Add (tmpNVC);

		//22_time_attack
		tmpNVC = new NameValueCollection ();
		tmpNVC ["id"] = "22_time_attack";
		tmpNVC ["name_ru"] = "Скрыться";
		tmpNVC ["name_en"] = "Hide";
		tmpNVC ["name_ch"] = "隐藏";

		tmpNVC ["description_ru"] = "Новое авто необходимо отогнать в бокс пока не обнаружили пропажу.";
		tmpNVC ["description_en"] = "The new car needs to be driven away to the box until they find the loss.";
		tmpNVC ["description_ch"] = "新车需要被赶到箱子，直到他们发现损失。";

		tmpNVC ["reward"] = "23_time_attack";
		tmpNVC ["rewardtext"] = "event";

		// This is the first location outside roadX10. Across the list, the folder after
		// prefabs/locations varies between roadX10, dirt and sand.
		tmpNVC ["location"] = "prefabs/locations/dirt/dirt_002";
		// dificult "6" on a time attack, against "4" on the records just before.
		tmpNVC ["dificult"] = "6";
		tmpNVC ["time"] = "115";

		tmpNVC ["endModel"] = "prefabs/events/event_time_01";

		tmpNVC ["opponent_1"] = null;
		tmpNVC ["opponent_2"] = null;
		tmpNVC ["opponent_3"] = null;

		events.Add (tmpNVC);

		//23_time_attack
		tmpNVC = new NameValueCollection ();
		tmpNVC ["id"] = "23_time_attack";
		tmpNVC ["name_ru"] = "Отчет";
		tmpNVC ["name_en"] = "Report";
		tmpNVC ["name_ch"] = "报告";

		tmpNVC ["description_ru"] = "Пора отчитаться перед куратором. Проследуй к месту встречи.";
		tmpNVC ["description_en"] = "It's time to report back to the curator. Proceed to the meeting point.";
		tmpNVC ["description_ch"] = "现在是时候向策展人汇报。 前往会议点。";

		tmpNVC ["reward"] = "24_pursuit";
		tmpNVC ["rewardtext"] = "event";

		tmpNVC ["location"] = "prefabs/locations/dirt/dirt_005";
		tmpNVC ["dificult"] = "4";
		tmpNVC ["time"] = "120";

		tmpNVC ["endModel"] = "prefabs/events/event_time_boss";

		tmpNVC ["opponent_1"] = null;
		tmpNVC ["opponent_2"] = null;
		tmpNVC ["opponent_3"] = null;

		events.Add (tmpNVC);

		//24_pursuit
		tmpNVC = new NameValueCollection ();
		tmpNVC ["id"] = "24_pursuit";
		tmpNVC ["name_ru"] = "Под угрозой";
		tmpNVC ["name_en"] = "Threatened";
		tmpNVC ["name_ch"] = "受威胁";

		tmpNVC ["description_ru"] = "За тобой была слежка. Устрани угрозу иначе тебя раскроют.";
		tmpNVC ["description_en"] = "You were followed. Eliminate the threat or you will be discredited.";
		tmpNVC ["description_ch"] = "你被跟着。 消除威胁，否则你将受到怀疑。";

		// A pursuit that sets time to "150" and rewards the vehicle "COUPE_SPORT_sky".
		tmpNVC ["reward"] = "25_time_attack|COUPE_SPORT_sky";
		tmpNVC ["rewardtext"] = "event|vehicle";

		tmpNVC ["location"] = "prefabs/locations/dirt/dirt_003";
		tmpNVC ["dificult"] = "5";
		tmpNVC ["time"] = "150";

		tmpNVC ["endModel"] = null;

		tmpNVC ["opponent_1"] = "prefabs/vehicles/coupe_3";
		tmpNVC ["opponent_2"] = null;
		tmpNVC ["opponent_3"] = null;

		events.Add (tmpNVC);

		//25_time_attack
		tmpNVC = new NameValueCollection ();
		tmpNVC ["id"] = "25_time_attack";
		tmpNVC ["name_ru"] = "Что-то намечается";
		tmpNVC ["name_en"] = "Something is planned";
		tmpNVC ["name_ch"] = "有计划的东西";

		tmpNVC ["description_ru"] = "Намечается что-то крупное. Встреться с бандой.";
		tmpNVC ["description_en"] = "There is going to be something big. To meet with the gang.";
		tmpNVC ["description_ch"] = "会有一些大的事情。 与这个帮派见面。";

		tmpNVC ["reward"] = "26_pursuit";
		tmpNVC ["rewardtext"] = "event";

		tmpNVC ["location"] = "prefabs/locations/dirt/dirt_006";
		tmpNVC ["dificult"] = "4";
		tmpNVC ["time"] = "90";

		tmpNVC ["endModel"] = "prefabs/events/event_time_02";

		tmpNVC ["opponent_1"] = null;
		tmpNVC ["opponent_2"] = null;
		tmpNVC ["opponent_3"] = null;

		events.Add (tmpNVC);

		//26_pursuit
		tmpNVC = new NameValueCollection ();
		tmpNVC ["id"] = "26_pursuit";
		tmpNVC ["name_ru"] = "Кортеж";
		tmpNVC ["name_en"] = "Tuple";
		tmpNVC ["name_ch"] = "元组";

		tmpNVC ["description_ru"] = "Выходим на новый уровень. Устрани кортеж.";
		tmpNVC ["description_en"] = "We leave on a new level. Eliminate the motorcade.";
		tmpNVC ["description_ch"] = "我们离开了一个新的水平。 消除车队。";

		tmpNVC ["reward"] = "27_time_attack";
		tmpNVC ["rewardtext"] = "event";

		tmpNVC ["location"] = "prefabs/locations/roadX10/noMarkers_005";
		tmpNVC ["dificult"] = "5";
		tmpNVC ["time"] = null;

		tmpNVC ["endModel"] = null;

		// opponent_2 and opponent_3 hold the same path. They are separate keys, so all three slots
		// are set, and two of them name the same vehicle.
		tmpNVC ["opponent_1"] = "prefabs/vehicles/sedan_long_1";
		tmpNVC ["opponent_2"] = "prefabs/vehicles/sedan_1";
		tmpNVC ["opponent_3"] = "prefabs/vehicles/sedan_1";

		events.Add (tmpNVC);

		//27_time_attack
		tmpNVC = new NameValueCollection ();
		tmpNVC ["id"] = "27_time_attack";
		tmpNVC ["name_ru"] = "Подарок";
		tmpNVC ["name_en"] = "Gift";
		tmpNVC ["name_ch"] = "礼品";

		tmpNVC ["description_ru"] = "После решения вопроса с кортежем тебя ждет награда - новое авто.";
		tmpNVC ["description_en"] = "After solving the issue with the tuple, you will receive a reward - a new car.";
		tmpNVC ["description_ch"] = "在解决了元组问题后，您将获得奖励 - 一辆新车。";

		// The vehicle reward "SEDAN_SPORT_blue" comes from this time attack, beside "vehicle" in
		// rewardtext.
		tmpNVC ["reward"] = "28_race|SEDAN_SPORT_blue";
		tmpNVC ["rewardtext"] = "event|vehicle";

		tmpNVC ["location"] = "prefabs/locations/roadX10/noMarkers_003";
		tmpNVC ["dificult"] = "5";
		tmpNVC ["time"] = "90";

		tmpNVC ["endModel"] = "prefabs/events/event_time_03";

		tmpNVC ["opponent_1"] = null;
		tmpNVC ["opponent_2"] = null;
		tmpNVC ["opponent_3"] = null;

		events.Add (tmpNVC);

		//28_race
		tmpNVC = new NameValueCollection ();
		tmpNVC ["id"] = "28_race";
		tmpNVC ["name_ru"] = "Гоняем";
		tmpNVC ["name_en"] = "Race";
		tmpNVC ["name_ch"] = "种族";

		tmpNVC ["description_ru"] = "Новые заезды. Крутые тачки.";
		tmpNVC ["description_en"] = "New arrivals. Steep cars.";
		tmpNVC ["description_ch"] = "新来者。 陡峭的汽车。";

		tmpNVC ["reward"] = "29_race";
		tmpNVC ["rewardtext"] = "event";

		tmpNVC ["location"] = "prefabs/locations/dirt/dirt_002";
		tmpNVC ["dificult"] = "4";
		tmpNVC ["time"] = "120";

		tmpNVC ["endModel"] = "prefabs/events/event_race_01";

		// Two opponents with a time of "120", set even though this is a race.
		tmpNVC ["opponent_1"] = "prefabs/vehicles/sport_3";
		tmpNVC ["opponent_2"] = "prefabs/vehicles/hatch5D_1";
		tmpNVC ["opponent_3"] = null;

		events.Add (tmpNVC);

		//29_race
		tmpNVC = new NameValueCollection ();
		tmpNVC ["id"] = "29_race";
		tmpNVC ["name_ru"] = "Вызов";
		tmpNVC ["name_en"] = "Challenge";
		tmpNVC ["name_ch"] = "挑战";

		tmpNVC ["description_ru"] = "Тебе бросил вызов правая рука босса. На кону тачка. Cделай это.";
		tmpNVC ["description_en"] = "The right hand of the boss challenged you. The car is at stake. Do it.";
		tmpNVC ["description_ch"] = "老板的右手挑战你。 汽车处于危险之中。 这样做。";

		tmpNVC ["reward"] = "30_time_attack|SEDAN_SPORT_red";
		tmpNVC ["rewardtext"] = "event|vehicle";

		tmpNVC ["location"] = "prefabs/locations/roadX10/noMarkers_002";
		// dificult "6" on a race with time left null.
		tmpNVC ["dificult"] = "6";
		tmpNVC ["time"] = null;

		tmpNVC ["endModel"] = "prefabs/events/event_race_03";

		tmpNVC ["opponent_1"] = "prefabs/vehicles/sedan_sport_2";
		tmpNVC ["opponent_2"] = null;
		tmpNVC ["opponent_3"] = null;

		events.Add (tmpNVC);

		//30_time_attack
		tmpNVC = new NameValueCollection ();
		tmpNVC ["id"] = "30_time_attack";
		tmpNVC ["name_ru"] = "Отчет";
		tmpNVC ["name_en"] = "Report";
		tmpNVC ["name_ch"] = "报告";

		tmpNVC ["description_ru"] = "Встреться с куратором в назначеном месте.";
		tmpNVC ["description_en"] = "Meet with the curator in the designated place.";
		tmpNVC ["description_ch"] = "在指定的地方与策展人见面。";

		tmpNVC ["reward"] = "31_time_attack";
		tmpNVC ["rewardtext"] = "event";

		tmpNVC ["location"] = "prefabs/locations/roadX10/city_002";
		tmpNVC ["dificult"] = "4";
		tmpNVC ["time"] = "85";

		tmpNVC ["endModel"] = "prefabs/events/event_time_boss";

		tmpNVC ["opponent_1"] = null;
		tmpNVC ["opponent_2"] = null;
		tmpNVC ["opponent_3"] = null;

		events.Add (tmpNVC);

		//31_time_attack
		tmpNVC = new NameValueCollection ();
		tmpNVC ["id"] = "31_time_attack";
		tmpNVC ["name_ru"] = "Конец";
		tmpNVC ["name_en"] = "The end";
		tmpNVC ["name_ch"] = "结束";

		tmpNVC ["description_ru"] = "Куратор тебя сдал. Все это время он был в банде. Успей скрыться.";
		tmpNVC ["description_en"] = "The curator passed you. All this time he was in a gang. Have time to hide.";
		tmpNVC ["description_ch"] = "策展人通过了你。 这一次他一直在帮派。 有时间隐藏。";

		// The chain moves on to 32_pursuit, at index 31.
		tmpNVC ["reward"] = "32_pursuit";
		tmpNVC ["rewardtext"] = "event";

		tmpNVC ["location"] = "prefabs/locations/sand/sand_002";
		tmpNVC ["dificult"] = "6";
		tmpNVC ["time"] = "150";

		tmpNVC ["endModel"] = "prefabs/events/event_time_01";

		tmpNVC ["opponent_1"] = null;
		tmpNVC ["opponent_2"] = null;
		tmpNVC ["opponent_3"] = null;

		events.Add (tmpNVC);

		//32_pursuit
		tmpNVC = new NameValueCollection ();
		tmpNVC ["id"] = "32_pursuit";
		tmpNVC ["name_ru"] = "Охота начинается";
		tmpNVC ["name_en"] = "The hunt begins";
		tmpNVC ["name_ch"] = "狩猎开始";

		tmpNVC ["description_ru"] = "Тебя ракрыли. Тебе нечего терять. Пора добраться до главаря.";
		tmpNVC ["description_en"] = "They opened you up. You have nothing to lose. It's time to get to the leader.";
		tmpNVC ["description_ch"] = "他们打开了你 你有什么可失去的。 现在是时候到领导。";

		tmpNVC ["reward"] = "33_time_attack";
		tmpNVC ["rewardtext"] = "event";

		tmpNVC ["location"] = "prefabs/locations/sand/sand_004";
		tmpNVC ["dificult"] = "6";
		// A pursuit that sets time to "100" and still leaves endModel null, in line with the
		// pursuit rule.
		tmpNVC ["time"] = "100";

		tmpNVC ["endModel"] = null;

		tmpNVC ["opponent_1"] = "prefabs/vehicles/hatch5D_1";
		tmpNVC ["opponent_2"] = null;
		tmpNVC ["opponent_3"] = null;

		events.Add (tmpNVC);

		//33_time_attack
		tmpNVC = new NameValueCollection ();
		tmpNVC ["id"] = "33_time_attack";
		tmpNVC ["name_ru"] = "Что причетается";
		tmpNVC ["name_en"] = "What is due";
		tmpNVC ["name_ch"] = "到期了";

		tmpNVC ["description_ru"] = "С одним покончено. Надо раздобыть колеса побыстрей. Угони тачку.";
		tmpNVC ["description_en"] = "One is finished. We must get the wheels faster. Steal the car.";
		tmpNVC ["description_ch"] = "一个完成。 我们必须加快轮子的速度。 偷车。";

		// Both the next id, "34_race", and the vehicle "SPORT_blue" are carried in reward.
		tmpNVC ["reward"] = "34_race|SPORT_blue";
		tmpNVC ["rewardtext"] = "event|vehicle";

		tmpNVC ["location"] = "prefabs/locations/sand/sand_003";
		tmpNVC ["dificult"] = "7";
		tmpNVC ["time"] = "150";

		tmpNVC ["endModel"] =  "prefabs/events/event_time_02";

		tmpNVC ["opponent_1"] = null;
		tmpNVC ["opponent_2"] = null;
		tmpNVC ["opponent_3"] = null;

		events.Add (tmpNVC);

		//34_race
		tmpNVC = new NameValueCollection ();
		tmpNVC ["id"] = "34_race";
		tmpNVC ["name_ru"] = "По понятиям";
		tmpNVC ["name_en"] = "By concepts";
		tmpNVC ["name_ch"] = "由概念";

		tmpNVC ["description_ru"] = "Не всех придеться устранить. Есть в банде понятия. Выйграй гонку.";
		tmpNVC ["description_en"] = "Not all will have to be removed. There are concepts in the gang. Win the race.";
		tmpNVC ["description_ch"] = "不是所有的都将被删除。 这个团伙里有概念。 赢得比赛";

		tmpNVC ["reward"] = "35_pursuit|SPORT_black";
		tmpNVC ["rewardtext"] = "event|vehicle";

		tmpNVC ["location"] = "prefabs/locations/roadX10/city_001";
		tmpNVC ["dificult"] = "5";
		tmpNVC ["time"] = "120"; 

		tmpNVC ["endModel"] = "prefabs/events/event_race_03";

		tmpNVC ["opponent_1"] = "prefabs/vehicles/sport_2";
		tmpNVC ["opponent_2"] = "prefabs/vehicles/sedan_sport_2";
		// All three slots are filled with three different vehicle paths, and time is "120".
		tmpNVC ["opponent_3"] = "prefabs/vehicles/coupe_1";

		events.Add (tmpNVC);

		//35_pursuit
		tmpNVC = new NameValueCollection ();
		tmpNVC ["id"] = "35_pursuit";
		tmpNVC ["name_ru"] = "Два босса, две проблемы";
		tmpNVC ["name_en"] = "Two bosses, two problems";
		tmpNVC ["name_ch"] = "两个老板，两个问题";

		tmpNVC ["description_ru"] = "Вот и добрался ты до верхушки банды. Устрани первого босса.";
		tmpNVC ["description_en"] = "So you got to the top of the gang. Eliminate the first boss.";
		tmpNVC ["description_ch"] = "所以你到了帮派的顶端。 消除第一个老板。";

		// The next record is also a pursuit, and this one adds the vehicle "MUSCLE_1975_silver".
		tmpNVC ["reward"] = "36_pursuit|MUSCLE_1975_silver";
		tmpNVC ["rewardtext"] = "event|vehicle";

		tmpNVC ["location"] = "prefabs/locations/dirt/dirt_005";
		tmpNVC ["dificult"] = "7";
		tmpNVC ["time"] = null;

		tmpNVC ["endModel"] = null;

		tmpNVC ["opponent_1"] = "prefabs/vehicles/muscle_3";
		tmpNVC ["opponent_2"] = null;
		tmpNVC ["opponent_3"] = null;

		events.Add (tmpNVC);

		//36_pursuit
		tmpNVC = new NameValueCollection ();
		tmpNVC ["id"] = "36_pursuit";
		tmpNVC ["name_ru"] = "Последняя голова банды";
		tmpNVC ["name_en"] = "The last gang head";
		tmpNVC ["name_ch"] = "最后一个帮派头";

		tmpNVC ["description_ru"] = "Устрани второго босса и банда распадется.";
		tmpNVC ["description_en"] = "Eliminate the second boss and the gang will fall apart.";
		tmpNVC ["description_ch"] = "消灭第二个老板，这个帮派就会崩溃。";

		tmpNVC ["reward"] = "37_time_attack|MUSCLE_1975_orange";
		tmpNVC ["rewardtext"] = "event|vehicle";

		tmpNVC ["location"] = "prefabs/locations/dirt/dirt_002";
		// dificult reaches "8"; the records after this one hold "5", "9" and "10".
		tmpNVC ["dificult"] = "8";
		tmpNVC ["time"] = null;

		tmpNVC ["endModel"] = null;

		tmpNVC ["opponent_1"] = "prefabs/vehicles/muscle_2";
		tmpNVC ["opponent_2"] = null;
		tmpNVC ["opponent_3"] = null;

		events.Add (tmpNVC);

		//37_time_attack
		tmpNVC = new NameValueCollection ();
		tmpNVC ["id"] = "37_time_attack";
		tmpNVC ["name_ru"] = "Торжество правосудия";
		tmpNVC ["name_en"] = "The triumph of justice";
		tmpNVC ["name_ch"] = "正义的胜利";

		tmpNVC ["description_ru"] = "С бандой покончено. Работа под прикрытием завершена.";
		tmpNVC ["description_en"] = "The gang is finished. Work undercover is completed.";
		tmpNVC ["description_ch"] = "帮派完成了。 工作卧底完成。";

		tmpNVC ["reward"] = "38_race";
		tmpNVC ["rewardtext"] = "event";

		tmpNVC ["location"] = "prefabs/locations/dirt/dirt_006";
		tmpNVC ["dificult"] = "5";
		tmpNVC ["time"] = "120";

		tmpNVC ["endModel"] = "prefabs/events/event_time_03";

		tmpNVC ["opponent_1"] = null;
		tmpNVC ["opponent_2"] = null;
		tmpNVC ["opponent_3"] = null;

		events.Add (tmpNVC);

		//38_race
		tmpNVC = new NameValueCollection ();
		tmpNVC ["id"] = "38_race";
		tmpNVC ["name_ru"] = "Еще не конец";
		tmpNVC ["name_en"] = "It's not over";
		tmpNVC ["name_ch"] = "还没完";

		tmpNVC ["description_ru"] = "Твой куратор был самым большим боссом в банде. Догони его.";
		tmpNVC ["description_en"] = "Your curator was the biggest boss in the gang. Catch him.";
		tmpNVC ["description_ch"] = "你的策展人是这个帮派中最大的老板。 抓住他。";

		tmpNVC ["reward"] = "39_pursuit";
		tmpNVC ["rewardtext"] = "event";

		tmpNVC ["location"] = "prefabs/locations/roadX10/city_002";
		tmpNVC ["dificult"] = "9";
		tmpNVC ["time"] = "150";

		// event_race_boss is the end model of this record only.
		tmpNVC ["endModel"] = "prefabs/events/event_race_boss";

		tmpNVC ["opponent_1"] = "prefabs/vehicles/muscle_1";
		tmpNVC ["opponent_2"] = null;
		tmpNVC ["opponent_3"] = null;

		events.Add (tmpNVC);

		//39_pursuit
		tmpNVC = new NameValueCollection ();
		tmpNVC ["id"] = "39_pursuit";
		tmpNVC ["name_ru"] = "Все или ничего";
		tmpNVC ["name_en"] = "All or nothing";
		tmpNVC ["name_ch"] = "全部或没有";

		tmpNVC ["description_ru"] = "Разберись с куратором и покончи со всем.";
		tmpNVC ["description_en"] = "Deal with the curator and finish everything.";
		tmpNVC ["description_ch"] = "处理策展人并完成一切。";

		// The last record ends the chain. Its first reward part is "freeMode", not an id, beside
		// "free_mode" in rewardtext, so no record in the list follows index 38. dificult here is
		// "10", the highest value in the list.
		tmpNVC ["reward"] = "freeMode|MUSCLE_1975_black";
		tmpNVC ["rewardtext"] = "free_mode|vehicle";

		tmpNVC ["location"] = "prefabs/locations/sand/sand_004";
		tmpNVC ["dificult"] = "10";
		tmpNVC ["time"] = null;

		tmpNVC ["endModel"] = null;

		// Uses muscle_1, the same opponent path as 38_race.
		tmpNVC ["opponent_1"] = "prefabs/vehicles/muscle_1";
		tmpNVC ["opponent_2"] = null;
		tmpNVC ["opponent_3"] = null;

		// After this Add the list holds 39 records, the count that getLastEventIndex reduces by
		// one.
		events.Add (tmpNVC);
	}

}
