/*
 * Downloads a course update package over HTTP and installs it into the local client database.
 * DownloadCourseFile looks up the package name, prepares the folders and calls StartDownloadFile.
 * StartDownloadFile reads the file size, splits it into byte ranges in readft and starts one
 * Download thread per range, each writing its own temp file. The worker whose finish brings
 * _threadCompleteNum up to _threadNum calls Complete, which joins the temp files into one package
 * and runs UnzipFile. UnzipFile copies images to the course folder and installs each top-level
 * JSON table through InstallSubject. Progress and failures are reported through
 * DownloaderStatusChanged with numeric codes and the main form as sender.
 */
using System;
using System.IO;
using System.Net;
using System.Data;
using System.Threading;
using System.Text;
using CL.Utility;
using CL.DBUtility;
using CL.Entity;
using CL.BLLClient;
using TALVITOR.ExamClient.Forms;
using System.Collections.Generic;
using Newtonsoft.Json;
using ICSharpCode.SharpZipLib.Zip;

namespace TALVITOR.ExamClient.Subject
{
    /// <summary>
    /// 文件下载类
    /// </summary>
    public class SubjectFileDownloader
    {
        /// <summary>
        /// 声明下载过程中的各种情况事件
        /// </summary>
        public event DownloaderMessageEventHandler DownloaderStatusChanged;

        // 保存文件名
        private string _fileName;

        /// <summary>
        /// 所下载课程的资源文件（由KMS生成）的名字
        /// </summary>
        public string FileName
        {
            get { return _fileName; }
            set { _fileName = value; }
        }

        // 下载的文件的大小
        private long _fileSize;

        /// <summary>
        /// 所下载课程的资源文件（由KMS生成）的大小
        /// </summary>
        public long FileSize
        {
            get { return _fileSize; }
        }

        // 已下载的大小
        private volatile int _downloadSize;

        /// <summary>
        /// 所下载课程的资源文件（由KMS生成）的已下载文件大小
        /// </summary>
        public int DownloadSize
        {
            get { return _downloadSize; }
        }

        // 是否完成
        private bool _isComplete;

        /// <summary>
        /// 所下载课程的资源文件（由KMS生成）是否下载完成
        /// </summary>
        public bool IsComplete
        {
            get { return _isComplete; }
            set { _isComplete = value; }
        }

        // 允许下载的线程数  
        private int _threadNum;

        /// <summary>
        /// 允许下载课程的资源文件（由KMS生成）的并行线程数
        /// </summary>
        public int ThreadNum
        {
            get { return _threadNum; }
        }

        // 文件保存的路径
        private string _savePath;

        /// <summary>
        /// 下载的课程的资源文件（由KMS生成）保存的文件路径
        /// </summary>
        public string SavePath
        {
            get { return _savePath; }
            set { _savePath = value; }
        }

        private string _imagePathofCourse;

        // 下载文件的扩展名
        private string _extName;
        // 下载文件所在的URL
        private string _fileUrl;

        /// <summary>
        /// Count of Download workers that have read their whole range; it is raised under locker,
        /// and the worker that raises it to _threadNum runs Complete.
        /// </summary>
        private short _threadCompleteNum = 0;
        public Thread[] _thread;
        /// <summary>
        /// Temp file paths in the order workers added them; Complete appends them to the package in
        /// this order.
        /// </summary>
        private List<string> _tempFiles;
        // 关于断点续传的信息
        private List<List<int>> readft = new List<List<int>>();

        private object locker = new object();
        private frmMain frmm;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="frmm">主窗体</param>
        public SubjectFileDownloader(frmMain frmm)
        {
            _tempFiles = new List<string>();

            this.frmm = frmm;

            // Every install step goes through this local-database accessor, including the
            // transaction calls in InstallSubject.
            dal = new ClientDataExchange(DatabaseType.LocalDatabase, Program.MachineId);
        }

        private ClientDataExchange dal;
        private int _courseId;
        private int _courseType;
        private string _district = "";
        /// <summary>
        /// 根据课程ID获取该课程的更新文件名，并从服务器端下载相应的课程更新文件。
        /// </summary>
        /// <param name="courseId">课程ID</param>
        public bool DownloadCourseFile(int courseId, int courseType, string district)
        {
            _courseId = courseId;
            _courseType = courseType;
            _district = district;
            string jsonfn = dal.GetCourseUpdateName(courseId, courseType, district);
            if (jsonfn.Length == 0)
                return false;

            _fileUrl = ServiceBuilder.GetWebURL(
                "download/" + jsonfn + "." + Constant.CourseDownloadMapSuffix);
            // The package is always saved under this fixed name, so any earlier copy is deleted
            // first and cannot be joined with the new temp files.
            _fileName = Constant.CourseDownloadMap;
            _savePath = System.IO.Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                Constant.ClassInfoFileName);

