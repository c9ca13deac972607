/*
 * Holds the program's process-wide state as static fields: database connection settings, the
 * logged-in user and branch, the selected accounting period, the current report object and query
 * strings passed between forms. Callers store values through Set methods or properties and read
 * them back through matching Get methods, which only copy fields, with two exceptions:
 * GetSelectInfo clears its string after reading it, and GetDateNow ignores the stored dateNow and
 * asks the database for the time. Because every field is static, a value set by one form is seen
 * by all others until overwritten.
 */
using System;
using CrystalDecisions.CrystalReports; //加载定义水晶报表中定义的对象的名称空间。
using CrystalDecisions;
using CrystalDecisions.CrystalReports.Engine; 


namespace velvoTix
{
    //全局公共类
    class ClsOverallVar
    {
        //连接方式 intPattern表明 1表示网络连接 2表示本地连接
        public static int intPattern;
        //如果采用网络连接以下信息有效
        public static string strServerName;
        //数据库服务器名称
        public static string strServerPwd;
        //登录数据库服务器身份验证密码
        public static string strServerId;
        //登录数据库服务器身份验证名称
        //以下信息所有连接方式均有效
        public static string strDBName;
        //数据库名称

        public static string strFAInfo = "";
        /// <summary>
        /// Starts as "" rather than null, so GetSelectInfo returns an empty string before any
        /// SetSelectInfo call, and the field goes back to "" after each read.
        /// </summary>
        public static string strSelectInfo = "";
        public static string s_officeid = "";
        
        public static string strUserName;   //用户
        /// <summary>
        /// The three UserDZ properties wrap private fields that start as "", so they never return
        /// null unless null is assigned.
        /// </summary>
        private static string userDZ1 = "";
        public static string UserDZ1
        {
            get { return ClsOverallVar.userDZ1; }
            set { ClsOverallVar.userDZ1 = value; }
        }
        private static string userDZ2 = "";
        public static string UserDZ2
        {
            get { return ClsOverallVar.userDZ2; }
            set { ClsOverallVar.userDZ2 = value; }
        }
        private static string userDZ3 = "";
        public static string UserDZ3
        {
            get { return ClsOverallVar.userDZ3; }
            set { ClsOverallVar.userDZ3 = value; }
        }
        /// <summary>
        /// Starts as the text "0", not a number, so callers compare it as a string.
        /// </summary>
        private static string userZjfh = "0";
        public static string UserZjfh
        {
            get { return ClsOverallVar.userZjfh; }
            set { ClsOverallVar.userZjfh = value; }
        }
        public static int i_mfb = 0;
        
        //用户编码
         public static string UserRID = "";

        public static string strUserOfficelogo; //用户分支机构
        public static string strUserOfficeName; //用户分支机构
        public static string strUserOfficeCharacter;    //机构性质

        public static string strUserType;   //用户编码

        public static string strSoftType;   //软件权限设置

        /// <summary>
        /// Unlike strYear and strMonth, which stay null until set, this starts as "0", so GetDay
        /// returns "0" before SetDay is called.
        /// </summary>
        public static string strDay="0";      //日期

        public static string strwhInfo = "";//物号

        /// <summary>
        /// Written only by SetdateNow; GetDateNow never reads it, so it keeps whatever time was
        /// last stored rather than the live server time.
        /// </summary>
        public static DateTime dateNow;//服务器时间

        public static string strYear;  //系统(选择)年份
        public static string strMonth; //系统(选择)月份
        /// <summary>
        /// Both bounds read as DateTime.MinValue until SetMinDate and SetMaxDate are called.
        /// </summary>
        public static DateTime MinDate;   //所选会计期间的最小时间.
        public static DateTime MaxDate;   //所选会计期间的最大时间.
        public static int intState;   //所选列表类型的标记(代码配置),收支增减单位...,整数.
        /// <summary>
        /// Defaults to 0, so before Setcostcalc runs the cost method reads as first-in first-out.
        /// </summary>
        public static int intcostcalc;//成本计算方式: 0.先进先出法 1.移动平均法 
        /// <summary>
        /// -1 is the initial value before any report tab has been chosen; setPageIndex and
        /// getPageIndex pass values through without checking range.
        /// </summary>
        public static int intPageIndex = -1 ;//报表打印的  tabControl选项卡索引
        /// <summary>
        /// Both start at 0 and are read and written directly; no method in this class touches them.
        /// </summary>
        public static int ctkcom = 0;
        public static int mmqcom = 0;

