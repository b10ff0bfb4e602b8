/*
 * Builds a diagnostic text report of ping results, machine details and client details, and uploads
 * it together with the day's log file to object storage through OssHelper. The storage credentials
 * and bucket come from the "info" environment value as pipe-separated fields; when that value is
 * empty or null, nothing is queued. All work runs on a ThreadPoolHelper work item, so the public
 * methods return at once. The static constructor records the start time and creates the Random and
 * the CPU counter, which every later call shares.
 */
using System.Net.NetworkInformation;
using System.IO;
using Galvefen.Foundation.Utils;
using System.Threading;
using System.Diagnostics;
using Galvefen.Foundation.Utils.Logger;
using System.Windows.Forms;
using System;
using MDT.Tools.Aliyun.Common.Oss;
using System.Text;

namespace Brivalin.Common {
    /// <summary>
    /// IP網路診斷
    /// </summary>
    public class PingHelper {
        //CPU处理器使用率
        private static PerformanceCounter pcCpuLoad;
        /// <summary>
        /// 程序开启时间
        /// </summary>
        private static DateTime BeginTime;
        /// <summary>
        /// 网络相应次数
        /// </summary>
        public static int PingCount = 20;

        /// <summary>
        /// Used only to pick the random delay before the log upload in QuariroTest.
        /// </summary>
        private static Random rd;

        /// <summary>
        /// Runs once, before the class is first used, so BeginTime marks that first use and is
        /// reported later as the client start time.
        /// </summary>
        static PingHelper() {
            BeginTime = DateTime.Now;
            PingCount = 20;
            rd = new Random();
            try {
                // If the counter cannot be created, pcCpuLoad stays null and sysInfo reports 0%
                // CPU.
                pcCpuLoad = new PerformanceCounter("Processor", "% Processor Time", "_Total");
            } catch {
            }
        }

        /// <summary>
        /// Uploads a copy of today's log file under a key that ends with endsWith: "S.txt" when
        /// called from serviceError and "C.LOG" when called from QuariroTest.
        /// </summary>
        public static void clientLog(string endsWith) {
            String info = LocalEnv.SystemEnv.GetEnvironment("info");
            if (!string.IsNullOrEmpty(info)) {
                ThreadPoolHelper.QueueUserWorkItem(o => {
                    try {
                        String[] infoArray = info.Split('|');
                        // info must split into at least three parts, used as access id, access key
                        // and bucket name in that order; any further parts are ignored, and with
                        // fewer than three nothing is uploaded.
                        if (infoArray.Length >= 3) {
                            OssHelper ossHelper = new OssHelper();
                            ossHelper.OssConfig = new OssConfig() { AccessId = infoArray[0], AccessKey = infoArray[1], BucketName = infoArray[2] };
                            String ip = LocalEnv.SystemEnv.GetEnvironment("ip");
                            DateTime now = DateTime.Now;
                            // The key is the date folder "yyyyMMdd/" followed by
                            // ServerType_UserName_ip_endsWith, so uploads from different days go
                            // to different folders.
                            String key = now.ToString("yyyyMMdd") + "/" + LocalEnv.UserInfo.ServerType + "_" + LocalEnv.UserInfo.UserName + "_" + ip + "_" + endsWith;
                            // Year, month and day are zero-padded to four, two and two digits,
                            // building the name of a daily file logs\BrivalinLite_yyyyMMdd.LOG,
                            // relative to the current directory.
                            String suffix = String.Format("_{0:0000}{1:00}{2:00}.LOG", now.Year, now.Month, now.Day);
                            String logFile = "logs\\BrivalinLite" + suffix;
                            String tmpFile = "logs\\tmp";
                            try {
                                // The upload reads a separate copy, not the log file itself.
                                // Overwrite is true, so a logs\tmp left from an earlier run is
                                // replaced. Any failure in copy, upload or delete skips the
                                // remaining steps and is printed.
                                System.IO.File.Copy(logFile, tmpFile, true);
                                ossHelper.UpLoad(tmpFile, key);
                                System.IO.File.Delete(tmpFile);
                            } catch (Exception ex) {
                                Console.WriteLine(ex);
                            }
                        }
                    } catch (Exception ex) {
                        Console.WriteLine(ex.StackTrace);
                    }
                });
            }
        }

        public static void serviceError() {
            clientLog("S.txt");
        }

