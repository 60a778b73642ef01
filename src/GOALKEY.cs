using UnityEngine;

/// <summary>
/// Counters toward goals; the trailing comma is allowed in C# enums.
/// </summary>
enum GOALKEY
{
    killEnemyNum, //敵を倒した数
    createItemNum, //アイテムを作った数
    releaseWarpPointTag, //ワープポイントを解放した数
}
