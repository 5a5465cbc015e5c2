/*
 * Holds the user-facing text as public static strings that start out in English and are replaced
 * with a translation when a Words component wakes. Awake reads the device language into a static
 * field and passes it to SetLocal, which runs at most one branch of an if-else chain over ten
 * languages and overwrites the shared strings in place. Other scripts read the fields directly, so
 * they get translated text only after that Awake has run. For Russian in the menu scene, SetLocal
 * also copies a font onto several menu labels.
 */
using UnityEngine;

public class Words : MonoBehaviour {

	/// <summary>
	/// These English values stay in use for any language without a branch in SetLocal, because
	/// nothing else resets them.
	/// </summary>
	public static string menu = "Menu";
	public static string replay = "Replay";
	/// <summary>
	/// Chinese, Korean and Japanese replace this with !-!-!, while every other translated branch
	/// keeps the English word.
	/// </summary>
	public static string ready = "Ready";
	/// <summary>
	/// getready and go are standalone prompts; the descriptions quote them inside their own text
	/// and do not read these fields.
	/// </summary>
	public static string getready = "Get Ready!";
	public static string go = "GO!";
	public static string gameover = "Game Over";
	/// <summary>
	/// The score and best prefixes end with a space, and every translation keeps that trailing
	/// space, so whatever follows them stays separated.
	/// </summary>
	public static string score = "Score: ";
	public static string best = "Best: ";
	public static string areyoureally = "Do you really want to quit?";
	public static string yes = "Yes";
	public static string youmiss = "You missed your chance!";
	public static string no = "No";
	/// <summary>
	/// The three mode instructions use \n line breaks, giving three lines of text, or four in the
	/// Russian version.
	/// </summary>
	public static string descriptionBomb = "First hold on your finger here. \nAfter '3,2,1,Go!' wait signal of the bomb and quickly remove your finger. \nClick next time the same after 'Get ready!'";
	public static string descriptionVoltage = "First hold on your finger here. \nAfter '3,2,1,Go!' wait when the lever will be lower and quickly remove your finger. \nClick next time the same after 'Get ready!'";
	public static string descriptionTrain = "First hold on your finger here. \nAfter '3,2,1,Go!' wait for the train whistle and quickly remove your finger. \nClick next time the same after 'Get ready!'";
	/// <summary>
	/// finger_cutter is the only text that no branch of SetLocal touches, so it shows the same
	/// two-line English title in every language; the leading spaces are part of the value.
	/// </summary>
	public static string finger_cutter = "  Finger\nCutter";
	public static string bomb = "Bomb";
	public static string circuit = "Circuit";
	public static string train = "Train";
	public static string guillotine = "Guillotine";
	public static string back = "Back";
	public static string selectmode = "Select Mode";
	public static string skip = "Tap to skip";

	/// <summary>
	/// Written only by Awake; SetLocal takes its own parameter of the same name, so calling
	/// SetLocal directly with another language leaves this field holding the device language.
	/// </summary>
	public static SystemLanguage language;

	/// <summary>
	/// Runs once per Words component as it wakes, so the strings are localized before Start methods
	/// of objects in the same scene run.
	/// </summary>
	void Awake(){
		// A device language outside the ten branches falls through the chain and changes nothing.
		language = Application.systemLanguage;
		SetLocal (language);
	}