        /// <summary>
        /// 诊断网络信息
        /// </summary>
        public static void QuariroTest() {
            String info = LocalEnv.SystemEnv.GetEnvironment("info");
            if (!string.IsNullOrEmpty(info)) {
                ThreadPoolHelper.QueueUserWorkItem(o => {
                    try {
                        StringBuilder sb = new StringBuilder();
                        // The report time is followed by an empty line because AppendLine adds a
                        // second line break after Environment.NewLine.
                        sb.AppendLine("报告时间:" + DateTime.Now.ToString() + Environment.NewLine);
                        //取得当前用户的ServerHost
                        ServerInfo webInfo = LocalEnv.ServerInfos["WEB"];

                        //ping服务器
                        quariroTest(webInfo.Host, sb);

                        //系统自身信息
                        sysInfo(sb);

                        //BRIVALIN Clinet信息
                        clientInfo(sb);

                        String[] infoArray = info.Split('|');
                        // The credential rule is the same as in clientLog; with too few parts the
                        // report is built and then dropped, but the log upload below still runs.
                        if (infoArray.Length >= 3) {
                            //将信息写入OSS
                            OssHelper ossHelper = new OssHelper();
                            ossHelper.OssConfig = new OssConfig() { AccessId = infoArray[0], AccessKey = infoArray[1], BucketName = infoArray[2] };
                            // The finished report is encoded as UTF-8 and written into a stream,
                            // which is rewound to 0 so UpLoad reads it from the start.
                            byte[] datas = Encoding.UTF8.GetBytes(sb.ToString());
                            DateTime now = DateTime.Now;
                            using (MemoryStream ms = new MemoryStream()) {
                                ms.Write(datas, 0, datas.Length);
                                ms.Flush();
                                ms.Seek(0, SeekOrigin.Begin);
                                // Unlike the log key, this one has no ip part: date folder, then
                                // ServerType_UserName_M.txt.
                                String key = now.ToString("yyyyMMdd") + "/" + LocalEnv.UserInfo.ServerType + "_" + LocalEnv.UserInfo.UserName + "_M.txt";
                                ossHelper.UpLoad(ms, key);
                            }
                        }


                        // Next's upper bound is exclusive, so the pool thread sleeps between 1000
                        // and 99999 ms before the log upload starts.
                        int ticket = rd.Next(1000, 100000);
                        Thread.Sleep(ticket);
                        //将日志目录里面的日志目录上传到OSS服务器
                        clientLog("C.LOG");
                    } catch (Exception ex) {
                        // Any exception in this block, including one from the server lookup or the
                        // upload, is logged, and the log upload after it is then skipped.
                        LogHelper.Error(ex);
                    }
                });
            }
        }

        /// <summary>
        /// ping测试
        /// </summary>
        private static void quariroTest(string host, StringBuilder sb) {

            try {
                sb.AppendLine("1.网络信息:");
                // The pings are sent one after another, PingCount times, and each Send blocks
                // until a reply arrives or the default timeout ends. PingCount is public and
                // static, so a change to it affects every later report.
                for (int i = 0; i < PingCount; i++) {
                    Ping pingSender = new Ping();
                    PingReply reply = pingSender.Send(host);
                    if (reply != null) {
                        if (reply.Status == IPStatus.Success) {
                            string str = string.Format("\t来自 {0} 的回复: 字节={1} 时间={2}ms TTL={3}", reply.Address, reply.Buffer.Length, reply.RoundtripTime, reply.Options.Ttl);
                            sb.AppendLine(str);
                        } else {
                            // Pings that are not answered successfully are recorded by their
                            // status name alone, for example TimedOut.
                            string str = string.Format("\tIPStatus:{0}", reply.Status.ToString());
                            sb.AppendLine(str);
                        }
                    }
                }

            } catch (Exception ex) {
                // The first exception ends the whole ping loop, and only its stack trace is
                // recorded, not its message.
                sb.AppendLine("\t" + ex.StackTrace);
            }
        }

        /// <summary>
        /// 系统诊断
        /// </summary>
        private static void sysInfo(StringBuilder sb) {

            try {
                Win32Helper.MEMORY_INFO MEMORY_INFO;
                MEMORY_INFO = new Win32Helper.MEMORY_INFO();
                // GlobalMemoryStatus fills the struct by reference, and its totals and load are
                // read below.
                Win32Helper.GlobalMemoryStatus(ref MEMORY_INFO);

                sb.AppendLine("2.系统信息:");
                sb.AppendLine(string.Format("\tFrameWork版本号:{0}[{1}]", Environment.Version, MachineHelper.GetNetFramework()));
                sb.AppendLine(string.Format("\t操作系统版本号:{0}", MachineHelper.GetOperatingSystem()));
                sb.AppendLine(string.Format("\tCpu个数:{0}个", Environment.ProcessorCount));
                sb.AppendLine(string.Format("\t是否是64位处理器:{0},操作系统:{1}位", MachineHelper.Is64BitProcess(), MachineHelper.GetOSBit()));
                sb.AppendLine(string.Format("\t是否是管理员权限:{0}", MachineHelper.IsAdministrator()));
                sb.AppendLine(string.Format("\t物理内存:{0}GB", Win32Helper.ConvertBytes(MEMORY_INFO.dwTotalPhys.ToString(), 3)));
                sb.AppendLine(string.Format("\t交换文件总大小:{0}GB", Win32Helper.ConvertBytes(MEMORY_INFO.dwTotalPageFile.ToString(), 3)));
                sb.AppendLine(string.Format("\t分辨率:{0}", MachineHelper.GetResolution()));
                sb.AppendLine(string.Format("\tDpi:{0}", MachineHelper.GetDpi()));
                sb.AppendLine(string.Format("\t浏览器版本号:{0}", MachineHelper.GetBrowser()));
                sb.AppendLine(string.Format("\t微软雅黑:{0}", MachineHelper.GetFont()));
                sb.AppendLine(string.Format("\t计算机名称:{0}", Environment.MachineName));
                sb.AppendLine(string.Format("\t当前登录用户名:{0}", Environment.UserName));
                float CpuLoad = 0;
                if (pcCpuLoad != null) {
                    // A new PerformanceCounter returns 0 on its first NextValue call, so the first
                    // report after start shows 0%; later calls give the average since the previous
                    // call.
                    CpuLoad = pcCpuLoad.NextValue();
                }
                sb.AppendLine(string.Format("\t当前处理器使用率:{0}%", CpuLoad.ToString("N0")));
                sb.AppendLine(string.Format("\t当前内存使用率:{0}%", MEMORY_INFO.dwMemoryLoad));
                sb.AppendLine(string.Format("\t当前所有进程信息:"));
                // Every running process is listed by name and id, so this section can make up much
                // of the report.
                Process[] systemProcesses = Process.GetProcesses();
                foreach (Process p in systemProcesses) {
                    sb.AppendLine(string.Format("\t\t进程名称:{0},\t\t进程PID:{1}", p.ProcessName, p.Id));
                }
            } catch (Exception ex) {
                // An exception here cuts the system section short, but the sections already
                // written stay in sb.
                sb.AppendLine("\t" + ex.StackTrace);
            }
        }

