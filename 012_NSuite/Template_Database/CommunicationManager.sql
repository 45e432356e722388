-- Template database of NSuite: Template_Database\CommunicationManager.sdf, copied to
-- Database\<user key>.sdf at a user's first login (NSuiteContext.CreateUserDatabase).
-- The tables and columns that the program's SQL uses, the defaults its INSERTs rely on
-- (IsDeleted, SyncStat, Version, Deleted, IsCanceled, IsScanned = 0) and the seed rows it
-- treats as permanent (SMS template category CT001, SMS template ST001).
-- T_SmsOutbox has no [sender] column: CESelfRepair (009) adds it when the program starts.
-- One statement per command, each ending with ';' at the end of a line; the build runs them
-- through System.Data.SqlServerCe (TemplateDatabase.targets).
CREATE TABLE T_Linkman (
  ID nvarchar(64) NOT NULL,
  LastName nvarchar(255),
  FirstName nvarchar(255),
  Alias nvarchar(255),
  Unit nvarchar(255),
  Department nvarchar(255),
  Principalship nvarchar(255),
  Gender int,
  Birthday datetime,
  CreateTime datetime,
  LastModifyTime datetime,
  PYM nvarchar(255),
  FullPYM nvarchar(1000),
  State int,
  ClassID nvarchar(64),
  CreatorID nvarchar(64),
  Description nvarchar(1000),
  Reserve nvarchar(255),
  LastContactInfo nvarchar(1000),
  MemberID nvarchar(64),
  MemberLevelID nvarchar(64),
  Points int,
  CashBalance int,
  CountBalance int,
  ImageByte image,
  IsDeleted int DEFAULT 0, Version int DEFAULT 0, SyncStat int DEFAULT 0,
  PRIMARY KEY (ID));
CREATE TABLE T_Phone (
  ID nvarchar(64) NOT NULL,
  Phone0 nvarchar(64), Phone1 nvarchar(64), Phone2 nvarchar(64), Phone3 nvarchar(64), Phone4 nvarchar(64), Phone5 nvarchar(64), Phone6 nvarchar(64), Phone7 nvarchar(64), Phone8 nvarchar(64), Phone9 nvarchar(64), Phone10 nvarchar(64), Phone11 nvarchar(64),
  IsDeleted int DEFAULT 0, Version int DEFAULT 0, SyncStat int DEFAULT 0,
  PRIMARY KEY (ID));
CREATE TABLE T_Address (
  ID nvarchar(64) NOT NULL,
  Address0 nvarchar(255), Address1 nvarchar(255), Address2 nvarchar(255), Address3 nvarchar(255),
  IsDeleted int DEFAULT 0, Version int DEFAULT 0, SyncStat int DEFAULT 0,
  PRIMARY KEY (ID));
CREATE TABLE T_Internet (
  ID nvarchar(64) NOT NULL,
  EMail1 nvarchar(255), EMail2 nvarchar(255), EMail3 nvarchar(255),
  EMail1Alias nvarchar(255), EMail2Alias nvarchar(255), EMail3Alias nvarchar(255),
  WWW nvarchar(255), IM nvarchar(255),
  IsDeleted int DEFAULT 0, Version int DEFAULT 0, SyncStat int DEFAULT 0,
  PRIMARY KEY (ID));
CREATE TABLE T_Notes (
  ID nvarchar(64) NOT NULL,
  Content nvarchar(4000),
  RelatedID nvarchar(64),
  NoteType int,
  CreatorID nvarchar(64),
  CreatedTime datetime,
  LastModifiedTime datetime,
  Status int,
  IsDeleted int DEFAULT 0, Version int DEFAULT 0, SyncStat int DEFAULT 0,
  PRIMARY KEY (ID));
CREATE TABLE T_Label (
  ID nvarchar(64) NOT NULL,
  Name nvarchar(255),
  State int,
  LabelType int,
  HostType int,
  Visible int,
  CreatorID nvarchar(64),
  IsDeleted int DEFAULT 0, Version int DEFAULT 0, SyncStat int DEFAULT 0,
  PRIMARY KEY (ID));
