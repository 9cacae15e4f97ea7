// Stand-in for Unity's ad module (UnityEngine.Advertisements): the scripts name the namespace in a
// using but call none of it, so one empty type is all it holds.
namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
    }
}
