-- Stand-in for the remote download host's MySQL database that the client reads directly
-- (catalogue, content, messages, members, uploads). Loaded by start.sh; sample rows: sample.py.
-- Content tables carry the local table's column names (data/myoffice.sql), so rows copy across by name.
-- There is no registration, serial-code or purchase table: nothing here can mark a course as bought.
SET NAMES utf8mb4;

CREATE TABLE sync_table (Global_Id VARCHAR(40) PRIMARY KEY, tabalias VARCHAR(40) NOT NULL, tabname VARCHAR(40) NOT NULL,
  tableversion VARCHAR(20), lastbackuptime VARCHAR(20), ordered INT NOT NULL DEFAULT 0);
CREATE TABLE sys_para (ParaName VARCHAR(40) PRIMARY KEY, ParaValue VARCHAR(200) NOT NULL);
CREATE TABLE course_class (Id INT PRIMARY KEY, ParentId INT NOT NULL DEFAULT 0, Name VARCHAR(100) NOT NULL, Icon BLOB,
  SortNo INT NOT NULL DEFAULT 0, RowVersion VARCHAR(20) NOT NULL);
CREATE TABLE course (CourseId INT PRIMARY KEY, ClassId INT, SubClassId INT, CourseName VARCHAR(100) NOT NULL,
  CourseTypeId INT NOT NULL DEFAULT 0, BelongCode INT NOT NULL DEFAULT 0, CourseImage BLOB,
  RetailPrice INT NOT NULL DEFAULT 0, FactPrice INT NOT NULL DEFAULT 0, AllowTest TINYINT(1) NOT NULL DEFAULT 0,
  IsPEP TINYINT(1) NOT NULL DEFAULT 0, HasDistrict TINYINT(1) NOT NULL DEFAULT 0, IsEbbinghaus TINYINT(1) NOT NULL DEFAULT 0,
  UIConfig TEXT, RuleText TEXT, PaperScore DECIMAL(8,2), PaperTime INT, SortNo INT NOT NULL DEFAULT 0,
  RowVersion VARCHAR(20) NOT NULL);
-- the package SubjectFileDownloader fetches from /download/<PackageName>.<suffix> (District '' = every district)
CREATE TABLE course_package (CourseId INT NOT NULL, District VARCHAR(20) NOT NULL DEFAULT '', PackageName VARCHAR(60) NOT NULL,
  PRIMARY KEY (CourseId, District));
CREATE TABLE chapter (ChapterId INT PRIMARY KEY, CourseId INT NOT NULL, ParentId INT NOT NULL DEFAULT 0, Chapter2Id INT,
  Code VARCHAR(40) NOT NULL DEFAULT '', ChapterName VARCHAR(200) NOT NULL, SubjectName VARCHAR(200) NOT NULL DEFAULT '',
  StepId INT NOT NULL DEFAULT 0, Level INT NOT NULL DEFAULT 0, StyleFlag INT NOT NULL DEFAULT 0, ChapterType INT NOT NULL DEFAULT 0,
  District VARCHAR(20), SimScope VARCHAR(200), UseState INT NOT NULL DEFAULT 0, IsFree TINYINT(1) NOT NULL DEFAULT 0,
  ExamTime INT NOT NULL DEFAULT 0, PageCount INT NOT NULL DEFAULT 0, PageNum INT NOT NULL DEFAULT 0, SortNo INT NOT NULL DEFAULT 0,
  ChangeDate VARCHAR(19) NOT NULL, KEY (CourseId));
CREATE TABLE subject (SubjectId INT PRIMARY KEY, CourseId INT NOT NULL, ChapterId INT, TypeId INT NOT NULL DEFAULT 0,
  SeqNo INT NOT NULL DEFAULT 0, Code VARCHAR(40) NOT NULL DEFAULT '', Title TEXT, Question TEXT, SelectContext TEXT,
  Answer TEXT, Description TEXT, SelectCount INT NOT NULL DEFAULT 0, Score DECIMAL(8,2) NOT NULL DEFAULT 0,
  District VARCHAR(20), UseState INT NOT NULL DEFAULT 0, UseLevel INT NOT NULL DEFAULT 0,
  IsEnabled TINYINT(1) NOT NULL DEFAULT 1, IsDeleted TINYINT(1) NOT NULL DEFAULT 0, IsFree TINYINT(1) NOT NULL DEFAULT 0,
  TestClass TEXT, TestClass1 TEXT, TestClass2 TEXT, TestClass3 TEXT, TestClass4 TEXT, TestClass5 TEXT, TestClass6 TEXT,
  TestClass7 TEXT, TestClass8 TEXT, TestClass9 TEXT, TestClass10 TEXT, TestClass11 TEXT, TestClass12 TEXT, TestClass13 TEXT,
  TestClass14 TEXT, TestClass15 TEXT, ChangeDate VARCHAR(19) NOT NULL, KEY (CourseId));