CREATE TABLE T_LabelLinkmanRelation (
  LabelID nvarchar(64) NOT NULL,
  RelatedID nvarchar(64) NOT NULL,
  IsDeleted int DEFAULT 0, Version int DEFAULT 0, SyncStat int DEFAULT 0,
  PRIMARY KEY (LabelID, RelatedID));
CREATE TABLE T_BoundLog (
  ID nvarchar(64) NOT NULL,
  CallID nvarchar(64),
  Cause nvarchar(255),
  StartTime datetime,
  EndTime datetime,
  AnswerTime datetime,
  AccessNO nvarchar(64),
  TimeSpan int,
  BoundType int,
  Status int DEFAULT 0,
  ANI nvarchar(64),
  DNIS nvarchar(64),
  OANI nvarchar(64),
  ODNIS nvarchar(64),
  OwnerID nvarchar(64),
  IsDeleted int DEFAULT 0, Version int DEFAULT 0, SyncStat int DEFAULT 0,
  PRIMARY KEY (ID));
CREATE TABLE T_BoundInfo (
  ID nvarchar(64) NOT NULL,
  LinkmanID nvarchar(64),
  OwnerID nvarchar(64),
  Description nvarchar(255),
  IsRead int DEFAULT 0,
  IsScanned int DEFAULT 0,
  IsDeleted int DEFAULT 0, Version int DEFAULT 0, SyncStat int DEFAULT 0,
  PRIMARY KEY (ID));
CREATE TABLE T_HistBoundInfo (
  ID nvarchar(64) NOT NULL,
  LinkmanID nvarchar(64),
  OwnerID nvarchar(64),
  Description nvarchar(255),
  IsRead int DEFAULT 0,
  IsDeleted int DEFAULT 0, Version int DEFAULT 0, SyncStat int DEFAULT 0,
  PRIMARY KEY (ID));
CREATE TABLE T_Assignment (
  ID nvarchar(64) NOT NULL,
  Title nvarchar(255),
  Content nvarchar(4000),
  StartTime datetime,
  EndTime datetime,
  NeedRemind int,
  RemindTime datetime,
  RemindCount int,
  Status int,
  DelayTime nvarchar(50),
  Type int,
  CreatedTime datetime,
  UpdatedTime datetime,
  RelatedID nvarchar(64),
  AccomplishedTime datetime,
  CreatorID nvarchar(64),
  IsDeleted int DEFAULT 0, Version int DEFAULT 0, SyncStat int DEFAULT 0,
  PRIMARY KEY (ID));
-- SQL CE keeps a datetime, so a task's day written as yyyy-MM-dd (TaskManager) equals the same
-- day written yyyy-MM-dd HH:mm:ss; these triggers store the day in that one form.
CREATE TRIGGER T_Assignment_DayOnInsert AFTER INSERT ON T_Assignment BEGIN UPDATE T_Assignment SET StartTime = StartTime || ' 00:00:00' WHERE ID = NEW.ID AND length(StartTime) = 10; UPDATE T_Assignment SET EndTime = EndTime || ' 00:00:00' WHERE ID = NEW.ID AND length(EndTime) = 10; END;
CREATE TRIGGER T_Assignment_DayOnUpdate AFTER UPDATE OF StartTime, EndTime ON T_Assignment BEGIN UPDATE T_Assignment SET StartTime = StartTime || ' 00:00:00' WHERE ID = NEW.ID AND length(StartTime) = 10; UPDATE T_Assignment SET EndTime = EndTime || ' 00:00:00' WHERE ID = NEW.ID AND length(EndTime) = 10; END;
CREATE TABLE T_SmsOutbox (
  ID nvarchar(64) NOT NULL,
  Content nvarchar(4000),
  BoundTime datetime,
  SmsType int,
  Status int,
  ReportTime datetime,
  OwnerID nvarchar(64),
  Description nvarchar(255),
  CreatedTime datetime,
  Priority int,
  LastModifyTime datetime,
  MsgID nvarchar(64),
  ServerID nvarchar(64),
  LinkmanID nvarchar(64),
  PhoneNumber nvarchar(64),
  OrderID nvarchar(64),
  Deleted int DEFAULT 0,
  ReturnCode int DEFAULT 0,
  IsDraft int,
  Count int,
  IsDeleted int DEFAULT 0, Version int DEFAULT 0, SyncStat int DEFAULT 0,
  PRIMARY KEY (ID));
