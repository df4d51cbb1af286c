/*
 * Base class for saved-data holders that keep typed values under string keys in ObscuredPrefs.
 * Init, Save, Load and Assign are empty virtual hooks for subclasses to fill, while the Save and
 * Load helpers pass straight through to the matching ObscuredPrefs setter or getter.
 */
using CodeStage.AntiCheat.ObscuredTypes;
//http://wiki.codestage.ru/cat/aps/ObscuredPrefs.html

public class ObscuredPrefsStorage
{
    public virtual void Init()
    { }

    public virtual void Save()
    { }

    public virtual void Load()
    { }

    /// <summary>
    /// Removes the stored value, so later loads of this key return their default.
    /// </summary>
    public void ResetKey(string key)
    {
        ObscuredPrefs.DeleteKey(key);
    }

    public virtual void Assign()
    { }

    #region save load
    public void SaveFloat(string key, float f)
    {
        ObscuredPrefs.SetFloat(key, f);
    }
    public void SaveInt(string key, int i)
    {
        ObscuredPrefs.SetInt(key, i);
    }
    public void SaveDouble(string key, double d)
    {
        ObscuredPrefs.SetDouble(key, d);
    }
    public void SaveString(string key, string s)
    {
        ObscuredPrefs.SetString(key, s);
    }


    public void SaveBool(string key, bool f)
    {
        ObscuredPrefs.SetBool(key, f);
    }
    /// <summary>
    /// Each Load helper returns the given default, which is false, 0 or an empty string if none is
    /// passed, when the key has no stored value.
    /// </summary>
    public bool LoadBool(string key, bool value = false)
    {
        return ObscuredPrefs.GetBool(key, value);
    }


    public float LoadFloat(string key, float value = 0)
    {
        return ObscuredPrefs.GetFloat(key, value);
    }
    public int LoadInt(string key, int value = 0)
    {
        return ObscuredPrefs.GetInt(key, value);
    }
    public double LoadDouble(string key, double value = 0)
    {
        return ObscuredPrefs.GetDouble(key, value);
    }
    public string LoadString(string key, string value = "")
    {
        return ObscuredPrefs.GetString(key, value);
    }
    #endregion
}
