/*
 * Copies 2.txt into 22.txt line by line as UTF-8 and ends every line, the last one included, with
 * Environment.NewLine.
 */
using System.Text;
using System.IO;
namespace ConsoleApplication1
{
    class replace
    {
        public static void Replace()
        {
            StreamReader r = new StreamReader("2.txt", Encoding.UTF8);
            StreamWriter w = new StreamWriter("22.txt", false, Encoding.UTF8);
            while (r.EndOfStream != true)
            {
                string str = r.ReadLine();
                w.WriteLine(str);                
            }
            r.Close();
            w.Close();

        }

    }
}