CREATE TABLE T_SmsInbox (
  ID nvarchar(64) NOT NULL,
  BoundTime datetime,
  Status int,
  Content nvarchar(4000),
  LinkmanID nvarchar(64),
  OwnerID nvarchar(64),
  Description nvarchar(255),
  PhoneNumber nvarchar(64),
  CreatorID nvarchar(64),
  CreatedTime datetime,
  LastModifyTime datetime,
  Deleted int DEFAULT 0,
  IsDeleted int DEFAULT 0, Version int DEFAULT 0, SyncStat int DEFAULT 0,
  PRIMARY KEY (ID));
CREATE TABLE T_SMSTemplate (
  ID nvarchar(64) NOT NULL,
  Title nvarchar(255),
  Contents nvarchar(4000),
  CreatTime datetime,
  Type int,
  CategoryID nvarchar(64),
  IsDeleted int DEFAULT 0, Version int DEFAULT 0, SyncStat int DEFAULT 0,
  PRIMARY KEY (ID));
CREATE TABLE T_SmsTemplateCategory (
  ID nvarchar(64) NOT NULL,
  Name nvarchar(255),
  IsDeleted int DEFAULT 0, Version int DEFAULT 0, SyncStat int DEFAULT 0,
  PRIMARY KEY (ID));
CREATE TABLE T_Vocabulary (
  ID nvarchar(64) NOT NULL,
  Contents nvarchar(1000),
  Type int,
  Level int,
  DisplayID int,
  CreatorID nvarchar(64),
  IsDeleted int DEFAULT 0, Version int DEFAULT 0, SyncStat int DEFAULT 0,
  PRIMARY KEY (ID));
CREATE TABLE T_BannedWord (
  ID nvarchar(255) NOT NULL,
  IsDeleted int DEFAULT 0, Version int DEFAULT 0, SyncStat int DEFAULT 0,
  PRIMARY KEY (ID));
CREATE TABLE T_Product (
  ID nvarchar(64) NOT NULL,
  Name nvarchar(255),
  Price money,
  Credits int,
  Description nvarchar(1000),
  CreatorID nvarchar(64),
  IsDeleted int DEFAULT 0, Version int DEFAULT 0, SyncStat int DEFAULT 0,
  PRIMARY KEY (ID));
CREATE TABLE T_MemberLevel (
  ID nvarchar(64) NOT NULL,
  LevelName nvarchar(255),
  Amount int,
  Points int,
  Description nvarchar(1000),
  CreateTime datetime,
  UpdateTime datetime,
  CreatorID nvarchar(64),
  IsDeleted int DEFAULT 0, Version int DEFAULT 0, SyncStat int DEFAULT 0,
  PRIMARY KEY (ID));
CREATE TABLE T_ConsumeRecord (
  ID nvarchar(64) NOT NULL,
  ConsumeType int,
  ConsumeTime datetime,
  Count int,
  LinkmanID nvarchar(64),
  BoundLogID nvarchar(64),
  TotalAmount money,
  Discount int,
  ShouldPay money,
  PayType int,
  CashPay money,
  Change money,
  PayAmount money,
  MemberAmountPay int,
  MemberCountPay int,
  Products nvarchar(255),
  MemberID nvarchar(64),
  ConsumeRecordID nvarchar(64),
  Points int,
  Description nvarchar(1000),
  IsCanceled int DEFAULT 0,
  CancelDate datetime,
  CreatorID nvarchar(64),
  CreatedTime datetime,
  IsDeleted int DEFAULT 0, Version int DEFAULT 0, SyncStat int DEFAULT 0,
  PRIMARY KEY (ID));
CREATE TABLE T_YellowPage (
  ID nvarchar(64) NOT NULL,
  tel nvarchar(64),
  cust_id nvarchar(64),
  cust_name nvarchar(255),
  cust_region nvarchar(255),
  cust_detail nvarchar(1000),
  cust_addr nvarchar(255),
  HasScan int,
  LastContactTime datetime,
  IsDeleted int DEFAULT 0, Version int DEFAULT 0, SyncStat int DEFAULT 0,
  PRIMARY KEY (ID));
