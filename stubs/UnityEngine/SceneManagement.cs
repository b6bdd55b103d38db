// Stand-in for UnityEngine.SceneManagement. The scripts import the namespace and call nothing in
// it, so it holds only the one type that gives the namespace.
namespace UnityEngine.SceneManagement
{
    public static class SceneManager { }
}
