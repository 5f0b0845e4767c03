/*
 * Each physics step, keeps a TextMesh label in the language saved under the PlayerPrefs key Lang.
 * The current text is compared with a fixed list of English and Russian label pairs; when it
 * equals either form of a pair, it is replaced with the form for RU or EN. Because the replacement
 * is again a member of the same pair, the label is matched again on every later step and follows
 * any change of Lang while the scene runs. Text outside the list, or a Lang other than RU or EN,
 * stays as it is.
 */
using UnityEngine;

public class Language : MonoBehaviour
{
    string _lang;
    TextMesh _textMesh;


    void Awake()
    {

        // A TextMesh must be on this object, or every FixedUpdate throws on its first access.
        _textMesh = GetComponent("TextMesh") as TextMesh;

    }

    void FixedUpdate()
    {

        // Read anew each step, so a setting changed elsewhere shows within one fixed step (50
        // times a second by default); an unset key gives an empty string, which no case matches.
        _lang = PlayerPrefs.GetString("Lang");

        // Comparison is whole-string, ordinal and case-sensitive, so the text set on the object
        // must equal one of these literals character for character.
        if (_textMesh.text == "New Game" ||
            _textMesh.text == "Новая игра")
        {
            // No default case: any other language value leaves the label as found.
            switch (_lang)
            {
                case "RU":

                    _textMesh.text = "Новая игра";

                    break;

                case "EN":

                    _textMesh.text = "New Game";

                    break;
            }
        }

        // Blocks are separate ifs rather than else-ifs, but no string appears in two pairs, so at
        // most one block rewrites the label per step.
        if (_textMesh.text == "Garage" ||
            _textMesh.text == "Гараж")
        {
            switch (_lang)
            {
                case "RU":

                    _textMesh.text = "Гараж";

                    break;

                case "EN":

                    _textMesh.text = "Garage";

                    break;
            }
        }

        // A label that matches no pair, such as a number, passes through every block unchanged.
        if (_textMesh.text == "Settings" ||
            _textMesh.text == "Настройки")
        {
            switch (_lang)
            {
                case "RU":

                    _textMesh.text = "Настройки";

                    break;

                case "EN":

                    _textMesh.text = "Settings";

                    break;
            }
        }

        // Case matters: a label reading "exit" or "EXIT" is never translated.
        if (_textMesh.text == "Exit" ||
            _textMesh.text == "Выход")
        {
            switch (_lang)
            {
                case "RU":

                    _textMesh.text = "Выход";

                    break;

                case "EN":

                    _textMesh.text = "Exit";

                    break;
            }
        }

        // Short answers like this are matched only as the whole label, never inside a longer
        // sentence.
        if (_textMesh.text == "Yes" ||
            _textMesh.text == "Да")
        {
            switch (_lang)
            {
                case "RU":

                    _textMesh.text = "Да";

                    break;

                case "EN":

                    _textMesh.text = "Yes";

                    break;
            }
        }

        if (_textMesh.text == "No" ||
            _textMesh.text == "Нет")
        {
            switch (_lang)
            {
                case "RU":

                    _textMesh.text = "Нет";

                    break;

                case "EN":

                    _textMesh.text = "No";

                    break;
            }
        }

        // Letters that merely look alike do not count; only the exact characters in these literals
        // match.
        if (_textMesh.text == "Сalibration" ||
            _textMesh.text == "Калибровка")
        {
            switch (_lang)
            {
                case "RU":

                    _textMesh.text = "Калибровка";

                    break;

                case "EN":

                    _textMesh.text = "Сalibration";

                    break;
            }
        }

        // Every pair follows the same shape, so a new label needs a new block with both forms in
        // the condition and in the switch.
        if (_textMesh.text == "Back" ||
            _textMesh.text == "Назад")
        {
            switch (_lang)
            {
                case "RU":

                    _textMesh.text = "Назад";

                    break;

                case "EN":

                    _textMesh.text = "Back";

                    break;
            }
        }

        // The longer instruction below contains the word Start, yet is untouched here because only
        // whole-label equality counts.
        if (_textMesh.text == "Start" ||
            _textMesh.text == "Начать")
        {
            switch (_lang)
            {
                case "RU":

                    _textMesh.text = "Начать";

                    break;

                case "EN":

                    _textMesh.text = "Start";

                    break;
            }
        }

        // The label naming the language setting itself switches along with everything else.
        if (_textMesh.text == "Language" ||
            _textMesh.text == "Язык")
        {
            switch (_lang)
            {
                case "RU":

                    _textMesh.text = "Язык";

                    break;

                case "EN":

                    _textMesh.text = "Language";

                    break;
            }
        }

        if (_textMesh.text == "Restart" ||
            _textMesh.text == "Заново")
        {
            switch (_lang)
            {
                case "RU":

                    _textMesh.text = "Заново";

                    break;

                case "EN":

                    _textMesh.text = "Restart";

                    break;
            }
        }

        if (_textMesh.text == "Menu" ||
            _textMesh.text == "Меню")
        {
            switch (_lang)
            {
                case "RU":

                    _textMesh.text = "Меню";

                    break;

                case "EN":

                    _textMesh.text = "Menu";

                    break;
            }
        }

        // The exclamation mark is part of both forms; without it the label is left alone.
        if (_textMesh.text == "Achieved!" ||
            _textMesh.text == "Выполнено!")
        {
            switch (_lang)
            {
                case "RU":

                    _textMesh.text = "Выполнено!";

                    break;

                case "EN":

                    _textMesh.text = "Achieved!";

                    break;
            }
        }

        // Both forms contain a line break and a following space; a label typed without the "\n" or
        // the space will not match.
        if (_textMesh.text == "Put on a horizontal surface,\n press the Start" ||
            _textMesh.text == "Положите на горизонтальную поверхность,\n нажмите кнопку Начать")
        {
            switch (_lang)
            {
                case "RU":

                    _textMesh.text = "Положите на горизонтальную поверхность,\n нажмите кнопку Начать";

                    break;

                case "EN":

                    _textMesh.text = "Put on a horizontal surface,\n press the Start";

                    break;
            }
        }

        if (_textMesh.text == "Painting" ||
            _textMesh.text == "Покраска")
        {
            switch (_lang)
            {
                case "RU":

                    _textMesh.text = "Покраска";

                    break;

                case "EN":

                    _textMesh.text = "Painting";

                    break;
            }
        }

        if (_textMesh.text == "Upgrade" ||
            _textMesh.text == "Улучшения")
        {
            switch (_lang)
            {
                case "RU":

                    _textMesh.text = "Улучшения";

                    break;

                case "EN":

                    _textMesh.text = "Upgrade";

                    break;
            }
        }

        if (_textMesh.text == "Whеels" ||
            _textMesh.text == "Диски")
        {
            switch (_lang)
            {
                case "RU":

                    _textMesh.text = "Диски";

                    break;

                case "EN":

                    _textMesh.text = "Whеels";

                    break;
            }
        }

        if (_textMesh.text == "Braking" ||
            _textMesh.text == "Торможение")
        {
            switch (_lang)
            {
                case "RU":

                    _textMesh.text = "Торможение";

                    break;

                case "EN":

                    _textMesh.text = "Braking";

                    break;
            }
        }

        // Equality is on the whole text, so "Speed" here never catches "Speed, km/h:", which has
        // its own block below.
        if (_textMesh.text == "Speed" ||
            _textMesh.text == "Скорость")
        {
            switch (_lang)
            {
                case "RU":

                    _textMesh.text = "Скорость";

                    break;

                case "EN":

                    _textMesh.text = "Speed";

                    break;
            }
        }

        if (_textMesh.text == "Controll" ||
            _textMesh.text == "Управление")
        {
            switch (_lang)
            {
                case "RU":

                    _textMesh.text = "Управление";

                    break;

                case "EN":

                    _textMesh.text = "Controll";

                    break;
            }
        }

        if (_textMesh.text == "Maximum" ||
            _textMesh.text == "Максимум")
        {
            switch (_lang)
            {
                case "RU":

                    _textMesh.text = "Максимум";

                    break;

                case "EN":

                    _textMesh.text = "Maximum";

                    break;
            }
        }

        // The line break and the space after it must be present exactly as written for either form
        // to match.
        if (_textMesh.text == "Insufficient\n funds" ||
            _textMesh.text == "Недостаточно\n средств")
        {
            switch (_lang)
            {
                case "RU":

                    _textMesh.text = "Недостаточно\n средств";

                    break;

                case "EN":

                    _textMesh.text = "Insufficient\n funds";

                    break;
            }
        }

        // A trailing space or a missing question mark on the object stops the match.
        if (_textMesh.text == "You are sure to purchase?" ||
            _textMesh.text == "Вы уверены в покупке?")
        {
            switch (_lang)
            {
                case "RU":

                    _textMesh.text = "Вы уверены в покупке?";

                    break;

                case "EN":

                    _textMesh.text = "You are sure to purchase?";

                    break;
            }
        }

        // The colon belongs to the label; a plain "Score" matches nothing and stays English.
        if (_textMesh.text == "Score:" ||
            _textMesh.text == "Счет:")
        {
            switch (_lang)
            {
                case "RU":

                    _textMesh.text = "Счет:";

                    break;

                case "EN":

                    _textMesh.text = "Score:";

                    break;
            }
        }

        // This is its own pair, separate from the plain Speed label above, because only exact
        // whole-text equality counts.
        if (_textMesh.text == "Speed, km/h:" ||
            _textMesh.text == "Скорость, км/ч:")
        {
            switch (_lang)
            {
                case "RU":

                    _textMesh.text = "Скорость, км/ч:";

                    break;

                case "EN":

                    _textMesh.text = "Speed, km/h:";

                    break;
            }
        }

        // Last check of the step; the breaks in both forms must match just as in the other
        // multi-line labels.
        if (_textMesh.text == "Joint\n score" ||
            _textMesh.text == "Общий\n счёт")
        {
            switch (_lang)
            {
                case "RU":

                    _textMesh.text = "Общий\n счёт";

                    break;

                case "EN":

                    _textMesh.text = "Joint\n score";

                    break;
            }
        }

    }
}
