// Stand-in for the anti-cheat plug-in's obscured types: plain value wrappers with implicit
// conversions both ways; ObscuredPrefs stores through PlayerPrefs, under the same keys.
using System;
using System.Globalization;
using UnityEngine;

namespace CodeStage.AntiCheat.ObscuredTypes
{
    [Serializable]
    public struct ObscuredInt : IEquatable<ObscuredInt>, IComparable<ObscuredInt>, IFormattable
    {
        /// <summary>
        /// The field holds the number as it is and Unity serializes it that way, whereas the
        /// plug-in's ObscuredInt keeps its value encrypted under a random key; the double, float
        /// and bool wrappers below hold their values plainly in the same way.
        /// </summary>
        [SerializeField] private int value;

        public ObscuredInt(int value) { this.value = value; }

        public static implicit operator ObscuredInt(int v) => new ObscuredInt(v);
        public static implicit operator int(ObscuredInt v) => v.value;
        public static ObscuredInt operator ++(ObscuredInt v) => new ObscuredInt(v.value + 1);
        public static ObscuredInt operator --(ObscuredInt v) => new ObscuredInt(v.value - 1);

        public bool Equals(ObscuredInt other) => value == other.value;
        public int CompareTo(ObscuredInt other) => value.CompareTo(other.value);
        public override bool Equals(object obj) => obj is ObscuredInt o ? o.value == value : obj is int i && i == value;
        public override int GetHashCode() => value.GetHashCode();
        public override string ToString() => value.ToString();
        public string ToString(string format, IFormatProvider provider) => value.ToString(format, provider);
    }

    [Serializable]
    public struct ObscuredDouble : IEquatable<ObscuredDouble>, IComparable<ObscuredDouble>, IFormattable
    {
        [SerializeField] private double value;

        public ObscuredDouble(double value) { this.value = value; }

        public static implicit operator ObscuredDouble(double v) => new ObscuredDouble(v);
        public static implicit operator double(ObscuredDouble v) => v.value;

        public bool Equals(ObscuredDouble other) => value.Equals(other.value);
        public int CompareTo(ObscuredDouble other) => value.CompareTo(other.value);
        public override bool Equals(object obj) => obj is ObscuredDouble o ? o.value.Equals(value) : obj is double d && d.Equals(value);
        public override int GetHashCode() => value.GetHashCode();
        public override string ToString() => value.ToString();
        public string ToString(string format, IFormatProvider provider) => value.ToString(format, provider);
    }

    [Serializable]
    public struct ObscuredFloat : IEquatable<ObscuredFloat>, IComparable<ObscuredFloat>, IFormattable
    {
        [SerializeField] private float value;

        public ObscuredFloat(float value) { this.value = value; }

        public static implicit operator ObscuredFloat(float v) => new ObscuredFloat(v);
        public static implicit operator float(ObscuredFloat v) => v.value;

        public bool Equals(ObscuredFloat other) => value.Equals(other.value);
        public int CompareTo(ObscuredFloat other) => value.CompareTo(other.value);
        public override bool Equals(object obj) => obj is ObscuredFloat o ? o.value.Equals(value) : obj is float f && f.Equals(value);
        public override int GetHashCode() => value.GetHashCode();
        public override string ToString() => value.ToString();
        public string ToString(string format) => value.ToString(format);
        public string ToString(string format, IFormatProvider provider) => value.ToString(format, provider);
    }

    [Serializable]
    public struct ObscuredBool : IEquatable<ObscuredBool>
    {
        [SerializeField] private bool value;

        public ObscuredBool(bool value) { this.value = value; }

        public static implicit operator ObscuredBool(bool v) => new ObscuredBool(v);
        public static implicit operator bool(ObscuredBool v) => v.value;

        public bool Equals(ObscuredBool other) => value == other.value;
        public override bool Equals(object obj) => obj is ObscuredBool o ? o.value == value : obj is bool b && b == value;
        public override int GetHashCode() => value.GetHashCode();
        public override string ToString() => value.ToString();
    }

    /// <summary>
    /// Values reach PlayerPrefs readable, whereas the plug-in's ObscuredPrefs encrypts both the key
    /// and the value before storing them.
    /// </summary>
    public static class ObscuredPrefs
    {
        public static void SetInt(string key, int value) => PlayerPrefs.SetValue(key, value);

        public static int GetInt(string key, int defaultValue = 0) => PlayerPrefs.GetValue(key) switch
        {
            int i => i,
            bool b => b ? 1 : 0,
            _ => defaultValue,
        };

        public static void SetBool(string key, bool value) => PlayerPrefs.SetValue(key, value);

        public static bool GetBool(string key, bool defaultValue = false) => PlayerPrefs.GetValue(key) switch
        {
            bool b => b,
            int i => i != 0,
            _ => defaultValue,
        };

        public static void SetFloat(string key, float value) => PlayerPrefs.SetValue(key, (double)value);

        public static float GetFloat(string key, float defaultValue = 0f) => PlayerPrefs.GetValue(key) switch
        {
            double d => (float)d,
            int i => i,
            _ => defaultValue,
        };

        public static void SetDouble(string key, double value) => PlayerPrefs.SetValue(key, value);

        public static double GetDouble(string key, double defaultValue = 0.0) => PlayerPrefs.GetValue(key) switch
        {
            double d => d,
            int i => i,
            _ => defaultValue,
        };

        public static void SetString(string key, string value) => PlayerPrefs.SetValue(key, value);

        public static string GetString(string key, string defaultValue = "") => PlayerPrefs.GetValue(key) switch
        {
            string s => s,
            null => defaultValue,
            IFormattable f => f.ToString(null, CultureInfo.InvariantCulture),
            object o => o.ToString(),
        };

        public static bool HasKey(string key) => PlayerPrefs.HasKey(key);

        public static void DeleteKey(string key) => PlayerPrefs.DeleteKey(key);

        public static void DeleteAll() => PlayerPrefs.DeleteAll();

        public static void Save() => PlayerPrefs.Save();
    }
}
