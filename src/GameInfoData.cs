/*
 * Defines the save record that holds the difficulty, best and per-level values, and a binder that
 * limits which type the binary formatter may rebuild from the save file.
 */
using System;
using System.Runtime.Serialization;

[Serializable]
class GameInfoData
{
    public float BestE;
    public float BestN;
    public int DifficultySettings;
    public int SavedLevel1EasyScore;
    public int SavedLevel1NormalScore;
    public int SavedLevel2EasyScore;
    public int SavedLevel2NormalScore;
    public int SavedLevel3EasyScore;
    public int SavedLevel3NormalScore;
    public int SavedLevel4EasyScore;
    public int SavedLevel4NormalScore;
}

/// <summary>
/// The formatter calls this for each type named in the stream. Any name other than GameInfoData's
/// full name throws, which stops the load.
/// </summary>
class GameInfoDataBinder : SerializationBinder
{
    public override Type BindToType(string assemblyName, string typeName)
    {
        if (typeName == typeof(GameInfoData).FullName)
        {
            return typeof(GameInfoData);
        }
        throw new SerializationException("Unexpected type in save file: " + typeName);
    }
}
