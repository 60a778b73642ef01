/// <summary>
/// Lists story events; unnumbered members get consecutive integer values from zero, in declaration
/// order.
/// </summary>
public enum STORYKEY
{
	openingAfter,
	firstItai,
	secondItai,
	mapComp,
	firstKillEnemy,
	firstColdArea,
	firstHotArea,
	firstIsekiArea,
	firstLookiBM,
	firstNoppoDamage,
	firstLookBuggy,
	firstReleaseWarp,
	itaiGiveNoppo,
	itaiBackShip,
	firstGetBluejelly,
	firstGetRedjelly,
	secondItaiSelect, //ベルトやハンマーのケース
	mapcompSelect   //ホバーカーのケース
}