CREATE TABLE outline (Id INT PRIMARY KEY, CourseId INT NOT NULL, ParentId INT NOT NULL DEFAULT 0, Code VARCHAR(40) NOT NULL,
  Name VARCHAR(200) NOT NULL, District VARCHAR(20), IsFree TINYINT(1) NOT NULL DEFAULT 0, HasChild TINYINT(1) NOT NULL DEFAULT 0,
  ContentType INT NOT NULL DEFAULT 0, Url TEXT, Content TEXT, CourseType INT NOT NULL DEFAULT 0, SortNo INT NOT NULL DEFAULT 0,
  ChangeDate VARCHAR(19) NOT NULL, KEY (CourseId));
CREATE TABLE vedio (Id INT PRIMARY KEY, CourseId INT NOT NULL, ParentId INT NOT NULL DEFAULT 0, Code VARCHAR(40) NOT NULL DEFAULT '',
  Name VARCHAR(200) NOT NULL DEFAULT '', content TEXT, HtmlContent TEXT, QuestionsType INT NOT NULL DEFAULT 10,
  DistrictId VARCHAR(20), Hide TINYINT(1) NOT NULL DEFAULT 0, IsFree TINYINT(1) NOT NULL DEFAULT 0,
  HasChild TINYINT(1) NOT NULL DEFAULT 0, SortNo INT NOT NULL DEFAULT 0, ChangeDate VARCHAR(19) NOT NULL, KEY (CourseId));
CREATE TABLE sys_message (ID INT AUTO_INCREMENT PRIMARY KEY, CourseId INT NOT NULL DEFAULT 0, Message VARCHAR(500) NOT NULL,
  StartDate DATETIME, EndDate DATETIME);
CREATE TABLE member (UserId INT AUTO_INCREMENT PRIMARY KEY, UserName VARCHAR(50) NOT NULL UNIQUE, Password CHAR(64) NOT NULL,
  Email VARCHAR(100) NOT NULL DEFAULT '', Phone VARCHAR(20) NOT NULL DEFAULT '', District VARCHAR(50) NOT NULL DEFAULT '',
  MachineId VARCHAR(100) NOT NULL DEFAULT '', NickName VARCHAR(50) NOT NULL DEFAULT '', HeaderPic VARCHAR(200) NOT NULL DEFAULT '',
  CreateDate DATETIME NOT NULL);
-- learners' answers and notes (periodic upload, history exchange), one row per machine
CREATE TABLE member_subject (MachineId VARCHAR(100) NOT NULL, UserId INT NOT NULL, SubjectId INT NOT NULL, CourseId INT NOT NULL,
  ChapterId INT, MyAnswer TEXT, IsCorrect TINYINT(1), IsDraft TINYINT(1) NOT NULL DEFAULT 0, AnswerDate DATETIME,
  DoneCount INT NOT NULL DEFAULT 0, RightCount INT NOT NULL DEFAULT 0, PRIMARY KEY (MachineId, UserId, SubjectId), KEY (UserId));
CREATE TABLE member_note (MachineId VARCHAR(100) NOT NULL, UserId INT NOT NULL, SubjectId INT NOT NULL, CourseId INT,
  NoteText TEXT, NoteDate DATETIME, AuditStatus INT NOT NULL DEFAULT 0, PRIMARY KEY (MachineId, UserId, SubjectId), KEY (UserId));
-- mock-exam papers; Id is the ExamId of the simulation log feed
CREATE TABLE member_paper (Id BIGINT AUTO_INCREMENT PRIMARY KEY, MachineId VARCHAR(100) NOT NULL, UserId INT NOT NULL,
  PaperId INT NOT NULL, CourseId INT NOT NULL, ChapterId INT, PaperName VARCHAR(200) NOT NULL,
  PaperTotalScore INT NOT NULL DEFAULT 0, PaperTotalTime INT NOT NULL DEFAULT 0, RandomSort TINYINT(1) NOT NULL DEFAULT 0,
  CreateDate DATETIME, Status INT NOT NULL DEFAULT 0, Score DECIMAL(8,2), UseTime DECIMAL(8,2),
  TotalOfSecond INT NOT NULL DEFAULT 0, LastExamTime DATETIME, UploadDate DATETIME NOT NULL,
  UNIQUE KEY (MachineId, UserId, PaperId), KEY (CourseId));

-- mail the host sends to members (forgotten-password code, new password); the stand-in sends nothing and keeps it here
CREATE TABLE member_mail (Id INT AUTO_INCREMENT PRIMARY KEY, Email VARCHAR(100) NOT NULL, Subject VARCHAR(100) NOT NULL,
  Body TEXT NOT NULL, CreateDate DATETIME NOT NULL);