            // Images from the package are later copied into courserecord\<courseId> under the
            // current directory.
            _imagePathofCourse = System.IO.Path.Combine(
                FileHelper.GetCurrentDirectory(), 
                @"courserecord\" + courseId.ToString());

            if (!System.IO.Directory.Exists(_savePath))
                System.IO.Directory.CreateDirectory(_savePath);

            if (System.IO.File.Exists(System.IO.Path.Combine(_savePath, _fileName)))
                System.IO.File.Delete(System.IO.Path.Combine(_savePath, _fileName));

            if (!System.IO.Directory.Exists(_imagePathofCourse))
                System.IO.Directory.CreateDirectory(_imagePathofCourse);

            // One thread means readft gets a single range covering the whole file.
            _threadNum = 1;
            _thread = new Thread[_threadNum];
            StartDownloadFile();

            return true;

        }

        /// <summary>
        /// 将用来保存课程包解码后生成的JSON字符串数据读取转换成DataTable
        /// </summary>
        /// <param name="fileName">课程包解码后生成的JSON文件</param>
        /// <returns>DataTable对象</returns>
        private DataTable ReadFileToDataTable(string fileName)
        {
            string dtJsonStr = FileHelper.ReadStringFromFile(fileName, Encoding.UTF8);
            if (dtJsonStr.Length == 0)
                return null;

            try {
                var dt = JsonConvert.DeserializeObject<DataTable>(dtJsonStr);
                foreach (DataColumn c in dt.Columns)
                    foreach (DataRow r in dt.Rows)
                    {
                        if (!TypeConvert.ToString(r[c]).Equals(""))
                            continue;
                        r[c] = DBNull.Value;
                    }

                return dt;
            } catch {
                return null;
            }
        }

        /// <summary>
        /// 将读取得到的DataTable安装到学员端数据表中
        /// </summary>
        /// <param name="fileName">课程包解码后生成的JSON文件</param>
        /// <param name="tbl">DataTable对象</param>
        private void InstallSubject(string fileName, DataTable tbl)
        {
            DBCommandItemCollection c = new DBCommandItemCollection();
            dal.BeginTran();
            try
            {
                switch (fileName)
                {
                    case Constant.DataTableCourseItem:
                        dal.UpdateCourseItemChangeDate(_courseId, tbl);
                        break;
                    case Constant.DataTableCourseChapter:
                        dal.DownloadCourseChapter(tbl, ref c);
                        break;
                    case Constant.DataTableCourseVedio:
                        dal.DownloadCourseVedio(tbl, ref c);
                        break;
                    default:
                        if (fileName.StartsWith(Constant.DataTableCourseSubject))
                            dal.DownloadCourseSubject(tbl, ref c, false);
                        else if (fileName.StartsWith(Constant.DataTableCourseOutline))
                            dal.DownloadCourseOutline(tbl, ref c);
                        break;
                }
                // Routines that fill c queue commands; UpdateCourseItemChangeDate does not take c,
                // so c may stay empty and nothing more runs.
                if (c.Count > 0)
                {
                    dal.ExecuteDBCommandItems( c );
                }
                dal.CommitTran();
            }
            catch
            {
                dal.RollbackTran();
                throw;
            }
        }

