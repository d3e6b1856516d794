using System.IO;

namespace ZKTimeNet.Global
{
    public class TextReader
    {
        /// <summary>
        /// read the whole text of a file
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns>the file's text, string.Empty when there is no such file</returns>
        public static string GetText(string fileName)
        {
            if (!File.Exists(fileName))
            {
                return string.Empty;
            }
            return File.ReadAllText(fileName);
        }
    }
}
