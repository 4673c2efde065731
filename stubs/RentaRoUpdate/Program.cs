// Stand-in for the separate updater RentaRoUpdate.exe. FrmUpdate downloads the update package
// beside the program and starts this as "RentaRoUpdate.exe <package.zip> <program.exe>", then
// exits. This unpacks the package over the folder it sits in (beside the program), deletes the
// package and starts the program again.
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Threading;

namespace RentaRoUpdate
{
    static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: RentaRoUpdate.exe <package.zip> [program.exe]");
                return 2;
            }
            // 以"目录\RentaRoUpdate.exe"启动时, Mono把\当作文件名的一部分, 这里当作分隔符
            string dir = Path.GetDirectoryName(typeof(Program).Assembly.Location.Replace('\\', Path.DirectorySeparatorChar));
            string zip = Path.Combine(dir, args[0]);
            // 程序退出前它的文件可能仍被占用, 重试一会儿
            for (int tries = 1; ; tries++)
            {
                try
                {
                    Unpack(zip, dir);
                    break;
                }
                catch (IOException ex)
                {
                    if (tries >= 20)
                    {
                        Console.Error.WriteLine(ex.Message);
                        return 1;
                    }
                    Thread.Sleep(500);
                }
            }
            File.Delete(zip);
            if (args.Length > 1)
            {
                Process.Start(Path.Combine(dir, args[1]));
            }
            return 0;
        }

        /// <summary>
        /// 把压缩包的每个文件解压到dir下的相同位置, 覆盖已有文件
        /// </summary>
        static void Unpack(string zip, string dir)
        {
            string root = Path.GetFullPath(dir);
            using (ZipArchive archive = ZipFile.OpenRead(zip))
            {
                foreach (ZipArchiveEntry entry in archive.Entries)
                {
                    string dest = Path.GetFullPath(Path.Combine(root, entry.FullName));
                    if (!dest.StartsWith(root) || entry.Name.Length == 0)
                        continue;
                    Directory.CreateDirectory(Path.GetDirectoryName(dest));
                    entry.ExtractToFile(dest, true);
                    Console.WriteLine(entry.FullName);
                }
            }
        }
    }
}
