/*
 * Holds the game's interface strings in three NameValueCollections, Russian, English and Chinese,
 * all filled by the constructor, and hands one of them out according to
 * Application.systemLanguage. get() returns the chosen collection and the static getCode() returns
 * a matching short code. Both run the same three-way test: Russian maps to ru, the three Chinese
 * enum values map to ch, and every other system language falls back to English. Callers look up
 * text by key, so each key must exist in all three collections to be shown in every language.
 */
using System.Collections.Specialized;
using UnityEngine;

/// <summary>
/// Класс локализации игры.
/// </summary>
public class Language
{
    /// <summary>
    /// Each table is built once, in the constructor, and keys use NameValueCollection's default
    /// case-insensitive comparison, so "Loading" would find the "loading" entry.
    /// </summary>
    NameValueCollection ruLang;
    NameValueCollection enLang;
    NameValueCollection chLang;

    /// <summary>
    /// Fills all three tables eagerly, so whichever field get() returns is already set, whatever
    /// language the device reports.
    /// </summary>
    public Language() {
        prepareRuLang();
        prepareEnLang();
        prepareChLang();
    }
    /// <summary>
    /// Возвращает список локализации под вариант устройства.
    /// </summary>
    /// <returns>The get.</returns>
    public NameValueCollection get(){
        // Returns the stored collection itself, not a copy, so a caller that writes into it
        // changes what later lookups on this instance return. Example:
        // SystemLanguage.ChineseTraditional takes the second branch and returns chLang, while
        // SystemLanguage.German falls through to enLang. A key absent from the returned collection
        // reads as null through the indexer.
        if (Application.systemLanguage == SystemLanguage.Russian){
            return this.ruLang;
        } else if (Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional) {
            return this.chLang;
        } else {
            return this.enLang;
        }
    }
    /// <summary>
    /// Static, so it can be used without building a Language. Its branches must stay in step with
    /// get(): a language added there but not here would give text in one language while the code
    /// still says "en".
    /// </summary>
    public static string getCode(){
        if (Application.systemLanguage == SystemLanguage.Russian){
            return "ru";
        } else if (Application.systemLanguage == SystemLanguage.Chinese || Application.systemLanguage == SystemLanguage.ChineseSimplified || Application.systemLanguage == SystemLanguage.ChineseTraditional) {
            return "ch";
        } else {
            return "en";
        }
    }
    /// <summary>
    /// Русская.
    /// </summary>
    private void prepareRuLang(){
        // The indexer setter overwrites any earlier value for the same key. The Russian, English
        // and Chinese methods set the same keys in the same order, which keeps the tables easy to
        // compare line by line.
        this.ruLang = new NameValueCollection();
        this.ruLang["loading"] = "ЗАГРУЗКА";
        // appname and appNameAdditional hold the same Latin text in all three tables.
        this.ruLang["appname"] = "RACETIME";
        this.ruLang["appNameAdditional"] = "undercover";
        this.ruLang["tap_to_continue"] = "Коснитесь чтобы продолжить";
        this.ruLang["select_vehicle"] = "ВЫБЕРИТЕ АВТО";
        this.ruLang["speed"] = "Скорость";
        this.ruLang["strength"] = "Прочность";
        this.ruLang["next"] = "ДАЛЕЕ";
        this.ruLang["events"] = "СОБЫТИЯ";
        this.ruLang["start_game"] = "ПОЕХАЛИ";
        this.ruLang["free_mode"] = "СВОБОДНЫЙ РЕЖИМ";
        this.ruLang["start_location"] = "Начальная позиция";
        // dificult is the heading, while dificult_0 through dificult_10 below name eleven levels;
        // a key for a level outside 0 to 10 has no entry, so its lookup yields null.
        this.ruLang["dificult"] = "Сложность";
        this.ruLang["single_route"] = "Трасса";
        this.ruLang["no_markers_road"] = "Обычная дорога";
        this.ruLang["highway"] = "Магистраль";
        this.ruLang["city"] = "Город";
        this.ruLang["village"] = "Деревня";
        this.ruLang["desert"] = "Пустыня";
        this.ruLang["unavailble_before_events"] = "Недоступно до завершения событий";
        // The value ends with a colon and a space, so text appended after it, such as a number,
        // stays separated.
        this.ruLang["best_score"] = "Лучший счет : ";
        this.ruLang["dificult_0"] = "Никакая";
        this.ruLang["dificult_1"] = "Совсем просто";
        this.ruLang["dificult_2"] = "Очень просто";
        this.ruLang["dificult_3"] = "Просто";
        this.ruLang["dificult_4"] = "Ниже среднего";
        this.ruLang["dificult_5"] = "Средняя";
        this.ruLang["dificult_6"] = "Выше среднего";
        this.ruLang["dificult_7"] = "Придется напрячься";
        this.ruLang["dificult_8"] = "Сложно";
        this.ruLang["dificult_9"] = "Совсем сложно";
        this.ruLang["dificult_10"] = "Невозможно";
        this.ruLang["end_by_time"] = "Вреия вышло. Ты не успел.";
        this.ruLang["end_by_damage"] = "Авто разбито. Все потеряно.";
        this.ruLang["end_by_success"] = "Отлично. Тебе удалось.";
        this.ruLang["end_by_lose"] = "Черт. Тебе не удалось.";
        // These three values start with " - ", so they read as intended only when something is
        // placed in front of them.
        this.ruLang["unlocked_new_event"] = " - доступно новое событие";
        this.ruLang["unlocked_new_vehicle"] = " - доступно новое авто";
        this.ruLang["unlocked_free_mode"] = " - доступен свободный режим";
        this.ruLang["start"] = "Старт";
        this.ruLang["to_menu"] = "В меню";
        this.ruLang["restart"] = "Заново";
        this.ruLang["settings"] = "Настройки";
        this.ruLang["sound_music"] = "Звуковое сопровождение";
        this.ruLang["use_accelerometer"] = "Управление наклоном";
        this.ruLang["demo_unavailable"] = "Доступно в полной версии.";
        this.ruLang["checkout_full_version"] = "Полная версия.";
        this.ruLang["demo_over"] = "Демо версия завершена.";
        this.ruLang["in_fulll_version"] = "В полной версии больше событий, больше автомобилей, свободный режим и множество незабываемых моментов.";
        this.ruLang["get_full_version"] = "Получить полную версию";
        this.ruLang["no"] = "Нет";
        this.ruLang["pause"] = "Пауза";
        this.ruLang["return_to_menu"] = "Возврат в меню";
        this.ruLang["resume"] = "Продолжить";
    }
    /// <summary>
    /// Английская.
    /// </summary>
    private void prepareEnLang(){
        // This table is also what every system language other than Russian and Chinese receives,
        // so a key missing here is missing for all those languages.
        this.enLang = new NameValueCollection();
        this.enLang["loading"] = "LOADING";
        this.enLang["appname"] = "RACETIME";
        this.enLang["appNameAdditional"] = "undercover";
        this.enLang["tap_to_continue"] = "Tap to continue";
        this.enLang["select_vehicle"] = "Select vehicle";
        this.enLang["speed"] = "Speed";
        this.enLang["strength"] = "Strength";
        this.enLang["next"] = "NEXT";
        this.enLang["events"] = "EVENTS";
        this.enLang["start_game"] = "LET'S GO";
        this.enLang["free_mode"] = "FREE MODE";
        this.enLang["start_location"] = "Start location";
        this.enLang["dificult"] = "Difficult";
        this.enLang["single_route"] = "Track";
        this.enLang["no_markers_road"] = "Normal road";
        this.enLang["highway"] = "Highway";
        this.enLang["city"] = "City";
        this.enLang["village"] = "Village";
        this.enLang["desert"] = "Desert";
        this.enLang["unavailble_before_events"] = "Unavailable until all events finished";
        this.enLang["best_score"] = "Best score : ";
        this.enLang["dificult_0"] = "None";
        this.enLang["dificult_1"] = "Quite simply";
        this.enLang["dificult_2"] = "Very simple";
        this.enLang["dificult_3"] = "Simple";
        this.enLang["dificult_4"] = "Below the average";
        this.enLang["dificult_5"] = "Average";
        this.enLang["dificult_6"] = "Above average";
        this.enLang["dificult_7"] = "Will have to strain";
        this.enLang["dificult_8"] = "Complicated";
        this.enLang["dificult_9"] = "Very difficult";
        this.enLang["dificult_10"] = "Impossible";
        this.enLang["end_by_time"] = "Time is over. You lost..";
        this.enLang["end_by_damage"] = "The car is broken. Everything is lost.";
        this.enLang["end_by_success"]  = "Excellent. You did it.";
        this.enLang["end_by_lose"] = "Heck. You didn't succeed.";
        this.enLang["unlocked_new_event"] = " - new event is available";
        this.enLang["unlocked_new_vehicle"] = " - new car available";
        this.enLang["unlocked_free_mode"] = " - free mode available";
        this.enLang["start"] = "Start";
        this.enLang["to_menu"] = "To menu";
        this.enLang["restart"] = "Restart";
        this.enLang["settings"] = "Settings";
        this.enLang["sound_music"] = "Sound accompaniment";
        this.enLang["use_accelerometer"] = "Tilt control";
        this.enLang["demo_unavailable"] = "Available in full version.";
        this.enLang["checkout_full_version"] = "Checkout full version";
        this.enLang["demo_over"] = "DEMO IS OVER.";
        this.enLang["in_fulll_version"] = "In the full version, more events, more cars, free mode and lots of unforgettable moments.";
        this.enLang["get_full_version"] = "Get full version";
        this.enLang["no"] = "No";
        this.enLang["pause"] = "Pause";
        this.enLang["return_to_menu"] = "Return to menu";
        this.enLang["resume"] = "Resume";
    }
    /// <summary>
    /// Китайская.
    /// </summary>
    private void prepareChLang(){
        // Returned for Chinese, ChineseSimplified and ChineseTraditional. A few values keep Latin
        // text, such as single_route, which is "Track" here as in English.
        this.chLang = new NameValueCollection();
        this.chLang["loading"] = "装载";
        this.chLang["appname"] = "RACETIME";
        this.chLang["appNameAdditional"] = "undercover";
        this.chLang["tap_to_continue"] = "点击继续";
        this.chLang["select_vehicle"] = "选择车辆";
        this.chLang["speed"] = "速度";
        this.chLang["strength"] = "强度";
        this.chLang["next"] = "下一个";
        this.chLang["events"] = "事件";
        this.chLang["start_game"] = "我们走吧";
        this.chLang["free_mode"] = "自由模式";
        this.chLang["start_location"] = "起始位置";
        this.chLang["dificult"] = "困难";
        this.chLang["single_route"] = "Track";
        this.chLang["no_markers_road"] = "正常道路";
        this.chLang["highway"] = "高速公路";
        this.chLang["city"] = "城市";
        this.chLang["village"] = "村庄";
        this.chLang["desert"] = "沙漠";
        this.chLang["unavailble_before_events"] = "直到所有事件结束都不可用";
        this.chLang["best_score"] = "最佳分数：";
        this.chLang["dificult_0"] = "无";
        this.chLang["dificult_1"] = "很简单";
        this.chLang["dificult_2"] = "非常简单";
        this.chLang["dificult_3"] = "简单";
        this.chLang["dificult_4"] = "低于平均水平";
        this.chLang["dificult_5"] = "平均";
        this.chLang["dificult_6"] = "高于平均水平";
        this.chLang["dificult_7"] = "必须紧张";
        this.chLang["dificult_8"] = "复杂";
        this.chLang["dificult_9"] = "非常困难";
        this.chLang["dificult_10"] = "不可能";
        this.chLang["end_by_time"] = "时间结束了，你输了..";
        this.chLang["end_by_damage"] = "车子坏了，一切都丢了。";
        this.chLang["end_by_success"]  = "优秀，你做到了。";
        this.chLang["end_by_lose"] = "哎呀，你没有成功。";
        this.chLang["unlocked_new_event"] = " - 新的事件可用";
        this.chLang["unlocked_new_vehicle"] = " - 新车可用";
        this.chLang["unlocked_free_mode"] = " - free模式可用";
        this.chLang["start"] = "开始";
        this.chLang["to_menu"] = "到菜单";
        this.chLang["restart"] = "重启";
        this.chLang["settings"] = "设置";
        this.chLang["sound_music"] = "伴奏声音";
        this.chLang["use_accelerometer"] = "倾斜控制";
        this.chLang["demo_unavailable"] = "完整版可用";
        this.chLang["checkout_full_version"] = "结帐完整版";
        this.chLang["demo_over"] = "演示结束了";
        this.chLang["in_fulll_version"] = "在完整版本中，更多的事件，更多的汽车，自由模式和许多难忘的时刻。";
        this.chLang["get_full_version"] = "获取完整版本";
        this.chLang["no"] = "否";
        this.chLang["pause"] = "暂停";
        this.chLang["return_to_menu"] = "返回到菜单";
        this.chLang["resume"] = "恢复";
    }
}
