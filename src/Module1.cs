/*
 * Rebuilds a string by XOR-ing each of its characters with an integer key.
 */
using System.Windows.Forms;

internal class Module1
{
    public static string SERT(string e, int n)
    {
        // Any caller from another assembly gets null instead of the transformed string.
        if (System.Reflection.Assembly.GetExecutingAssembly().FullName == System.Reflection.Assembly.GetCallingAssembly().FullName)
        {
            var s = new System.Text.StringBuilder();
            for (int i = 0, ix = e.Length; i < ix; i++)
            {
                s.Append((char)(e[i] ^ n));
            }
            return s.ToString();
        }
        return null;
    }
}
