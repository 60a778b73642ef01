/// <summary>
/// セーブキー
/// </summary>
enum KEY
{
	/// <summary>
	/// Enum values are positional, so insert new keys only at the end to keep existing members'
	/// numbers unchanged.
	/// </summary>
	initPos,//初期位置
	initMuki,//つぎに出てくる位置の反対向き用
	initCamera,//init回転値
	initBack,
	initFront,
	itemlist,
	batteryLevel,
	hpLevel,
	initHp,
	initBattery,
	initWepon,
	mappinname,//印をつけた場所
	mappinpos,
	mappinpos2,
	tutorialVisible,//チュートリアル表示フラグ
	getlist,//宝箱の取得判定
	initMap,
	initScene,
	initPlayTime,
	initDeadCount,
	initMode,
	initBuggyScene,
	initBuggyPos,
	initBuggyMuki,
	initColdDrinkTime,
	initColdDrinkFlag,
	initHotDrinkTime,
	initHotDrinkFlag,
	initBuggyBattery,
	Maxinventory,
	Store_Douga,
	Store_Bag1,
	Store_Bag2,
	Store_Drone,
	initKnifeLevel,//ナイフの強さのレベル
	/// <summary>
	/// Entries become true once PicOn's ang_flag turns true.
	/// </summary>
	kirokulist,//伝票等読んだかどうかの判定。PicOnのang_flagがtrueになったらtrueにする。
	goalclearedlist,//ゴールしたかどうかのフラグを管理する。
	initStory,//未読か既読かのストーリーフラグを管理する。
	rewardGetList,//リワードをすべて回収したかどうかを判定する
	/// <summary>
	/// Timing starts here whichever ending is reached; kirokuTimeList and kirokuTimeListEn keep
	/// times per language.
	/// </summary>
	startTime,//どのエンディングになったとしても、ここからタイムを記録し始める
	kirokuTimeList,//タイムを記録する
	endingKind,//エンディングのランクを記録する
	continueCount,
	setLanguage,//言語のフラグ
	clearEnding,//ルート
	kirokuTimeListEn,//英語の時のタイム
	initMusicVolume,
	initSeVolume,
	firstCheckLanguage
}
