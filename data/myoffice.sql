-- 本地数据库（SQLite）。程序目录下没有数据库文件时，数据层用本脚本建库。
-- 布尔列声明为BOOLEAN，日期列声明为DATETIME，以便读出的列类型为bool、DateTime；各id取服务器上的id。

CREATE TABLE setting (Name TEXT PRIMARY KEY COLLATE NOCASE, Value TEXT NOT NULL DEFAULT '');
CREATE TABLE net_host (Id INTEGER PRIMARY KEY, host TEXT NOT NULL, port INTEGER, dbuser TEXT, dbpassword TEXT,
  IsSaved BOOLEAN NOT NULL DEFAULT 0);
CREATE TABLE media_file (Name TEXT NOT NULL, Ext TEXT NOT NULL, Content BLOB, PRIMARY KEY (Name, Ext));

CREATE TABLE course_class (Id INTEGER PRIMARY KEY, ParentId INTEGER NOT NULL DEFAULT 0, Name TEXT NOT NULL,
  Icon BLOB, SortNo INTEGER NOT NULL DEFAULT 0);
-- CourseTypeId 14 = 图书
CREATE TABLE course (CourseId INTEGER PRIMARY KEY, ClassId INTEGER, SubClassId INTEGER, CourseName TEXT NOT NULL,
  CourseTypeId INTEGER NOT NULL DEFAULT 0, BelongCode INTEGER NOT NULL DEFAULT 0,
  CourseImage BLOB, RetailPrice INTEGER NOT NULL DEFAULT 0, FactPrice INTEGER NOT NULL DEFAULT 0,
  AllowTest BOOLEAN NOT NULL DEFAULT 0, IsPEP BOOLEAN NOT NULL DEFAULT 0, HasDistrict BOOLEAN NOT NULL DEFAULT 0,
  IsEbbinghaus BOOLEAN NOT NULL DEFAULT 0, UIConfig TEXT NOT NULL DEFAULT '', RuleText TEXT NOT NULL DEFAULT '',
  PaperScore DECIMAL, PaperTime INTEGER, SortNo INTEGER NOT NULL DEFAULT 0);
-- 学员一方的课程状态，与课程同步分开保存
CREATE TABLE course_user (CourseId INTEGER PRIMARY KEY, HadBuy INTEGER NOT NULL DEFAULT 0,
  InMyCourse BOOLEAN NOT NULL DEFAULT 0, StudyStatus INTEGER NOT NULL DEFAULT 0, SubjectMode INTEGER NOT NULL DEFAULT 0,
  ShowAnalysis INTEGER NOT NULL DEFAULT 0, TestMode INTEGER NOT NULL DEFAULT 0, TestSelectChapter INTEGER NOT NULL DEFAULT 0,
  TestState TEXT NOT NULL DEFAULT '', DailyGoal INTEGER NOT NULL DEFAULT 0, DraftMode INTEGER NOT NULL DEFAULT 0,
  Redownload BOOLEAN NOT NULL DEFAULT 0, LastChapterId INTEGER, LocalPaperNumber TEXT NOT NULL DEFAULT '');
-- CourseId 0 = 默认题型分数
CREATE TABLE course_subject_type (CourseId INTEGER NOT NULL, TypeId INTEGER NOT NULL, TypeName TEXT NOT NULL DEFAULT '',
  DefaultScore DECIMAL NOT NULL DEFAULT 1, SortNo INTEGER NOT NULL DEFAULT 0, PRIMARY KEY (CourseId, TypeId));
-- Item: 'Chapter','Outline','Vedio','Subject','Item','SubjectFull','DownloadLog','DeleteDate'
CREATE TABLE course_sync (CourseId INTEGER NOT NULL, Item TEXT NOT NULL, ChangeDate TEXT NOT NULL DEFAULT '',
  PRIMARY KEY (CourseId, Item));
CREATE TABLE sync_table_version (Global_Id TEXT PRIMARY KEY, tabalias TEXT NOT NULL, tableversion TEXT NOT NULL DEFAULT '');
INSERT INTO sync_table_version (Global_Id, tabalias) VALUES ('course_class', 'CourseClass'), ('course', 'Course');

-- District为NULL表示适用所有地区；SimScope为模拟考试范围 ',d1,d2,'
CREATE TABLE chapter (ChapterId INTEGER PRIMARY KEY, CourseId INTEGER NOT NULL, ParentId INTEGER NOT NULL DEFAULT 0,
  Chapter2Id INTEGER, Code TEXT NOT NULL DEFAULT '', ChapterName TEXT NOT NULL, SubjectName TEXT NOT NULL DEFAULT '',
  StepId INTEGER NOT NULL DEFAULT 0, Level INTEGER NOT NULL DEFAULT 0, StyleFlag INTEGER NOT NULL DEFAULT 0,
  ChapterType INTEGER NOT NULL DEFAULT 0, District TEXT, SimScope TEXT, UseState INTEGER NOT NULL DEFAULT 0,
  IsFree BOOLEAN NOT NULL DEFAULT 0, ExamTime INTEGER NOT NULL DEFAULT 0, PageCount INTEGER NOT NULL DEFAULT 0,
  PageNum INTEGER NOT NULL DEFAULT 0, SortNo INTEGER NOT NULL DEFAULT 0);
