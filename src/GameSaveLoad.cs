/*
 * Writes and probes an ES2 save file named myFile.txt. GameLoad returns early when the file or its
 * reviewFlag tag is absent, and logs the load message only when both exist.
 */
using UnityEngine;

public class GameSaveLoad : MonoBehaviour
{
    public void GameSave()
    {
        using (var writer = ES2Writer.Create("myFile.txt"))
        {
            writer.Save();
        }

        Debug.Log("★ 게임 저장 ★");
    }

    public void GameLoad()
    {
        if (!ES2.Exists("myFile.txt"))
        {
            Debug.Log("★ 세이브 파일이 없음 ★");
            return;
        }

        using (var reader = ES2Reader.Create("myFile.txt"))
        {
            if (!ES2.Exists("myFile.txt?tag=reviewFlag"))
            {
                return;
            }
        }

        Debug.Log("★ 게임 로드 ★");
    }
}
