/*
 * downLoadDatapath creates the download folder under persistentDataPath if needed and returns its
 * full path. SaveLocalBean writes every public static GameBean field as one JSON object under the
 * localbean key.
 */
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using LitJson;
using UnityEngine;

//本地数据
public class LocalDataController {

    public string downLoadDatapath {
        get { return Directory.CreateDirectory(Application.persistentDataPath + "/download").FullName; }
    }

    public void SaveLocalBean() {
        Dictionary<string, object> bean = new Dictionary<string, object>();
        foreach (FieldInfo field in typeof(GameBean).GetFields()) {
            bean[field.Name] = field.GetValue(null);
        }
        PlayerPrefs.SetString("localbean", JsonMapper.ToJson(bean));
    }
}