CREATE INDEX ix_chapter_course ON chapter(CourseId, ParentId);
-- TypeId = SubjectType；UseState 2 = 停用；IsUpdateLocal 'No' = 完整信息待下载
CREATE TABLE subject (SubjectId INTEGER PRIMARY KEY, CourseId INTEGER NOT NULL, ChapterId INTEGER,
  TypeId INTEGER NOT NULL DEFAULT 0, SeqNo INTEGER NOT NULL DEFAULT 0, Code TEXT NOT NULL DEFAULT '',
  Title TEXT, Question TEXT, SelectContext TEXT, Answer TEXT, Description TEXT,
  SelectCount INTEGER NOT NULL DEFAULT 0, Score DECIMAL NOT NULL DEFAULT 0, District TEXT,
  UseState INTEGER NOT NULL DEFAULT 0, UseLevel INTEGER NOT NULL DEFAULT 0, IsEnabled BOOLEAN NOT NULL DEFAULT 1,
  IsDeleted BOOLEAN NOT NULL DEFAULT 0, IsFree BOOLEAN NOT NULL DEFAULT 0, ImageDownloaded BOOLEAN NOT NULL DEFAULT 1,
  IsUpdateLocal TEXT NOT NULL DEFAULT '',
  TestClass TEXT, TestClass1 TEXT, TestClass2 TEXT, TestClass3 TEXT, TestClass4 TEXT, TestClass5 TEXT,
  TestClass6 TEXT, TestClass7 TEXT, TestClass8 TEXT, TestClass9 TEXT, TestClass10 TEXT, TestClass11 TEXT,
  TestClass12 TEXT, TestClass13 TEXT, TestClass14 TEXT, TestClass15 TEXT, ChangeDate TEXT);
CREATE INDEX ix_subject_course ON subject(CourseId, ChapterId, TypeId);
-- IsCorrect为NULL表示未作答
CREATE TABLE user_subject (UserId INTEGER NOT NULL DEFAULT 0, SubjectId INTEGER NOT NULL, CourseId INTEGER NOT NULL,
  ChapterId INTEGER, MyAnswer TEXT NOT NULL DEFAULT '', IsCorrect BOOLEAN, IsDraft BOOLEAN NOT NULL DEFAULT 0,
  AnswerDate DATETIME, DoneCount INTEGER NOT NULL DEFAULT 0, RightCount INTEGER NOT NULL DEFAULT 0,
  Uploaded BOOLEAN NOT NULL DEFAULT 0, PRIMARY KEY (UserId, SubjectId));
CREATE INDEX ix_user_subject_course ON user_subject(UserId, CourseId, AnswerDate);
-- Kind = PicSoundTypeKey：1 收藏，2 记住，3 错题
CREATE TABLE subject_mark (UserId INTEGER NOT NULL DEFAULT 0, SubjectId INTEGER NOT NULL, CourseId INTEGER NOT NULL,
  CourseType INTEGER NOT NULL DEFAULT 0, Kind INTEGER NOT NULL, ErrCount INTEGER NOT NULL DEFAULT 0,
  IsRead BOOLEAN NOT NULL DEFAULT 0, MarkDate DATETIME, Uploaded BOOLEAN NOT NULL DEFAULT 0,
  PRIMARY KEY (UserId, SubjectId, Kind));
CREATE TABLE subject_note (UserId INTEGER NOT NULL DEFAULT 0, SubjectId INTEGER NOT NULL, CourseId INTEGER,
  NoteText TEXT NOT NULL DEFAULT '', NoteDate DATETIME, AuditStatus INTEGER NOT NULL DEFAULT 0,
  Uploaded BOOLEAN NOT NULL DEFAULT 0, PRIMARY KEY (UserId, SubjectId));
CREATE TABLE subject_error_report (Id INTEGER PRIMARY KEY AUTOINCREMENT, UserId INTEGER NOT NULL DEFAULT 0,
  SubjectId INTEGER NOT NULL, ErrorObject INTEGER NOT NULL DEFAULT 0, Text TEXT NOT NULL, ReportDate DATETIME,
  AuditStatus INTEGER NOT NULL DEFAULT 0, Uploaded BOOLEAN NOT NULL DEFAULT 0);

-- Status：0 新建，1 已考，2 未完成；PaperTotalTime以分钟计
CREATE TABLE paper (PaperId INTEGER PRIMARY KEY AUTOINCREMENT, UserId INTEGER NOT NULL DEFAULT 0,
  CourseId INTEGER NOT NULL, ChapterId INTEGER, PaperName TEXT NOT NULL, PaperTotalScore INTEGER NOT NULL DEFAULT 0,
  PaperTotalTime INTEGER NOT NULL DEFAULT 0, RandomSort BOOLEAN NOT NULL DEFAULT 0, CreateDate DATETIME,
  Status INTEGER NOT NULL DEFAULT 0, Score DECIMAL, UseTime DECIMAL, TotalOfSecond INTEGER NOT NULL DEFAULT 0,
  LastExamTime DATETIME, IsDeleted BOOLEAN NOT NULL DEFAULT 0, Uploaded BOOLEAN NOT NULL DEFAULT 0);
