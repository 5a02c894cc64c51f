// Stand-in for the string decoder of the tool that protected ApplicationContext.
// It decodes nothing, by the project's rule: each hidden string n is named by
// the decimal text of n, so distinct strings stay distinct and none is revealed.
namespace HHwubCk82AjL3ln0Vs
{
    internal static class vcuuoNEHlh6msYM810
    {
        internal static string z5KBVaqAtA(int n)
        {
            return n.ToString();
        }
    }
}