        private static void clientInfo(StringBuilder sb) {
            try {
                sb.AppendLine("3.客户端信息:");
                //BRIVALIN Client的CEDA-api
                String ceda = "CEDA-API-4.8.23 Build: 20190712";
                sb.AppendLine(string.Format("\t客户端CEDA-api版本号:{0}", ceda));
                //服务器域名
                ServerInfo webInfo = LocalEnv.ServerInfos["WEB"];
                string serverName = string.Format("{0}({1})", webInfo.Host, LocalEnv.UserInfo.ServerType);
                sb.AppendLine(string.Format("\t客户端服务器地址:{0}", serverName));
                //客户端登录员工名
                String userName = LocalEnv.UserInfo.UserName;
                sb.AppendLine(string.Format("\t客户端登录用户名:{0}", userName));
                //客户端Ip
                String ip = LocalEnv.SystemEnv.GetEnvironment("ip");
                sb.AppendLine(string.Format("\t客户端登录用户Ip:{0}", ip));
                //客户端登录的账户
                String account = LocalEnv.UserInfo.Account;
                sb.AppendLine(string.Format("\t客户端登录用户账户名:{0}", account));
                sb.AppendLine(string.Format("\t客户端类型:{0}", LocalEnv.SystemEnv.GetEnvironment("ClientType")));
                //客户端版本号
                String cVersion = LocalEnv.SystemEnv.GetEnvironment("cVersion");
                sb.AppendLine(string.Format("\t客户端版本号:{0}", cVersion));
                sb.AppendLine(string.Format("\t客户端启动时间:{0}", BeginTime.ToString()));
                sb.AppendLine(string.Format("\t客户端启动路径:{0}", Application.StartupPath));
                // The status text must equal "True", the result of bool.ToString(), with matching
                // case; any other value, null included, is reported as disconnected.
                sb.AppendLine(string.Format("\t客户端链路状态:{0}", LocalEnv.SystemEnv.GetEnvironment("conStatus") == (true).ToString() ? "正常" : "断开"));
                sb.AppendLine(string.Format("\t客户端{0}", LocalEnv.SystemEnv.GetEnvironment("sysStatus")));
                Process p = Process.GetCurrentProcess();
                //内存
                String workSet64 = p.WorkingSet64 / 1024 / 1024 + "M (" + p.WorkingSet64 / 1024 + "KB)";
                //线程数
                String hthreads = p.Threads.Count.ToString();
                sb.AppendLine(string.Format("\t客户端总的处理器时间:{0}分钟", p.TotalProcessorTime.TotalMinutes.ToString("N2")));
                sb.AppendLine(string.Format("\t客户端用户处理器时间:{0}分钟", p.UserProcessorTime.TotalMinutes.ToString("N2")));
                sb.AppendLine(string.Format("\t客户端占用内存数:{0},客户端开启线程数:{1},用户对象:{2}", workSet64, hthreads, p.HandleCount));
                // Each module loaded into this process is listed with its file version and full
                // path.
                foreach (ProcessModule item in p.Modules) {
                    sb.AppendLine(string.Format("\t\t模块名称:{0},模块版本号:{1},模块路径:{2}", item.ModuleName, item.FileVersionInfo.FileVersion, item.FileName));
                }
            } catch (System.Exception ex) {
                sb.AppendLine("\t" + ex.StackTrace);
            }
        }
    }
}