        /// <summary>
        /// Holds a reference to a Crystal Reports ReportDocument; setrpt stores that reference, so
        /// changes made later through the caller's object are also seen through getrpt.
        /// </summary>
        public static ReportDocument rpt;

        //设置报表选项卡  索引
        public static void setPageIndex(int iPageIndex)
        { 
            ClsOverallVar.intPageIndex = iPageIndex;
        }
        //返回报表选项卡  索引
        public static int getPageIndex()
        {
            return ClsOverallVar.intPageIndex;
        }
        /// <summary>
        /// 物号条件说明
        /// </summary>
        /// <param name="s_whInfo"></param>
        public static void setwhInfo(string s_whInfo)
        { 
            ClsOverallVar.strwhInfo = s_whInfo;
        }
        public static string getwhInfo()
        { 
            return ClsOverallVar.strwhInfo;
        }
        // 设置 ReportDocument
        public static void setrpt(ReportDocument _rpt)
        {
            ClsOverallVar.rpt = _rpt ;
        }
        //返回ReportDocument
        public static ReportDocument getrpt()
        { 
            return ClsOverallVar.rpt;
        }
        //设置年份
        public static void SetYear(string s_Year)    { ClsOverallVar.strYear = s_Year; }
        //设置月份
        public static void SetMonth(string s_Month)  { ClsOverallVar.strMonth = s_Month; }
       //设置日
        public static void SetDay(string s_Day) { ClsOverallVar.strDay = s_Day; }
        //设置所选会计期间的最小时间.
        public static void SetMinDate(DateTime s_MinDate) { ClsOverallVar.MinDate = s_MinDate; }
        //设置所选会计期间的最大时间.
        public static void SetMaxDate(DateTime s_MaxDate) { ClsOverallVar.MaxDate = s_MaxDate; }
        //设置所选列表类型的标记(代码配置),收支增减单位...,整数.
        public static void SetState(int i_State) { ClsOverallVar.intState = i_State; }
        //设置成本计算方式: 0.先进先出法 1.移动平均法 .
        public static void Setcostcalc(int i_costcalc) { ClsOverallVar.intcostcalc = i_costcalc; }

        //设置服务器时间
        public static void SetdateNow(DateTime dNow)  { ClsOverallVar.dateNow = dNow; }

        //设置连接方式
        public static void SetPattern(int iPattern)
        {
            // No check that the value is 1 or 2; anything passed is stored as given.
            ClsOverallVar.intPattern = iPattern;
        }
        //如果采用网络连接，设置服务器名称
        public static void SetServerName(string sServerName)
        {
            ClsOverallVar.strServerName = sServerName;
        }
        //如果采用网络连接，设置登录数据库服务器身份验证名称
        public static void SetServerId(string sServerId)
        {
            ClsOverallVar.strServerId = sServerId;
        }
        //如果采用网络连接，设置登录数据库服务器身份验证密码
        public static void SetServerPwd(string sServerPwd)
        {
            ClsOverallVar.strServerPwd = sServerPwd;
        }
        //设置要连接的数据库名称
        public static void SetDBName(string sDBName)
        {
            ClsOverallVar.strDBName = sDBName;
        }
        //设置登录用户名称
        public static void SetUserName(string sUserName)
        {
            ClsOverallVar.strUserName = sUserName;
        }
        //设置用户编码
        public static void SetUserID(string sUserType)
        {

            // Stores the operator's userlogo (tbuser.userlogo) in strUserType; UserRID holds the same code.
            ClsOverallVar.strUserType = sUserType;
        }
        //设置用户分支机构码
        public static void SetUserOfficelogo(string sUserOfficelogo)
        {
            ClsOverallVar.strUserOfficelogo = sUserOfficelogo;
        }
        //设置用户分支机构
        public static void SetUserOfficeName(string sUserOfficeName)
        {
            ClsOverallVar.strUserOfficeName = sUserOfficeName;
        }
        //设置分支机构性质
        public static void SetUserOfficeCharacter(string sUserOfficeCharacter)
        {
            ClsOverallVar.strUserOfficeCharacter = sUserOfficeCharacter;
        }
 
        //全局定义两个变量的设定 需要在各子窗口中传递查询条件时候用 ,同时把字段设置成静态
        
