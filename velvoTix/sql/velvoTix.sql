-- velvoTix database schema (SQL Server). Column order matters where the program inserts
-- positionally (insert into T values(...)): the identity column is left out of those inserts.

-- 组织机构
CREATE TABLE office (
    officelogo int NOT NULL PRIMARY KEY,
    officeID varchar(20) NOT NULL DEFAULT '',
    officeName nvarchar(50) NOT NULL DEFAULT '',
    officecharacter varchar(10) NOT NULL DEFAULT '0',
    state int NOT NULL DEFAULT 0
)
GO
CREATE TABLE officesx (
    officelogo int NOT NULL,
    sx nvarchar(20) NULL
)
GO
-- 操作员, 权限, 代办员
CREATE TABLE tbuser (
    userlogo int NOT NULL PRIMARY KEY,
    name nvarchar(30) NOT NULL DEFAULT '',
    officelogo int NOT NULL,
    userlevel varchar(10) NOT NULL DEFAULT '1',
    pwd varchar(30) NULL,
    state int NOT NULL DEFAULT 0
)
GO
CREATE TABLE userqx (
    userlogo int NOT NULL,
    qxcode varchar(10) NOT NULL
)
GO
CREATE TABLE tbuser2 (
    userlogo int NOT NULL PRIMARY KEY,
    name nvarchar(30) NULL
)
GO
CREATE TABLE notice (
    noticelogo int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    title nvarchar(100) NULL,
    content nvarchar(max) NULL,
    ntime datetime NULL
)
GO
CREATE TABLE freebutton (
    fbtype int NOT NULL,
    userlogo int NOT NULL,
    fbtext nvarchar(50) NULL,
    fbname varchar(100) NULL
)
GO
CREATE TABLE mobilemsg (
    msglogo int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    mobile varchar(20) NULL,
    msg nvarchar(200) NULL,
    sendtime datetime NULL,
    state int NULL
)
GO
CREATE TABLE sysinfo (
    UNITname nvarchar(100) NULL
)
GO
-- 班次, 现金轧帐, 系统状态
CREATE TABLE salesClasses (
    serialId int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    scID varchar(30) NULL,
    scname nvarchar(30) NULL,
    num1 int NULL,
    num2 int NULL,
    num3 int NULL,
    starttime datetime NULL,
    endtime datetime NULL,
    num4 int NULL,
    startbalance decimal(18,2) NULL,
    userlogo varchar(10) NULL,
    amount1 decimal(18,2) NULL,
    amount2 decimal(18,2) NULL,
    amount3 decimal(18,2) NULL,
    amount4 decimal(18,2) NULL,
    amount5 decimal(18,2) NULL,
    officelogo int NULL,
    num5 int NULL,
    memo nvarchar(100) NULL,
    state int NULL
)
GO
CREATE TABLE officebal (
    oblogo int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    officelogo int NULL,
    datatimeid datetime NULL,
    balance decimal(18,2) NULL,
    userlogo varchar(10) NULL,
    realtime datetime NULL
)
GO
CREATE TABLE Functionstate (
    fsname varchar(20) NULL,
    officelogo int NULL,
    currentyear varchar(4) NULL,
    currentmonth varchar(2) NULL,
    accountstate int NULL,
    closestate int NULL,
    costcalc int NULL,
    stockstate int NULL,
    initstate int NULL,
    otherstate int NULL
)
GO
CREATE TABLE maxnum (
    officelogo int NULL,
    vouchtypeid varchar(4) NULL,
    ordermax varchar(30) NULL
)
GO
CREATE TABLE VouchType (
    VouchTypeID varchar(4) NOT NULL PRIMARY KEY,
    VouchTypename nvarchar(30) NULL,
    VouchStart varchar(10) NULL
)
GO
-- 储户, 账户
CREATE TABLE cardkindtab (
    cardkindID int NOT NULL PRIMARY KEY,
    cardkindname nvarchar(20) NULL
)
GO
CREATE TABLE dealinguser (
    dealuserlogo int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    dealuserID varchar(30) NULL,
    dealusername nvarchar(30) NULL,
    sex int NULL,
    cardkindID int NULL,
    cardnum varchar(30) NULL,
    mobilePhone varchar(20) NULL,
    phone varchar(20) NULL,
    address nvarchar(100) NULL,
    minzu nvarchar(10) NULL,
    officelogo int NULL,
    userlogo int NULL,
    pwd varchar(20) NULL,
    age int NULL DEFAULT 0,
    state int NULL
)
GO
CREATE TABLE operationType (
    operationlogo int NOT NULL PRIMARY KEY,
    operationname nvarchar(30) NULL,
    vterm int NULL,
    vtermtype int NULL,
    termtype int NULL,
    term int NULL,
    state int NULL
)
GO
CREATE TABLE operationrate (
    operationlogo int NULL,
    startdate datetime NULL,
    APR float NULL,
    PR float NULL,
    APRtype int NULL,
    PRtype int NULL,
    state int NULL
)
GO
CREATE TABLE itrate (
    itrate float NULL,
    startdate datetime NULL,
    state int NULL
)
GO
CREATE TABLE creditVouch (
    creditoperationID varchar(30) NOT NULL PRIMARY KEY,
    creditVouchID varchar(30) NULL,
    oldVouchID varchar(30) NULL,
    vouchtypeid varchar(4) NULL,
    IRUSER nvarchar(30) NULL,
    dealinglogo int NULL,
    dealingcharacterid int NULL,
    operationID int NULL,
    officelogo int NULL,
    Castate int NULL,
    Vouchdate datetime NULL,
    Startdate datetime NULL,
    Endate datetime NULL,
    bankAccount varchar(30) NULL,
    principal decimal(18,2) NULL,
    IR float NULL,
    PR float NULL,
    BR float NULL,
    LR float NULL,
    toperationterm int NULL,
    toperationtermtype int NULL,
    text nvarchar(200) NULL,
    userid int NULL,
    Cashier int NULL,
    pwd varchar(20) NULL,
    compstate int NULL DEFAULT 0,
    stateuser int NULL,
    catime datetime NULL,
    state int NULL
)
GO
CREATE TABLE mastertab (
    bankAccount varchar(30) NOT NULL PRIMARY KEY,
    creditVouchID varchar(30) NULL,
    dealinguserlogo int NULL,
    state int NULL
)
GO
CREATE TABLE masterdetail (
    runid int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    dealinguserlogo int NULL,
    bankaccount varchar(30) NULL,
    acrunid int NULL,
    creditvouchid varchar(30) NULL,
    vouchcharacter int NULL,
    isprint int NULL,
    printid int NULL,
    payid int NULL,
    runningtime datetime NULL,
    parentid varchar(30) NULL,
    officelogo int NULL,
    state int NULL,
    userlogo varchar(10) NULL,
    num1 int NULL,
    num2 int NULL,
    mtype int NULL,
    amount decimal(18,2) NULL,
    balance decimal(18,2) NULL,
    isover int NULL,
    endstate int NULL,
    realtime datetime NULL
)
GO
CREATE TABLE runningac (
    runningtime datetime NULL,
    officelogo int NULL,
    officerunid int NULL,
    creditoperationID varchar(30) NULL,
    creditVouchID varchar(30) NULL,
    vouchcharacter int NULL,
    remark nvarchar(100) NULL,
    dc int NULL,
    runtype int NULL,
    amount decimal(18,2) NULL,
    balance decimal(18,2) NULL,
    userid varchar(10) NULL,
    printid int NULL,
    mtype int NULL,
    endstate int NULL,
    realtime datetime NULL
)
GO
CREATE TABLE runningac1 (
    runningtime datetime NULL,
    officelogo int NULL,
    officerunid int NULL,
    creditoperationID varchar(30) NULL,
    creditVouchID varchar(30) NULL,
    vouchcharacter int NULL,
    remark nvarchar(100) NULL,
    dc int NULL,
    runtype int NULL,
    amount decimal(18,2) NULL,
    balance decimal(18,2) NULL,
    userid varchar(10) NULL,
    printid int NULL,
    mtype int NULL,
    endstate int NULL,
    realtime datetime NULL
)
GO
CREATE TABLE lossfreeze (
    lflogo int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    lfid varchar(10) NULL,
    remark nvarchar(100) NULL,
    dealinguserlogo int NULL,
    bankAccount varchar(30) NULL,
    days int NULL,
    lftype int NULL,
    state int NULL,
    lfdate datetime NULL,
    officelogo int NULL,
    userlogo varchar(10) NULL
)
GO
CREATE TABLE yljbtdate (
    creditoperationid varchar(30) NULL,
    bankaccount varchar(30) NULL,
    runningtime datetime NULL,
    state int NULL
)
GO
CREATE TABLE jdbtdate (
    creditoperationid varchar(30) NULL,
    bankaccount varchar(30) NULL,
    runningtime datetime NULL,
    state int NULL
)
GO
CREATE TABLE subsidydetail (
    creditoperationid varchar(30) NULL,
    amount decimal(18,2) NULL,
    payid int NULL,
    subsidytime datetime NULL
)
GO
CREATE TABLE gzdr (
    bankaccount varchar(30) NULL,
    amount decimal(18,2) NULL,
    ndatetime varchar(30) NULL
)
GO
-- 折子打印
CREATE TABLE yzt (
    sxhlogo int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    dealinglogo varchar(10) NULL,
    yztbh int NULL,
    dyxh int NULL,
    vouchtypeid nvarchar(10) NULL,
    creditoperationID varchar(30) NULL,
    creditoperationID_xh varchar(10) NULL,
    rq varchar(8) NULL,
    bankaccount nvarchar(50) NULL,
    lx nvarchar(50) NULL,
    fse nvarchar(50) NULL,
    ye nvarchar(50) NULL,
    dqr nvarchar(50) NULL,
    yw nvarchar(50) NULL,
    pm nvarchar(50) NULL,
    djygg nvarchar(50) NULL,
    sl nvarchar(50) NULL,
    zhyl nvarchar(50) NULL,
    jcsl nvarchar(50) NULL,
    wd nvarchar(50) NULL,
    officelogo nvarchar(10) NULL,
    isprint int NULL,
    iszj int NULL,
    printdate datetime NULL
)
GO
-- 会计
CREATE TABLE ACGroup (
    ACGroupID int NOT NULL PRIMARY KEY,
    ACGroupName nvarchar(20) NULL,
    state varchar(1) NULL
)
GO
CREATE TABLE ACCT (
    AClogo int NOT NULL PRIMARY KEY,
    ACID varchar(20) NULL,
    ACName nvarchar(50) NULL,
    HAC varchar(10) NULL,
    proj varchar(1) NULL,
    DC varchar(1) NULL,
    Detail varchar(1) NULL,
    state varchar(1) NULL
)
GO
CREATE TABLE acctdefault (
    frmname varchar(30) NOT NULL,
    aclogo int NULL
)
GO
CREATE TABLE ACvouch (
    Vouchlogo int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    AcYear varchar(4) NULL,
    AcMonth varchar(2) NULL,
    VouchDate datetime NULL,
    ACGroupID int NULL,
    VouchNum varchar(10) NULL,
    sstate varchar(1) NULL,
    EntryCount int NULL,
    CreditTotal decimal(18,2) NULL,
    DebitTotal decimal(18,2) NULL,
    filenum varchar(1) NULL,
    khofficelogo varchar(10) NULL,
    officelogo varchar(10) NULL,
    reference varchar(30) NULL,
    userlogo varchar(10) NULL,
    assessor varchar(10) NULL,
    Poster varchar(10) NULL,
    assessortime varchar(30) NULL,
    postertime varchar(30) NULL,
    str1 varchar(30) NULL,
    str2 varchar(30) NULL,
    str3 varchar(30) NULL,
    str4 varchar(30) NULL,
    str5 varchar(30) NULL,
    str6 varchar(30) NULL,
    ModifyTime datetime NULL,
    source nvarchar(30) NULL,
    str7 varchar(30) NULL,
    str8 varchar(30) NULL,
    state varchar(1) NULL
)
GO
CREATE TABLE ACvouchD (
    VouchEntry int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    Vouchlogo int NULL,
    AClogo int NULL,
    str1 varchar(30) NULL,
    remark nvarchar(100) NULL,
    Debit decimal(18,2) NULL,
    DebitNum decimal(18,2) NULL,
    DebitPrice decimal(18,2) NULL,
    Credit decimal(18,2) NULL,
    CreditNum decimal(18,2) NULL,
    CreditPrice decimal(18,2) NULL,
    str2 varchar(30) NULL,
    str3 varchar(30) NULL,
    str4 varchar(30) NULL,
    projCharacter varchar(1) NULL,
    projlogo varchar(10) NULL,
    num1 int NULL,
    str5 varchar(30) NULL,
    str6 varchar(30) NULL,
    str7 varchar(30) NULL,
    str8 varchar(30) NULL
)
GO
CREATE TABLE acvody (
    creditoperationID varchar(30) NULL,
    pzz nvarchar(20) NULL,
    pzh varchar(10) NULL,
    dtext nvarchar(80) NULL,
    ctext nvarchar(80) NULL,
    dzy nvarchar(100) NULL,
    czy nvarchar(100) NULL
)
GO
-- 物资
CREATE TABLE ware (
    warelogo int NOT NULL PRIMARY KEY,
    wareID varchar(30) NULL,
    wareName nvarchar(50) NULL,
    specification nvarchar(50) NULL,
    waremnemonic varchar(30) NULL,
    wareBarCode varchar(30) NULL,
    CommonUnit int NULL,
    waresortlogo int NULL,
    warecharacter int NULL,
    state int NULL
)
GO
CREATE TABLE wareprice (
    warelogo int NULL,
    priceid int NULL,
    wareprice decimal(18,2) NULL
)
GO
CREATE TABLE waresort (
    waresortlogo int NOT NULL PRIMARY KEY,
    waresortname nvarchar(30) NULL
)
GO
CREATE TABLE unitab (
    unitID int NOT NULL PRIMARY KEY,
    unitname nvarchar(10) NULL
)
GO
CREATE TABLE whTab (
    whlogo int NOT NULL PRIMARY KEY,
    whId varchar(20) NULL,
    whName nvarchar(30) NULL,
    officelogo int NULL,
    state int NULL
)
GO
CREATE TABLE Stockbalreal (
    warelogo int NULL,
    whlogo int NULL,
    dealinglogo int NULL,
    num decimal(18,2) NULL,
    LotNo varchar(30) NULL,
    Period datetime NULL
)
GO
CREATE TABLE dealing (
    dealinglogo int NOT NULL PRIMARY KEY,
    dealingname nvarchar(50) NULL,
    state int NULL
)
GO
CREATE TABLE Userdealing (
    userlogo int NULL,
    dealinglogo int NULL
)
GO
CREATE TABLE stockvouch (
    vouchid varchar(30) NULL,
    vouchold varchar(30) NULL
)
GO
CREATE TABLE stockvoucherdetail (
    vouchid varchar(30) NULL,
    amount decimal(18,2) NULL
)
GO
-- 粮食
CREATE TABLE ricevouch (
    vouchid varchar(30) NOT NULL PRIMARY KEY,
    vouchtypeid varchar(4) NULL,
    bankaccount varchar(30) NULL,
    dealinglogo int NULL,
    officelogo int NULL,
    utype int NULL,
    price decimal(18,4) NULL,
    bl1 decimal(18,4) NULL,
    bl2 decimal(18,4) NULL,
    opertype int NULL,
    warelogo int NULL,
    ggxhlogo int NULL,
    warename nvarchar(30) NULL,
    ggxhname nvarchar(30) NULL,
    startdate datetime NULL,
    state int NULL
)
GO
CREATE TABLE ricemasterdetail (
    runid int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    acrunid int NULL,
    dealinglogo int NULL,
    bankaccount varchar(30) NULL,
    vouchid varchar(30) NULL,
    runningtime datetime NULL,
    officelogo int NULL,
    userlogo varchar(10) NULL,
    payid int NULL,
    printid int NULL,
    isin int NULL,
    mtype int NULL,
    num1 decimal(18,2) NULL,
    numhj decimal(18,2) NULL,
    amount1 decimal(18,2) NULL,
    amount1hj decimal(18,2) NULL,
    amount2 decimal(18,2) NULL,
    amount2hj decimal(18,2) NULL,
    state int NULL,
    endstate int NULL,
    realtime datetime NULL
)
GO
CREATE TABLE riceoperation (
    rologo int NOT NULL PRIMARY KEY,
    opertype int NULL,
    warelogo int NULL,
    ggxhlogo int NULL,
    warename nvarchar(30) NULL,
    ggxhname nvarchar(30) NULL,
    bl1 decimal(18,4) NULL,
    bl2 decimal(18,4) NULL,
    utype int NULL,
    utypename nvarchar(30) NULL,
    str1 nvarchar(10) NULL,
    state int NULL
)
GO
CREATE TABLE salevouch (
    officelogo int NULL,
    saletype varchar(2) NULL,
    vouchid varchar(30) NULL,
    dealinglogo int NULL,
    vouchdate datetime NULL,
    dealingbankaccount varchar(30) NULL,
    hjje decimal(18,2) NULL,
    amount1 decimal(18,2) NULL,
    amount2 decimal(18,2) NULL,
    amount3 decimal(18,2) NULL,
    userlogo varchar(10) NULL,
    realtime datetime NULL,
    str1 nvarchar(100) NULL,
    str2 nvarchar(30) NULL
)
GO
CREATE TABLE salevouchdetail1 (
    vouchid varchar(30) NULL,
    saletype varchar(2) NULL,
    warelogo int NULL,
    warename nvarchar(30) NULL,
    ggxh nvarchar(30) NULL,
    jldw nvarchar(10) NULL,
    num decimal(18,2) NULL,
    price decimal(18,2) NULL,
    amount decimal(18,2) NULL
)
GO
CREATE TABLE salevouchdetail2 (
    vouchid varchar(30) NULL,
    saletype varchar(2) NULL,
    clfs nvarchar(30) NULL,
    bankaccount nvarchar(30) NULL,
    lj nvarchar(100) NULL
)
GO
CREATE TABLE salevouchdetail3 (
    vouchid varchar(30) NULL,
    saletype varchar(2) NULL,
    clfs nvarchar(30) NULL,
    bankaccount varchar(30) NULL,
    str1 nvarchar(30) NULL,
    str2 nvarchar(30) NULL,
    dhje decimal(18,2) NULL,
    xhcl decimal(18,2) NULL,
    sycl decimal(18,2) NULL,
    syhl decimal(18,4) NULL,
    jhl varchar(30) NULL
)
GO
-- 在线升级
CREATE TABLE ProceduresInfo (
    Procedures nvarchar(50) NOT NULL PRIMARY KEY,
    Version nvarchar(20) NULL,
    FileName nvarchar(100) NULL,
    OnLineFile varbinary(max) NULL
)
GO

-- 初始数据: 单据类型, 一个网点, 一个操作员及其权限, 凭证字
INSERT INTO VouchType (VouchTypeID, VouchTypename, VouchStart) VALUES ('2031', N'股权销户', 'GX');
INSERT INTO VouchType (VouchTypeID, VouchTypename, VouchStart) VALUES ('0401', N'商品兑换', 'SL');
INSERT INTO office (officelogo, officeID, officeName, officecharacter, state) VALUES (11, '0011', N'总社营业部', '1', 0);
INSERT INTO tbuser (userlogo, name, officelogo, userlevel, pwd, state) VALUES (1, N'管理员', 11, '1', '', 0);
INSERT INTO userqx (userlogo, qxcode) VALUES (1, '201000'), (1, '202000'), (1, '203000'), (1, '207000'), (1, '208000'), (1, '209000'), (1, '209200'), (1, '209500'), (1, '209800'), (1, '301000'), (1, '304000');
INSERT INTO ACGroup (ACGroupID, ACGroupName, state) VALUES (1, N'记', '1');
GO