-- Named only in unreached sync column lists (cheap to create):
CREATE TABLE T_Type (
  ID nvarchar(64) NOT NULL,
  Name nvarchar(255),
  Value nvarchar(255),
  Type int,
  IsDeleted int DEFAULT 0, Version int DEFAULT 0, SyncStat int DEFAULT 0,
  PRIMARY KEY (ID));
CREATE TABLE T_HistBoundLog (
  ID nvarchar(64) NOT NULL,
  CallID nvarchar(64),
  Cause nvarchar(255),
  StartTime datetime,
  EndTime datetime,
  AnswerTime datetime,
  AccessNO nvarchar(64),
  TimeSpan int,
  BoundType int,
  Status int,
  ANI nvarchar(64),
  DNIS nvarchar(64),
  OANI nvarchar(64),
  ODNIS nvarchar(64),
  OwnerID nvarchar(64),
  IsDeleted int DEFAULT 0, Version int DEFAULT 0, SyncStat int DEFAULT 0,
  PRIMARY KEY (ID));
CREATE TABLE T_HistBoundHistory (
  ID nvarchar(64) NOT NULL,
  LinkmanID nvarchar(64),
  StartTime datetime,
  EndTime datetime,
  TimeSpan int,
  BoundType int,
  Status int,
  ANI nvarchar(64),
  DNIS nvarchar(64),
  OwnerID nvarchar(64),
  Description nvarchar(255),
  AnswerTime datetime,
  IsRead int DEFAULT 0,
  IsDeleted int DEFAULT 0, Version int DEFAULT 0, SyncStat int DEFAULT 0,
  PRIMARY KEY (ID));
CREATE TABLE T_HistSmsInbox (
  ID nvarchar(64) NOT NULL,
  BoundTime datetime,
  Status int,
  Content nvarchar(4000),
  LinkmanID nvarchar(64),
  OwnerID nvarchar(64),
  Description nvarchar(255),
  PhoneNumber nvarchar(64),
  CreatorID nvarchar(64),
  CreatedTime datetime,
  LastModifyTime datetime,
  Deleted int DEFAULT 0,
  IsDeleted int DEFAULT 0, Version int DEFAULT 0, SyncStat int DEFAULT 0,
  PRIMARY KEY (ID));
CREATE TABLE T_HistSmsOutbox (
  ID nvarchar(64) NOT NULL,
  Content nvarchar(4000),
  BoundTime datetime,
  SmsType int,
  Status int,
  ReportTime datetime,
  OwnerID nvarchar(64),
  Description nvarchar(255),
  CreatedTime datetime,
  Priority int,
  LastModifyTime datetime,
  MsgID nvarchar(64),
  ServerID nvarchar(64),
  LinkmanID nvarchar(64),
  PhoneNumber nvarchar(64),
  OrderID nvarchar(64),
  Deleted int DEFAULT 0,
  IsDeleted int DEFAULT 0, Version int DEFAULT 0, SyncStat int DEFAULT 0,
  PRIMARY KEY (ID));
-- Only reachable with HostType '2'/'3' (no caller today):
CREATE TABLE T_LabelBoundHistoryRelation (
  LabelID nvarchar(64) NOT NULL,
  RelatedID nvarchar(64) NOT NULL,
  IsDeleted int DEFAULT 0, Version int DEFAULT 0, SyncStat int DEFAULT 0,
  PRIMARY KEY (LabelID, RelatedID));
CREATE TABLE T_LabelSMSHistoryRelation (
  LabelID nvarchar(64) NOT NULL,
  RelatedID nvarchar(64) NOT NULL,
  IsDeleted int DEFAULT 0, Version int DEFAULT 0, SyncStat int DEFAULT 0,
  PRIMARY KEY (LabelID, RelatedID));
-- Seed rows the code treats as permanent:
INSERT INTO T_SmsTemplateCategory (ID, Name) VALUES ('CT001', '默认分类');
INSERT INTO T_SMSTemplate (ID, Title, Contents, CategoryID, CreatTime) VALUES ('ST001', '消费提醒', '$客户姓名$$性别$您好，您于$时间$购买了$产品$$数量$件，共$金额$，感谢您的光临！', 'CT001', '2000-01-01 00:00:00');