	/// <summary>
	/// Compares against each supported language in turn and assigns all strings of the first match;
	/// no branch restores English, so SetLocal(German) followed by SetLocal(English) leaves menu as
	/// Menü and go as Los geht´s!.
	/// </summary>
	public static void SetLocal (SystemLanguage language){
		// Every branch assigns the same set of fields, so a new string needs an English default
		// and a line in each of the ten branches.
		if (language == SystemLanguage.Chinese) {
			menu = "菜单";
			replay = "重新";
			ready = "!-!-!";
			getready = "准备！";
			go = "开始！";
			gameover = "游戏结束";
			score = "积分： ";
			best = "记录： ";
			areyoureally = "你真的要退出吗？";
			yes = "确定";
			youmiss = "你错过了你的机会！";
			no = "拒绝";
			descriptionBomb = "用手指按住在这里。\n“三、二、一、开始！” 这个口令以后等待炸弹的信号，快快地移开手指。\n下次“准备！”口令以后就做同样的事";
			descriptionVoltage = "用手指按住在这里。\n“三、二、一、开始！” 这个口令以后等待杠杆开始降低，快快地移开手指。\n下次“准备！”口令以后就做同样的事";
			descriptionTrain = "用手指按住在这里。\n“三、二、一、开始！” 这个口令以后等待火车的信号，快快地移开手指。\n下次“准备！”口令以后就做同样的事";
			bomb = "炸弹";
			circuit = "電氣線路";
			train = "火车";
			guillotine = "斷頭台";
			back = "回退";
			selectmode = "選擇模式";
			skip = "点击为了跳过";
		} else if (language == SystemLanguage.German) {
			menu = "Menü";
			replay = "Wiederholung";
			ready = "Ready";
			getready = "Fertig Machen!";
			go = "Los geht´s!";
			gameover = "Das Spiel ist beendet";
			score = "Punktzahl: ";
			best = "Beste: ";
			areyoureally = "Möchten Sie das Spiel beenden?";
			yes = "Ja";
			youmiss = "Sie haben Ihre Chance verpasst!";
			no = "Nein";
			descriptionBomb = "Zuerst halten Sie hier fest. \nNach der Anzeige '3,2,1, Los geht´s!' warten Sie auf den Bombensignal und ziehen Sie den Finger weg vom Bildschirm. \nNächstes Mal machen Sie dasselbe nach der Anzeige 'Machen Sie sich bereit!'";
			descriptionVoltage = "Zuerst halten Sie hier fest. \nNach der Anzeige '3,2,1, Los geht´s!' warten Sie darauf, dass die Gabel zu untergehen anfängt, und ziehen Sie den Finger weg vom Bildschirm. \nNächstes Mal machen Sie dasselbe nach der Anzeige 'Machen Sie sich bereit!'";
			descriptionTrain = "Zuerst halten Sie hier fest. \nNach der Anzeige '3,2,1, Los geht´s!' warten Sie auf die Zugsirene und ziehen Sie den Finger weg vom Bildschirm. \nNächstes Mal machen Sie dasselbe nach der Anzeige 'Machen Sie sich bereit!'";
			bomb = "Bombe";
			circuit = "Circuit";
			train = "Zug";
			guillotine = "Guillotine";
			back = "Zurück";
			selectmode = "Auswahlmodus";
			skip = "Zum Überspringen tippen";
		} else if (language == SystemLanguage.French) {
			// Several translations reuse the English spelling, such as Menu, Train, Circuit and
			// Guillotine here, so comparing a string with its English default does not show
			// whether SetLocal ran.
			menu = "Menu";
			replay = "Rejouer";
			ready = "Ready";
			getready = "Prépare-toi!";
			go = "Vas-y!";
			gameover = "Fin du jeu";
			score = "Résultat: ";
			best = "Meilleur: ";
			areyoureally = "Es-tu sûr que tu veux sortir?";
			yes = "Oui";
			youmiss = "Tu as manqué la chance!";
			no = "Non";
			descriptionBomb = "D'abord tape ici. \nAprès '3,2,1,Vas-y!', attends le signal de la bombe et retire vite le doigt. \nLa fois suivante, tape sur le même endroit après la commande 'Prépare-toi!'";
			descriptionVoltage = "D'abord, tape ici. \nAprès '3,2,1,Vas-y!', attends jusqu'à ce que le levier descende et retire vite le doigt. \nLa fois suivante, tape sur le même endroit après la commande 'Prépare-toi!'";
			descriptionTrain = "D'abord, tape ici. \nAprès '3,2,1,Vas-y!', attends le coup de silfflet du train et retire vite le doigt. \nLa fois suivante, tape sur le même endroit après la commande 'Prépare-toi!'";
			bomb = "Bombe";
			circuit = "Circuit";
			train = "Train";
			guillotine = "Guillotine";
			back = "Précédent";
			selectmode = "Sélectionnez le mode";
			skip = "Tapez pour ignorer";
		} else if (language == SystemLanguage.Italian) {
			menu = "Menu";
			replay = "Di nuovo";
			ready = "Ready";
			getready = "Ti prepara!";
			go = "Vai!";
			gameover = "Gioco è finito";
			score = "Punti: ";
			best = "Record: ";
			areyoureally = "È sicuro che voglia uscire?";
			yes = "Si";
			youmiss = "È perso l’occazione!";
			no = "No";
			descriptionBomb = "Prima premi con un ditto qui. \nDopo ‘3,2,1, Vai!’ aspetta il segnale di bomba e metti via il ditto. \nLa volta prossima premi nello stesso punto dopo la comanda ‘Ti prepara!’";
			descriptionVoltage = "Prima premi con un ditto qui. \nDopo ‘3,2,1, Vai!’ aspetta quando una leva comincia a scendere e metti via il ditto. \nLa volta prossima premi nello stesso punto dopo la comanda ‘Ti prepara!’";
			descriptionTrain = "Prima premi con un ditto qui. \nDopo ‘3,2,1, Vai!’ aspetta il segnale di treno e metti via il ditto. \nLa volta prossima premi nello stesso punto dopo la comanda ‘Ti prepara!’";
			bomb = "Bomba";
			circuit = "Circuito";
			train = "Treno";
			guillotine = "Ghigliottina";
			back = "Indietro";
			selectmode = "Scegli la modalità";
			skip = "Premi per saltare";
		}else if (language == SystemLanguage.Portuguese) {
			menu = "Menu";
			replay = "Outra vez";
			ready = "Ready";
			getready = "Prepare-se!";
			go = "Vai!";
			gameover = "Game Over";
			score = "Pontos: ";
			best = "Record: ";
			areyoureally = "Você realmente deseja sair?";
			yes = "Sim";
			youmiss = "Você perdeu a sua chance!";
			no = "Não";
			descriptionBomb = "Primeira segurar o dedo aqui. \nApós '3,2,1, Vai!' Esperar o sinal da bomba e rapidamente retirar o dedo. \nFaça o mesmo após o comando 'Preparem-se!'";
			descriptionVoltage = "Primeiro: segurar o dedo aqui. \nApós '3,2,1, Vai!' Esperar quando a alavanca será menor e rapidamente retirar o dedo. \nFaça o mesmo após o comando 'Preparem-se!'";
			descriptionTrain = "Primeiro: segurar o dedo aqui. \nApós '3,2,1, Vai! ' Esperar o apito do trem e rapidamente retirar o dedo. \nFaça o mesmo após o comando 'Preparem-se!'";
			bomb = "Bomba";
			circuit = "circuito";
			train = "Trem";
			guillotine = "Guilhotina";
			back = "Atrás";
			selectmode = "Selecione o modo";
			skip = "Clique para saltar";
		} else if (language == SystemLanguage.Polish) {
			menu = "Menu";
			replay = "Na nowo";
			ready = "Ready";
			getready = "Przygotuj się!";
			go = "Idź!";
			gameover = "Gra skonczona";
			score = "Punkty: ";
			best = "Rekord: ";
			areyoureally = "Czy na pewno chcesz skończyć?";
			yes = "Tak";
			youmiss = "Straciłeś swoją szansę!";
			no = "Nie";
			descriptionBomb = "Najpierw trzymaj palec tutaj. \nPo '3,2,1,Zaczynaj!' usłyszesz sygnał bomby i szybko usuń palec. \nKliknij przycisk Dalej, po sygnale 'Przygotuj się!'";
			descriptionVoltage = "Najpierw trzymaj palec tutaj. \nPo '3,2,1,Zaczynaj!' poczekaj, gdy dźwignia będzie niższa i szybko usuń palec. \nKliknij przycisk Dalej, po sygnale 'Przygotuj się!'";
			descriptionTrain = "Najpierw trzymaj palec tutaj. \nPo '3,2,1,Zaczynaj!' Poczekaj na dźwięk pociągu i szybko usuń palec. \nKliknij przycisk Dalej, po sygnale 'Przygotuj się!'";
			bomb = "Bomba";
			circuit = "Obwód";
			train = "Kolej";
			guillotine = "Gilotyna";
			back = "Wstecz";
			selectmode = "Wybierz Tryb";
			skip = "Naciśnij, aby przejść";
		} else if (language == SystemLanguage.Spanish) {
			// The Spanish descriptions keep Go! inside the countdown text while go itself becomes
			// Vaya!, showing that the description strings and the prompt strings are independent.
			menu = "Menú";
			replay = "De nuevo";
			ready = "Ready";
			getready = "¡Prepárate!";
			go = "Vaya!";
			gameover = "El final del juego";
			score = "Puntos: ";
			best = "Registro: ";
			areyoureally = "¿De verdad quieres salir?";
			yes = "Sí";
			youmiss = "Perdiste tu oportunidad!";
			no = "No";
			descriptionBomb = "Primero mantén aquí tu dedo. \nDespués '3,2,1, Go!' espera la señal de la bomba y rápidamente retira el dedo. \nHaz clic la próxima vez el mismo después del comando '¡Prepárate!'";
			descriptionVoltage = "Primero mantén aquí tu dedo. \nDespués '3,2,1, Go!' espera cuando la palanca será menor y rápidamente retira el dedo. \nHaz clic la próxima vez el mismo después del comando '¡Prepárate!'";
			descriptionTrain = "Primero mantén aquí tu dedo. \nDespués '3,2,1, Go! 'espera el silbato del tren y rápidamente retira el dedo. \nHaz clic la próxima vez el mismo después del comando '¡Prepárate!'";
			bomb = "Bomba";
			circuit = "Circuito";
			train = "Tren";
			guillotine = "Guillotina";
			back = "Atrás";
			selectmode = "Selecciona el modo";
			skip = "Toque para ignorar";
		} else if (language == SystemLanguage.Korean) {
			// Korean, like Chinese and Japanese, switches ready to !-!-! but keeps the trailing
			// space on score and best.
			menu = "메뉴";
			replay = "재시작";
			ready = "!-!-!";
			getready = "준비하세요!";
			go = "시작!";
			gameover = "게임 종료";
			score = "점수: ";
			best = "기록: ";
			areyoureally = "종료하시겠습니까?";
			yes = "예";
			youmiss = "당신은 자기 기회를 놓쳤습니다!";
			no = "아니오";
			descriptionBomb = "우선 여기에 손가락으로 붙드세요. \n'3,2,1, 시작!' 후에는 폭탄의 신호를 대기하고 신속하게 손가락을 치우세요. \n다음에는 '준비하세요!' 명령 후 다시 손가락으로 클릭하세요";
			descriptionVoltage = "우선 여기에 손가락으로 붙드세요. \n'3,2,1, 시작!' 후에는 레버가 내려가는 것을 대기하고 신속하게 손가락을 치우세요. \n다음에는 '준비하세요!' 명령 후 다시 손가락으로 클릭하세요";
			descriptionTrain = "우선 여기에 손가락으로 붙드세요. \n'3,2,1, 시작!' 후에는 기차의 기적소리를 대기하고 신속하게 손가락을 치우세요. \n다음에는 '준비하세요!' 명령 후 다시 손가락으로 클릭하세요";
			bomb = "폭탄";
			circuit = "전기 회로";
			train = "기차";
			guillotine = "단두대";
			back = "되돌아가기";
			selectmode = "모드를 선택하세요";
			skip = "스킵하기를 위해서 탭하세요";
		} else if (language == SystemLanguage.Japanese) {
			menu = "メニュー";
			replay = "再び";
			ready = "!-!-!";
			getready = "ゲットレディ！";
			go = "行く！";
			gameover = "ゲームオーバー";
			score = "ポイント： ";
			best = "レコード： ";
			areyoureally = "本当に終了したいですか？";
			yes = "はい";
			youmiss = "あなたはチャンスを逃した！";
			no = "いいえ";
			descriptionBomb = "最初にここでタップする。 \n'3,2,1後に、行く！' 信号爆弾を待ってすぐに指を離す。\n「準備ができました！'コマンドの後にそこに次の時間をクリック";
			descriptionVoltage = "最初にここピンチ。 \n'3,2,1後に、行く！'レバーが低下する際に待ってすぐに指を離す。\n「準備ができました！'コマンドの後にそこに次の時間をクリック";
			descriptionTrain = "最初にここピンチ。\n'3,2,1後に、行く！'列車の汽笛を待ってすぐに指を離す。\n「準備ができました！'コマンドの後にそこに次の時間をクリック";
			bomb = "爆弾";
			circuit = "電気回路";
			train = "列車";
			guillotine = "ギロチン";
			back = "戻る";
			selectmode = "選択モード";
			skip = "タップでスキップすることができる。";
		} else if (language == SystemLanguage.Russian) {
			// Russian is the last language checked and the only one with an extra step after the
			// chain.
			menu = "Меню";
			replay = "Заново";
			ready = "Ready";
			getready = "Приготовься!";
			go = "Поехали!";
			gameover = "Игра окончена";
			score = "Очки: ";
			best = "Рекорд: ";
			areyoureally = "Вы действительно хотите выйти?";
			yes = "Да";
			youmiss = "Вы упустили свой шанс!";
			no = "Нет";
			descriptionBomb = "Сначала зажми пальцем здесь. \n После '3,2,1, Поехали!' жди сигнала бомбы и быстро убери палец. \nВ следующий раз нажми там же \nпосле команды 'Приготовься!'";
			descriptionVoltage = "Сначала зажми пальцем здесь. \nПосле '3,2,1, Поехали!' жди когда рычаг начнёт опускаться и быстро убери палец. \nВ следующий раз нажми там же \nпосле команды 'Приготовься!'";
			descriptionTrain = "Сначала зажми пальцем здесь. \nПосле '3,2,1, Поехали!' жди гудка поезда и быстро убери палец. \nВ следующий раз нажми там же \nпосле команды 'Приготовься!'";
			bomb = "Бомба";
			circuit = "Щиток";
			train = "Поезд";
			guillotine = "Гильотина";
			back = "Назад";
			selectmode = "Выберите режим";
			skip = "Кликни чтобы пропустить";
		}
		// Runs after the text assignments, outside the chain, and only for Russian: it gives six
		// menu labels the font of the label on the object named SSSSS.
		if (language == SystemLanguage.Russian) {
			// Only in the scene named menu; in other scenes the font step is skipped and labels
			// keep their own fonts.
			if (Application.loadedLevelName == "menu") {
				// Each named object must be present and active with a UILabel component, because
				// GameObject.Find returns null for missing or inactive objects and the chained
				// GetComponent call would then throw.
				UILabel fontLabel = GameObject.Find("SSSSS").GetComponent<UILabel>();
				// Only the trueTypeFont reference is copied; the label text is not set here.
				GameObject.Find("BackLabel").GetComponent<UILabel> ().trueTypeFont = fontLabel.trueTypeFont;
				GameObject.Find("GuillotineLabel").GetComponent<UILabel> ().trueTypeFont = fontLabel.trueTypeFont;
				GameObject.Find("BombLabel").GetComponent<UILabel> ().trueTypeFont = fontLabel.trueTypeFont;
				GameObject.Find("TrainLabel").GetComponent<UILabel> ().trueTypeFont = fontLabel.trueTypeFont;
				GameObject.Find("VoltageLabel").GetComponent<UILabel> ().trueTypeFont = fontLabel.trueTypeFont;
				GameObject.Find("ModeLabel").GetComponent<UILabel> ().trueTypeFont = fontLabel.trueTypeFont;
			}
		}
	}
}
