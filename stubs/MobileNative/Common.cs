// Stand-in for the mobile-services plug-in's common parts: the singleton base its managers derive
// from, and the result and error models.
using System;
using UnityEngine;

namespace SA.Common.Pattern
{
    /// <summary>A manager that lives on an object of its own, made on first use and kept across scene loads.</summary>
    public abstract class Singleton<T> : MonoBehaviour where T : MonoBehaviour
    {
        private static T instance;

        public static T Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new GameObject(typeof(T).Name).AddComponent<T>();
                    DontDestroyOnLoad(instance.gameObject);
                }
                return instance;
            }
        }
    }
}

namespace SA.Common.Models
{
    public class Error
    {
        public Error(string message) { Message = message; }

        public string Message { get; }
    }

    public class Result
    {
        public Result() { }

        public Result(Error error) { Error = error; }

        public Error Error { get; }

        public bool IsSucceeded => Error == null;
    }
}

/// <summary>The result of a Google Play call: succeeded, or failed with an error.</summary>
public class GooglePlayResult : SA.Common.Models.Result
{
    public GooglePlayResult() { }

    public GooglePlayResult(string error) : base(new SA.Common.Models.Error(error)) { }
}
