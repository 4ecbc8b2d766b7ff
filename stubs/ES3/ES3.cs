// A small working replacement for the save library that the scripts in 002_part/src call (class
// ES3), written from those calls alone: values are kept by key as JSON (Newtonsoft.Json) in one
// save file, SaveFile.es3, in ES3.folder.
using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

public static class ES3
{
    /// <summary>Where the save file goes: the ES3_SAVE_FOLDER environment variable, or the user's
    /// local application data; hosts and tests may set it.</summary>
    public static string folder = Environment.GetEnvironmentVariable("ES3_SAVE_FOLDER")
        ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "ES3");

    public static string filePath => Path.Combine(folder, "SaveFile.es3");

    public static void Save<T>(string key, T value)
    {
        var file = Read();
        file[key] = JToken.FromObject(value);
        Directory.CreateDirectory(folder);
        File.WriteAllText(filePath, file.ToString());
    }

    public static bool KeyExists(string key) => Read().ContainsKey(key);

    /// <summary>Fills obj from the saved value; lists are replaced, not appended to.</summary>
    public static void LoadInto<T>(string key, T obj) where T : class
    {
        var token = Read()[key] ?? throw new KeyNotFoundException("Key \"" + key + "\" was not found in " + filePath);
        JsonConvert.PopulateObject(token.ToString(), obj, new JsonSerializerSettings { ObjectCreationHandling = ObjectCreationHandling.Replace });
    }

    private static JObject Read() => File.Exists(filePath) ? JObject.Parse(File.ReadAllText(filePath)) : new JObject();
}