        //设置查询SQL语句
        public static void SetSelectInfo(string sSelectInfo)
        {
            // Only the latest string reaches the reader: a second call before GetSelectInfo
            // replaces the first query.
            ClsOverallVar.strSelectInfo = sSelectInfo;
        }

        //设置辅助查询SQL语句  
        public static void SetFAInfo(string sFAInfo)
        {
            // Unlike the main query, this string is not cleared on read, so every GetFAInfo
            // returns it until it is replaced.
            ClsOverallVar.strFAInfo = sFAInfo;
        }
        
        //设置软件权限     
        public static void SetSoftType(string sSoftType)
        {
            ClsOverallVar.strSoftType = sSoftType;
        }



        //读取连接方式
        public static int GetPattern()
        {
            // Returns 0, which is neither connection mode, if SetPattern has not been called.
            return ClsOverallVar.intPattern;
        }
        //得到服务器名称
        public static string GetServerName()
        {
            // Returns null until SetServerName has been called.
            return ClsOverallVar.strServerName;
        }
        //得到服务器认证身份
        public static string GetServerId()
        {
            return ClsOverallVar.strServerId;
        }
        //得到服务器验证的密码
        public static string GetServerPwd()
        {
            return ClsOverallVar.strServerPwd;
        }
        //得到数据库名称
        public static string GetDBName()
        {
            return ClsOverallVar.strDBName;
        }

        //得到用户名称
        public static string GetUserName()
        {
            return ClsOverallVar.strUserName;
        }
        //读取用户编码
        public static string GetUserID()
        {
            // Returns the operator's userlogo stored by SetUserID.
            return ClsOverallVar.strUserType;
        }

        //提取用户分支机构码
        public static string GetUserOfficelogo()
        {
            return ClsOverallVar.strUserOfficelogo;
        }
        //提取用户分支机构
        public static string GetUserOfficeName()
        {
            return ClsOverallVar.strUserOfficeName;
        }
        //提取分支机构性质
        public static string GetUserOfficeCharacter()
        {

            return ClsOverallVar.strUserOfficeCharacter;
        }

        //全局定义两个变量的提取设定 需要在各子窗口中传递查询条件时候用 ,同时把字段设置成静态
        //读取查询语句

        public static  string GetSelectInfo()
        {
            //读取完成后立即清空语句
            string s_String = ClsOverallVar.strSelectInfo;
            // Makes the query a one-shot hand-off: after SetSelectInfo("select * from t"), the
            // first GetSelectInfo returns that text and the second returns "".
            ClsOverallVar.strSelectInfo = "";
            return s_String;
        }

        //读取辅助查询SQL语句  
        public static string GetFAInfo()
        {
            return ClsOverallVar.strFAInfo;
        }
        public static string GetSoftType()
        {
            return ClsOverallVar.strSoftType;
        }


        //读取服务器时间
        public static DateTime GetDateNow()
        {
            // Each call sends "select getdate()" to the database through DBOperate, so the
            // connection settings must be set first; the first cell of the first row is converted
            // to the server's current time.
            return Convert.ToDateTime(velvoTix.DBOperation.DBOperate.GetDataTableBySql("select getdate()").Rows[0][0]);

        }
        /// <summary>
        /// Year, month and day come back exactly as stored; nothing here parses or pads them.
        /// </summary>
        public static string GetYear()    { return ClsOverallVar.strYear; }
        public static string GetMonth()   { return ClsOverallVar.strMonth; }
        public static string GetDay()  { return ClsOverallVar.strDay; }
        /// <summary>
        /// These return DateTime.MinValue if the period bounds were never set.
        /// </summary>
        public static DateTime GetMinDate()  { return ClsOverallVar.MinDate; } 
        public static DateTime GetMaxDate()  { return ClsOverallVar.MaxDate; }
        //所选列表类型的标记(代码配置),收支增减单位...,整数.
        public static int GetState() { return ClsOverallVar.intState; }
        /// <summary>
        /// Returns 0 until Setcostcalc stores another value; no range check is applied on either
        /// side.
        /// </summary>
        public static int Getcostcalc() { return ClsOverallVar.intcostcalc; }
        /// <summary>
        /// Private and starting at 0; it can only be reached through setjsfs and getjsfs.
        /// </summary>
        private static int jxfs = 0;

        public static void setjsfs(int js)
        { ClsOverallVar.jxfs = js; }

        public static int getjsfs()
        { return ClsOverallVar.jxfs; }
    }
}
