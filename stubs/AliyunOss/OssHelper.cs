// Stand-in for MDT.Tools.Aliyun.Common.Oss (OssHelper, OssConfig): objects are stored as files under a local
// folder named by the bucket (oss/<BucketName>/<key>, relative to the current directory) instead of Aliyun OSS.
using System.IO;

namespace MDT.Tools.Aliyun.Common.Oss
{
    public class OssConfig
    {
        public string AccessId { get; set; }

        public string AccessKey { get; set; }

        public string BucketName { get; set; }
    }

    public class OssHelper
    {
        public OssConfig OssConfig { get; set; }

        public void UpLoad(string path, string key)
        {
            File.Copy(path, Target(key), true);
        }

        public void UpLoad(MemoryStream stream, string key)
        {
            File.WriteAllBytes(Target(key), stream.ToArray());
        }

        private string Target(string key)
        {
            string file = Path.Combine("oss", OssConfig.BucketName, key);
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            return file;
        }
    }
}