        /// <summary>
        /// 解压所下载的课程包，复制其中的图片并安装其中的数据表
        /// </summary>
        public void UnzipFile()
        {
            string zipedFolder = Path.Combine(_savePath, Constant.UnzippedFolder);
            if (System.IO.Directory.Exists(zipedFolder))
                System.IO.Directory.Delete(zipedFolder, true);
            System.IO.Directory.CreateDirectory(zipedFolder);
            System.IO.Directory.CreateDirectory(zipedFolder + @"\images");

            FileStream fs = System.IO.File.OpenRead(System.IO.Path.Combine(_savePath, _fileName));
            ZipInputStream zipStream = new ZipInputStream(fs);
            List<string> downloadedFile = new List<string>();
            try
            {
                ZipEntry ent = zipStream.GetNextEntry();
                while (ent != null)
                {
                    // Entries whose resolved path falls outside the unzip folder are skipped
                    // completely: they are not written, installed or copied.
                    if (!IsInsideFolder(zipedFolder, zipedFolder + @"\" + ent.Name))
                    {
                        ent = zipStream.GetNextEntry();
                        continue;
                    }
                    if (ent.Name.IndexOf("/") >= 0)
                    {
                        string entDir = ent.Name.Substring(0, ent.Name.LastIndexOf("/")).Replace("/", @"\");
                        System.IO.Directory.CreateDirectory(zipedFolder + @"\" + entDir + @"\");
                    }
                    // Only entries with a nonzero CRC are written out, so directory entries and
                    // entries recorded with CRC 0 produce no file.
                    if (!ent.IsDirectory && ent.Crc != 0)
                    {
                        int size = 2048;
                        byte[] data = new byte[size];
                        FileStream entStream = System.IO.File.Create(zipedFolder + @"\" + ent.Name);
                        while (true)
                        {
                            size = zipStream.Read(data, 0, data.Length);
                            if (size > 0)
                                entStream.Write(data, 0, size);
                            else
                                break;
                        }
                        entStream.Close();
                    }
                    // Entries without a slash are top-level data files to install; entries with a
                    // slash are treated as images.
                    if (ent.Name.IndexOf("/") == -1)
                    {
                        downloadedFile.Add(ent.Name);
                    }
                    else
                    {
                        //复制课程图片
                        string imageFile = ent.Name.Replace("/", @"\");
                        string targetFile = System.IO.Path.Combine(_imagePathofCourse,
                            imageFile.Substring(imageFile.IndexOf(@"\") + 1));
                        if (IsInsideFolder(_imagePathofCourse, targetFile))
                        {
                            // A failed copy is ignored so one bad image does not stop the rest of
                            // the package.
                            try
                            {
                                if (System.IO.File.Exists(targetFile))
                                    System.IO.File.Delete(targetFile);
                                System.IO.File.Copy(zipedFolder + @"\" + imageFile, targetFile);
                            }
                            catch { }
                        }
                    }
                    ent = zipStream.GetNextEntry();
                }
            }
            finally
            {
                zipStream.Close();
                fs.Close();
            }

            // Code 10 carries the number of data files about to be installed, and code 11 follows
            // once per file, so a listener can size a progress bar.
            if (DownloaderStatusChanged != null)
                DownloaderStatusChanged(frmm, new DownloaderMessageEventArgs(10, downloadedFile.Count));

            // Each installed file is wrapped in this start and end call for the course, with the
            // per-file installs between them.
            dal.StartDownloadSubjectFull(_courseId);
            //安装数据
            foreach (string f in downloadedFile)
            {
                try
                {
                    DataTable dt = ReadFileToDataTable(zipedFolder + @"\" + f);
                    InstallSubject(f, dt);
                }
                catch (Exception e)
                {
                    AppFun.WriteErrorLogToFile("解压安装课程数据失败，原因：" + e.Message);
                }

                if (DownloaderStatusChanged != null)
                    DownloaderStatusChanged(frmm, new DownloaderMessageEventArgs(11, 1));

            }
            dal.EndDownloadSubjectFull(_courseId);
            // The package file and the unzip folder are deleted whether or not every table
            // installed; code 12 is then raised.
            if (System.IO.File.Exists(System.IO.Path.Combine(_savePath, _fileName)))
                System.IO.File.Delete(System.IO.Path.Combine(_savePath, _fileName));
            if (System.IO.Directory.Exists(zipedFolder))
                System.IO.Directory.Delete(zipedFolder, true);

            if (DownloaderStatusChanged != null)
                DownloaderStatusChanged(frmm, new DownloaderMessageEventArgs(12, 0));
        }

        /// <summary>
        /// Extracts every entry of a zip file, using a password if one is given, into zipedFolder,
        /// skipping entries that resolve outside it and creating folders for names ending in a
        /// backslash. Returns false when the zip file is missing or when any exception is thrown
        /// during extraction.
        /// </summary>
        private bool UnZip(string fileToUnZip, string zipedFolder, string password)
        {

            bool result = true;
            FileStream fs = null;
            ZipInputStream zipStream = null;
            ZipEntry ent = null;
            try
            {
                if (!System.IO.File.Exists(fileToUnZip))
                    return false;
                if (!System.IO.Directory.Exists(zipedFolder))
                    System.IO.Directory.CreateDirectory(zipedFolder);

                zipStream = new ZipInputStream(System.IO.File.OpenRead(fileToUnZip));

                //设置密码
                if (!string.IsNullOrEmpty(password)) zipStream.Password = password;

                while ((ent = zipStream.GetNextEntry()) != null)
                {
                    if (!string.IsNullOrEmpty(ent.Name))
                    {
                        string fileName = Path.Combine(zipedFolder, ent.Name);
                        fileName = fileName.Replace('/', '\\');
                        if (!IsInsideFolder(zipedFolder, fileName))
                            continue;

                        if (fileName.EndsWith("\\"))
                        {
                            System.IO.Directory.CreateDirectory(fileName);
                            continue;
                        }
                        fs = System.IO.File.Create(fileName);

                        int size = 2048;
                        byte[] data = new byte[size];

                        while (true)
                        {
                            size = zipStream.Read(data, 0, data.Length);
                            if (size > 0)
                                fs.Write(data, 0, size);
                            else
                                break;
                        }
                    }
                }
            }
            catch
            {
                result = false;
            }
            finally
            {
                if (fs != null)
                {
                    fs.Close();
                    fs.Dispose();
                }
                if (zipStream != null)
                {
                    zipStream.Close();
                    zipStream.Dispose();
                }
                if (ent != null)
                {
                    ent = null;
                }
                GC.Collect();
                GC.Collect(1);
            }
            return result;
        }

        private static bool IsInsideFolder(string folder, string path)
        {
            string root = Path.GetFullPath(folder);
            if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()))
                root += Path.DirectorySeparatorChar;
            return Path.GetFullPath(path).StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }


        /// <summary>
        /// 采用多线程下载文件
        /// </summary>
        private void StartDownloadFile()
        {

            // 创建一个WebRequest对象，该对象来源于待下载的文件
            HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(_fileUrl);
            // 获取Http请求信息对象
            HttpWebResponse webResponse = (HttpWebResponse)webRequest.GetResponse();
            // 获得所下载文件的格式
            _extName = webResponse.ResponseUri.ToString().Substring(
                webResponse.ResponseUri.ToString().LastIndexOf('.'));

            // 返回所下载文件的大小
            _fileSize = webResponse.ContentLength;

            // 第一次请求下载文件时触发此事件 发送下载文件大小的信息
            if (DownloaderStatusChanged != null)
                DownloaderStatusChanged(frmm, new DownloaderMessageEventArgs(0, (int)_fileSize));

            // 获得每个线程要下载的数据量
            int eachSize = (int)(_fileSize / _threadNum);
            // 获得以byte为单位的剩余量
            int leftSize = (int)(_fileSize % _threadNum);

            // 取消本次请求并关闭响应，否则会影响后续的请求
            webRequest.Abort();
            webResponse.Close();

            // 按照线程数目循环进行下载
            for (int i = 0; i < _threadNum; i++)
            {   // 记录相关文件信息的List<int>
                List<int> ft = new List<int>();
                // 如果是最后一个线程
                if (_threadNum - 1 == i)
                {
                    ft.Add(i * eachSize);
                    // Ends are inclusive because AddRange sends an HTTP Range header, whose last
                    // byte position is part of the range.
                    ft.Add((i * eachSize + eachSize + leftSize - 1));
                }
                else
                {
                    ft.Add(i * eachSize);
                    ft.Add(i * eachSize + eachSize - 1);
                }
                // 向 readft容器中添加List<int>
                readft.Add(ft);
                // 开始线程的方法  (声明线程)
                _thread[i] = new Thread(new ThreadStart(Download));
                // 为每个线程命名并开始下载
                _thread[i].Name = i.ToString();
                // The thread name is its index into readft and also part of its temp file name.
                _thread[i].Start();
            }

        }


        /// <summary>
        /// 下载文件
        /// </summary>
        private void Download()
        {
            Stream httpStream = null;
            Stream fileStream = null;
            try
            {
                // 获取线程的名称
                string _currentName = Thread.CurrentThread.Name;
                // 创建缓冲区文件名
                string tempFile = string.Format("{0}\\{1}.{2}.temp", _savePath, FileName,
                                    Thread.CurrentThread.Name);
                _tempFiles.Add(tempFile);

                // 开始断点续传
                HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(_fileUrl);
                // The thread name was set to its index in StartDownloadFile, so it selects this
                // worker's [start, end] pair.
                webRequest.AddRange(readft[Convert.ToInt32(_currentName)][0],
                                    readft[Convert.ToInt32(_currentName)][1]);
                //将webRequest的请求转换成webResponse的响应，并使用webResponse的响应获得webRequest请求的资源 
                HttpWebResponse webResponse = (HttpWebResponse)webRequest.GetResponse();
                httpStream = webResponse.GetResponseStream();
                fileStream = new FileStream(tempFile, FileMode.Create);

                // 设置缓冲区大小5k
                int bufferSize = 5 * 1024;
                byte[] buffer = new byte[bufferSize];
                // 每次读取的字节数
                int readSize = httpStream.Read(buffer, 0, bufferSize);
                while (readSize > 0)
                {
                    if (DownloaderStatusChanged != null)
                        DownloaderStatusChanged(frmm, new DownloaderMessageEventArgs(1, readSize));

                    lock (locker)
                    {
                        _downloadSize += readSize;
                    }

                    fileStream.Write(buffer, 0, readSize);
                    // 读取下一块写到缓存buffer中
                    readSize = httpStream.Read(buffer, 0, bufferSize);
                }
                // Counted only after the full range has been read; a worker that throws skips this
                // increment.
                lock (locker)
                {
                    _threadCompleteNum++;
                }

            }
            catch (Exception ex)
            {
                // A failure on the worker thread is reported and logged, and the download stops.
                if (DownloaderStatusChanged != null)
                    DownloaderStatusChanged(frmm, new DownloaderMessageEventArgs(90, 0));

                AppFun.WriteErrorLogToFile("下载文件错误，原因：" + ex.ToString());
                // Returning here leaves _threadCompleteNum short of _threadNum, so for this
                // download Complete, UnzipFile and the IsComplete flag are never reached.
                return;
            }
            finally
            {
                // 断开HttpWebResponse与文件的联系
                if (httpStream != null)
                    httpStream.Close();
                // 清空并断开缓冲区与文件的联系
                if (fileStream != null)
                    fileStream.Close();
            }

            // 所有线程的文件下载任务均已完成
            if (_threadCompleteNum == _threadNum)
            {
                Complete();
                // IsComplete turns true only after Complete returns, which is after the unzip and
                // install have been attempted.
                _isComplete = true;
            }

        }

        /// <summary>
        /// 文件下载完成
        /// </summary>
        private void Complete()
        {
            Stream fs = null;
            BinaryWriter sw = null;
            try
            {
                // 创建该文件
                fs = new FileStream(string.Format("{0}\\{1}", _savePath, FileName), FileMode.Create);
                sw = new BinaryWriter(fs);

                foreach (string file in _tempFiles)
                {
                    using (FileStream tfs = new FileStream(file, FileMode.Open))
                    {
                        BinaryReader sr = new BinaryReader(tfs);
                        // Each temp file is read fully into memory before being appended, so
                        // memory use grows with the size of the largest range.
                        sw.Write(sr.ReadBytes((int)tfs.Length));
                        sr.Close();
                    }

                    // 删除缓冲区文件
                    System.IO.File.Delete(file);
                }
            }
            catch(Exception ex)
            {
                if (DownloaderStatusChanged != null)
                    DownloaderStatusChanged(frmm, new DownloaderMessageEventArgs(90, 0));

                AppFun.WriteErrorLogToFile("合并文件错误，原因：" + ex.Message);
            }
            finally
            {
                // 关闭文件流写入者
                if (sw != null)
                    sw.Close();
                //断开写数据流和文件的联系
                if (fs != null)
                    fs.Close();
            }

            if (DownloaderStatusChanged != null)
                DownloaderStatusChanged( frmm, new DownloaderMessageEventArgs(2, 0));

            // A failure anywhere in unzipping or installing that UnzipFile does not catch itself
            // is logged here with code 90, so it never escapes the worker thread.
            try
            {
                UnzipFile();
            }
            catch (Exception ex)
            {
                if (DownloaderStatusChanged != null)
                    DownloaderStatusChanged(frmm, new DownloaderMessageEventArgs(90, 0));

                AppFun.WriteErrorLogToFile("文件解压错误，原因：" + ex.Message);
            }
        }
    }
}
