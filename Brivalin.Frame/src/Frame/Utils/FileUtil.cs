/*
 * Small file helpers: reading a whole text file, creating the folder a file path needs, and
 * resetting the working directory to the application start folder.
 */
namespace Brivalin.Frame.Utils {
    using Brivalin.Frame.Module;
    using Brivalin.Frame.Page;
    using System.IO;
    using System.Windows.Forms;

    /// <summary>
    /// 文件工具类
    /// </summary>
    public class FileUtil {
        /// <summary>
        /// 读取文本配置文件
        /// </summary>
        /// <param name="name">文件名称</param>
        /// <returns>文件</returns>
        public static string ReadFile(string name) {
            if (File.Exists(name)) {
                using (var sr = new StreamReader(name)) {
                    return sr.ReadToEnd();
                }
            }

            // A missing file yields an empty string, not null or an exception.
            return "";
        }

        /// <summary>
        /// 通过文件名创建文件夹
        /// </summary>
        /// <param name="file">文件名</param>
        public static void CreateFolderByFile(string file) {
            var index = file.LastIndexOfAny(new char[] {
                '/',
                '\\'
            });
            // An index of 0 or -1 means there is no folder part, as in 'a.txt' or '/a.txt'; for
            // 'logs/day/a.txt' the folder 'logs/day' is created.
            if (index > 0) {
                var dir = file.Substring(0, index);
                if (!Directory.Exists(dir)) {
                    Directory.CreateDirectory(dir);
                }
            }
        }

        /// <summary>
        /// 设置默认路径
        /// </summary>
        public static void SetDefaultFolder() {
            try {
                // Any failure is ignored and the current directory stays as it was.
                Directory.SetCurrentDirectory(Application.StartupPath);
            } catch {
            }
        }
    }
}