CREATE TABLE paper_subject (PaperId INTEGER NOT NULL, SubjectId INTEGER NOT NULL, TypeId INTEGER NOT NULL,
  TypeScore DECIMAL NOT NULL DEFAULT 0, SeqNo INTEGER NOT NULL DEFAULT 0, TitemIndex INTEGER NOT NULL DEFAULT 0,
  UserAnswer TEXT NOT NULL DEFAULT '', IsCorrect BOOLEAN, SubjectScore DECIMAL, PRIMARY KEY (PaperId, SubjectId));

-- HasChild即“有无子节点”
CREATE TABLE outline (Id INTEGER PRIMARY KEY, CourseId INTEGER NOT NULL, ParentId INTEGER NOT NULL DEFAULT 0,
  Code TEXT NOT NULL, Name TEXT NOT NULL, District TEXT, IsFree BOOLEAN NOT NULL DEFAULT 0,
  HasChild BOOLEAN NOT NULL DEFAULT 0, ContentType INTEGER NOT NULL DEFAULT 0, Url TEXT, Content TEXT,
  CourseType INTEGER NOT NULL DEFAULT 0, SortNo INTEGER NOT NULL DEFAULT 0);
-- QuestionsType：10 文件，11 视频，其他为HTML
CREATE TABLE vedio (Id INTEGER PRIMARY KEY, CourseId INTEGER NOT NULL, ParentId INTEGER NOT NULL DEFAULT 0,
  Code TEXT NOT NULL DEFAULT '', Name TEXT NOT NULL DEFAULT '', content TEXT, HtmlContent TEXT,
  QuestionsType INTEGER NOT NULL DEFAULT 10, DistrictId TEXT, Hide BOOLEAN NOT NULL DEFAULT 0,
  IsFree BOOLEAN NOT NULL DEFAULT 0, HasChild BOOLEAN NOT NULL DEFAULT 0, SortNo INTEGER NOT NULL DEFAULT 0);
CREATE TABLE knowledge (Id INTEGER PRIMARY KEY, caption TEXT NOT NULL, controlPth TEXT, SortNo INTEGER NOT NULL DEFAULT 0);
-- 与CommunityPanel.RepairDB重建的结构相同（含classchapterid），故不会被删除重建
CREATE TABLE coursechapter(ichapterid integer NOT NULL, classchapterid integer null, iparentid integer NOT NULL DEFAULT 0,
  istepid integer NOT NULL DEFAULT 0, ichaptername nvarchar(50), pagecount integer NOT NULL DEFAULT 0,
  pagenum integer NOT NULL DEFAULT 0, pointcount integer NOT NULL DEFAULT 0);
CREATE TABLE coursescore(iChapterid integer, iParentid integer, title nvarchar(50));

-- 以下视图带着界面SQL中写的名称；ClassID = 课程id
CREATE VIEW View_SubjectList AS
SELECT s.SubjectId, s.SubjectId AS isubjectid, s.CourseId AS ClassID, s.ChapterId, c.Chapter2Id AS Chapter2ID,
  s.TypeId, s.IsDeleted, s.IsEnabled, s.IsFree, s.UseState, s.Question AS SubjectContext, s.SelectContext,
  s.Title AS ctitle, s.Code AS csubjectname,
  (SELECT MAX(u.AnswerDate) FROM user_subject u WHERE u.SubjectId = s.SubjectId) AS danswerdate,
  IFNULL((SELECT MAX(m.ErrCount) FROM subject_mark m WHERE m.SubjectId = s.SubjectId AND m.Kind = 3), 0) AS errCount,
  IFNULL((SELECT MAX(m.ErrCount) FROM subject_mark m WHERE m.SubjectId = s.SubjectId AND m.Kind = 3), 0) AS iwrong,
  EXISTS (SELECT 1 FROM subject_mark m WHERE m.SubjectId = s.SubjectId AND m.Kind = 1) AS ckwzt
FROM subject s LEFT JOIN chapter c ON c.ChapterId = s.ChapterId;
-- PubParentID = 章节id
CREATE VIEW bks_course_subjects AS
SELECT SubjectId AS Id, ChapterId AS PubParentID, CourseId, TypeId, SeqNo, Title, Question, Answer FROM subject;
-- ClassId = 题目id
CREATE VIEW PicSound AS
SELECT SubjectId AS ClassId, CourseId, CourseType, Kind AS TypeKey, MarkDate, UserId FROM subject_mark;
CREATE VIEW tbl_course_user AS
SELECT CourseId AS ncourseid, HadBuy > 0 AS is02 FROM course_user;
