using System.IO;
using ICSharpCode.SharpZipLib.Zip;

namespace 在线升级
{
    //解压升级包
    public class UnZipFloClass
    {
        /// <summary>
        /// 把压缩文件中的全部文件和文件夹解压到指定目录
        /// </summary>
        public void unZipFile(string zipFile, string folder)
        {
            Directory.CreateDirectory(folder);
            new FastZip().ExtractZip(zipFile, folder, null);
        }
    }
}
