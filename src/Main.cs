/*
 * A process-wide singleton that holds the single UserData every screen shares, plus a loader for
 * JSON record lists. Sington creates the instance on its first call.
 */
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;
using UnityEngine;

public class Main
{
    static Main main;
    UserData userData = new UserData();

    public static Main Sington()
    {
        if (main == null)
        {
            main = new Main();
        }
        return main;
    }

    public UserData GetUserData()
    {
        return userData;
    }

    // Reads the records of StreamingAssets/<schema>.json.
    public List<T> GetAnyData<T>(string schema)
    {
        // A schema of "Scene" reads StreamingAssets/Scene.json; the file must hold a JSON array,
        // since it is read as a List<T>.
        string path = Path.Combine(Application.streamingAssetsPath, schema + ".json");
        return JsonConvert.DeserializeObject<List<T>>(File.ReadAllText(path));
    }
}
