// Stand-in for UnityEngine.AndroidJavaProxy: there is no Java side, so nothing ever calls the proxy.
namespace UnityEngine
{
    public class AndroidJavaProxy
    {
        public AndroidJavaProxy(string javaInterface) { }
    }
}
