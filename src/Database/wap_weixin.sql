-- Tables and paging procedures of the weixin management library (SQL Server 2012 or later).

CREATE TABLE wap_weixin_Config (
    id bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    siteid bigint NOT NULL,
    publicName nvarchar(100) NULL,
    publicID nvarchar(100) NULL,
    weiXinName nvarchar(100) NULL,
    token nvarchar(100) NULL,
    AppId nvarchar(100) NULL,
    AppSecret nvarchar(100) NULL,
    addTime datetime NULL,
    HangBiaoShi bigint NULL,
    publicType nvarchar(50) NULL,
    sendMassTime nvarchar(50) NULL
);

CREATE TABLE wap_weixin_Menu (
    id bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    siteid bigint NOT NULL,
    buttonID int NULL,
    subButtonID int NULL,
    name nvarchar(50) NULL,
    type nvarchar(50) NULL,
    typeValue nvarchar(500) NULL,
    addtime datetime NULL,
    makeID bigint NULL,
    HangBiaoShi bigint NULL
);

CREATE TABLE wap_weixin_MsgList (
    id bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    siteid bigint NOT NULL,
    defaultType int NULL,
    msgType int NULL,
    keyWord nvarchar(100) NULL,
    title nvarchar(200) NULL,
    description nvarchar(2000) NULL,
    picUrl nvarchar(500) NULL,
    url nvarchar(500) NULL,
    sendTimes bigint NULL,
    sendMassTime nvarchar(50) NULL,
    makeID bigint NULL,
    addTime datetime NULL,
    HangBiaoShi bigint NULL
);

CREATE TABLE wap_weixin_PlugConfig (
    id bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    siteid bigint NOT NULL,
    types nvarchar(50) NULL,
    config ntext NULL,
    addtime datetime NULL,
    HangBiaoShi int NULL
);

CREATE TABLE wap_weixin_ReceiveMsg (
    id bigint IDENTITY(1,1) NOT NULL PRIMARY KEY,
    siteid bigint NOT NULL,
    weixinID nvarchar(100) NULL,
    nickname nvarchar(100) NULL,
    sex nvarchar(10) NULL,
    city nvarchar(50) NULL,
    headimg nvarchar(500) NULL,
    content nvarchar(2000) NULL,
    msgType int NULL,
    addtime datetime NULL,
    HangBiaoShi bigint NULL
);
GO

-- Page @PageIndex (from 1) of @PageSize rows of @tblName, showing the columns in @fldName, filtered by
-- @strWhere when it is not empty, ordered by @OrderfldName (descending when @OrderType is not 0).
-- @StatfldName, @TotalCount and @IsReCount are taken and not used.
CREATE PROCEDURE UP_GetRecordByPageOrder
    @tblName varchar(255),
    @fldName varchar(1000),
    @OrderfldName varchar(255),
    @StatfldName varchar(255),
    @TotalCount int,
    @PageSize int,
    @PageIndex int,
    @IsReCount int,
    @OrderType bit,
    @strWhere varchar(2000)
AS
DECLARE @strSQL varchar(4000);
SET @strSQL = CONCAT('select ', @fldName, ' from ', @tblName,
    CASE WHEN @strWhere <> '' THEN CONCAT(' where ', @strWhere) ELSE '' END,
    ' order by ', @OrderfldName, CASE WHEN @OrderType <> 0 THEN ' desc' ELSE ' asc' END,
    ' offset ', (@PageIndex - 1) * @PageSize, ' rows fetch next ', @PageSize, ' rows only');
EXEC(@strSQL);
GO

-- The same page of every column, ordered by @fldName.
CREATE PROCEDURE UP_GetRecordByPage
    @tblName varchar(255),
    @fldName varchar(255),
    @PageSize int,
    @PageIndex int,
    @IsReCount int,
    @OrderType bit,
    @strWhere varchar(2000)
AS
EXEC UP_GetRecordByPageOrder @tblName, '*', @fldName, '', 0, @PageSize, @PageIndex, @IsReCount, @OrderType, @strWhere;
GO
