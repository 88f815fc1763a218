/*
 * Creates, drops or empties a fixed set of application tables on SQL Server, MySQL, OLE DB and
 * Oracle connections. Two builders hold the CREATE TABLE and CREATE INDEX text: one in SQL Server
 * syntax, and one in Oracle syntax with double-quoted, shortened identifiers. MySQL reuses the SQL
 * Server text after ConvertToMYSQLSyntax rewrites each statement just before it runs. Each public
 * ...Via... method builds a provider-specific connection and command and passes them, as
 * DbConnection and DbCommand, to one of three private workers. Each worker opens the connection,
 * runs its statements one at a time, skips any statement that fails so the rest still run, and
 * closes the connection in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Data.Common;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using Devart.Data.MySql;
using Oracle.ManagedDataAccess.Client;

namespace AutoMate.Utilities.Database
{
    /// <summary>
    /// Every member is static and the class declares no fields, so calls share no state. Each
    /// Create, Drop and Clear entry point needs only a connection string and opens and closes its
    /// own connection.
    /// </summary>
    public class DatabaseManager
    {
        #region Constructs

        #region Oracle

        /// <summary>
        /// Turns the Oracle dictionary into the plain list that CreateTables runs, keeping the
        /// statement text and dropping the logical-name keys. The statements run in the order this
        /// list holds them, which is the order the dictionary enumerates its values.
        /// </summary>
        private static List<string> GetTableCreationCommandsOracle()
        {
            List<string> commands = new List<string>();
            Dictionary<string, string> tables = GetTableCreationCommands_Oracle();
            // Only the values are copied; CreateTables needs nothing but the statement text, so
            // the keys are left behind.
            foreach (string sql in tables.Values)
                commands.Add(sql);
            return commands;
        }

        /// <summary>
        /// Returns a new dictionary from a logical name to one Oracle DDL statement: fifty CREATE
        /// TABLE statements followed by four CREATE INDEX statements. Every identifier is in double
        /// quotes, which Oracle stores exactly as written and compares case-sensitively, so the
        /// tables are created with lowercase names. A later query that writes automateconstructs
        /// without quotes is folded to AUTOMATECONSTRUCTS and will not find the table. DropTables
        /// and ClearTables send the same quoted lowercase names, which is why the ODP callers keep
        /// the quotes.
        /// </summary>
        public static Dictionary<string, string> GetTableCreationCommands_Oracle()
        {
            Dictionary<string, string> commands = new Dictionary<string, string>();
            // Oracle counterpart of the SQL automateconstructs statement: NVARCHAR2 for bounded
            // text, NCLOB where the SQL dialect uses ntext, SMALLINT for flags, and DATE for
            // timestamps, which in Oracle keeps the time only to the whole second. SuccessCount
            // and FailureCount are NOT NULL here but nullable in the SQL dialect, so an Oracle
            // insert that leaves them out is rejected while the same insert is accepted by the SQL
            // schema.
            string automateConstructs = @"CREATE TABLE  ""automateconstructs"" ( ""ResourceID"" NVARCHAR2(38) NOT NULL ENABLE, ""ResourceName"" NVARCHAR2(256), ""ParentID"" NVARCHAR2(38), ""ResourceType"" INT NOT NULL ENABLE, ""CompletionState"" INT NOT NULL ENABLE, ""Notes"" NCLOB, ""CreatedBy"" NVARCHAR2(38) NOT NULL ENABLE, ""CreatedOn"" DATE NOT NULL ENABLE, ""ModifiedOn"" DATE, ""LastModifiedOn"" DATE, ""Version"" INT NOT NULL ENABLE, ""VersionDate"" DATE NOT NULL ENABLE, ""Empty"" SMALLINT NOT NULL ENABLE, ""Enabled"" SMALLINT NOT NULL ENABLE, ""Removed"" SMALLINT NOT NULL ENABLE, ""ResultCode"" INT, ""ResultText"" NCLOB, ""StartedOn"" DATE, ""EndedOn"" DATE, ""LockedBy"" NVARCHAR2(38), ""SuccessCount"" INT NOT NULL ENABLE, ""FailureCount"" INT NOT NULL ENABLE, CONSTRAINT ""automateconstructs_PK"" PRIMARY KEY (""ResourceID"") ENABLE ) ";
            // Only ResourceID is required here; every connection detail and flag in
            // agentconstructs may be null.
            string agentConstructs = @"CREATE TABLE  ""agentconstructs"" ( ""ResourceID"" NVARCHAR2(38) NOT NULL ENABLE, ""IDWhenLastConnected"" NVARCHAR2(38), ""VersionWhenLastConnected"" NVARCHAR2(16), ""MachineNameWhenLastConnected"" NVARCHAR2(128), ""AgentType"" INT, ""Blocked"" SMALLINT, ""AgentUpgradeStep"" INT, ""SubstitutionID"" NVARCHAR2(38), CONSTRAINT ""agentconstructs_PK"" PRIMARY KEY (""ResourceID"") ENABLE ) ";
            // Several column names are cut short here, for example LoadManagementPropertiesSpec
            // and TaskIsolationPropertiesSpeci, which are LoadManagementPropertiesSpecified and
            // TaskIsolationPropertiesSpecified in the SQL dialect, so a query must use the
            // spelling of the schema it runs against. ShowTrayIcon is SMALLINT here and int in the
            // SQL dialect.
            string agentPropertiesConstructs = @"CREATE TABLE ""agentpropertiesconstructs""( ""ResourceID"" NVARCHAR2(38) NOT NULL ENABLE, ""DefaultRunAsUserName"" NVARCHAR2(512), ""DefaultRunAsPassword"" NVARCHAR2(512), ""DefaultRunAsDomain"" NVARCHAR2(128), ""LogonScript"" NVARCHAR2(128), ""UnlockScript"" NVARCHAR2(128), ""LogonScriptKeystrokeDelay"" INT, ""EnableSAS"" SMALLINT, ""DefaultUserPropertiesSpecified"" SMALLINT, ""ShowRunningTaskWindow"" SMALLINT, ""RunningTaskWindowWithTitleBar"" SMALLINT, ""RunningTaskOnTop"" SMALLINT, ""RunningTaskWindowTransparent"" SMALLINT, ""UseInterruptHotkey"" SMALLINT, ""InterruptHotkey"" NVARCHAR2(128), ""ShowTrayIcon"" SMALLINT, ""ShowTrayIconMenu"" SMALLINT, ""IndicatorsPropertiesSpecified"" SMALLINT, ""MIBLocation"" NVARCHAR2(128), ""SNMPTrapPort"" INT, ""SNMPPropertiesSpecified"" SMALLINT, ""AgentPort"" INT, ""TaskCacheFilePath"" NVARCHAR2(128), ""DisableForegroundTimeout"" SMALLINT, ""EventMonitorAutoStartMode"" INT, ""TerminalServicesUser"" NVARCHAR2(128), ""AgentUpgradeTimeout"" INT, ""SystemPropertiesSpecified"" SMALLINT, ""SMTPServer"" NVARCHAR2(128), ""SMTPPort"" INT, ""SMTPUser"" NVARCHAR2(512), ""SMTPPassword"" NVARCHAR2(512), ""SMTPPropertiesSpecified"" SMALLINT, ""SocksType"" INT, ""ProxyHost"" NVARCHAR2(128), ""ProxyPort"" INT, ""ProxyUserID"" NVARCHAR2(512), ""ProxyPassword"" NVARCHAR2(512), ""ProxyPropertiesSpecified"" SMALLINT, ""UseLowestCompletionState"" SMALLINT, ""LowestCompletionState"" INT, ""StagingPropertiesSpecified"" SMALLINT, ""MaxRunningTasks"" INT, ""TaskTimeout"" INT, ""LoadManagementPropertiesSpec"" SMALLINT, ""TaskIsolation"" INT, ""TaskIsolationPropertiesSpeci"" SMALLINT, ""ConstantsXML"" NCLOB, ""SqlConnectionConstantsXML"" NCLOB, ""PrelogonKeystrokes"" NVARCHAR2(1024), ""MonitorAgentConnection"" SMALLINT, CONSTRAINT ""agentpropertiesconstructs_PK"" PRIMARY KEY (""ResourceID"") ENABLE ) ";
            // The row counter here is RowID1, a plain INT NOT NULL with no identity or default, so
            // nothing in this statement numbers rows and each insert has to supply the value. The
            // matching SQL column is RowID, declared IDENTITY(1,1), which the server fills in
            // itself.
            string executionEvents = @"CREATE TABLE ""executionevents"" ( ""ID"" NVARCHAR2(38) NOT NULL ENABLE, ""InstanceID"" NVARCHAR2(38), ""TransactionID"" NVARCHAR2(38), ""AgentID"" NVARCHAR2(38), ""ConstructID"" NVARCHAR2(38) NOT NULL ENABLE, ""StartDateTime"" DATE NOT NULL ENABLE, ""EndDateTime"" DATE, ""ResultCode"" INT NOT NULL ENABLE, ""ResultText"" NCLOB NOT NULL ENABLE, ""WorkflowInstanceID"" NVARCHAR2(38), ""UserID"" NVARCHAR2(38), ""RowID1"" INT NOT NULL ,CONSTRAINT ""executionevents_PK"" PRIMARY KEY (""ID"") ENABLE ) ";
            // Duration is NUMBER(19), matching bigint in the SQL dialect: nineteen digits hold
            // every 64-bit integer, since both 9223372036854775807 and -9223372036854775808 have
            // nineteen digits. Status, ResultCode, ResultText, Scheduled, Reactive and TriggerType
            // are nullable here but NOT NULL in the SQL dialect. RowID1 again has no automatic
            // numbering.
            string instances = @"CREATE TABLE ""instances"" (""RowID1"" INT NOT NULL ,""ID"" NVARCHAR2(38) NOT NULL ENABLE, ""InstanceID"" NVARCHAR2(38), ""TransactionID"" NVARCHAR2(38), ""WorkflowInstanceID"" NVARCHAR2(38), ""ConstructID"" NVARCHAR2(38), ""ConstructType"" INT, ""ConstructName"" NVARCHAR2(256), ""ConstructPath"" NVARCHAR2(1024), ""AgentID"" NVARCHAR2(38), ""AgentName"" NVARCHAR2(256), ""AgentPath"" NVARCHAR2(1024), ""StartDateTime"" DATE, ""EndDateTime"" DATE, ""Duration"" NUMBER(19), ""LastChanged"" DATE, ""Status"" INT, ""ResultCode"" INT, ""ResultText"" NCLOB, ""Scheduled"" SMALLINT,""Reactive"" SMALLINT,""UserID"" NVARCHAR2(38), ""UserName"" NVARCHAR2(256), ""UserPath"" NVARCHAR2(1024), ""TriggerID"" NVARCHAR2(38), ""TriggerType"" INT, ""TriggerName"" NVARCHAR2(256), ""TriggerPath"" NVARCHAR2(1024), CONSTRAINT ""instances_PK"" PRIMARY KEY (""ID"") ENABLE )";
            string folderConstructs = @"CREATE TABLE ""folderconstructs"" ( ""ResourceID"" NVARCHAR2(38) NOT NULL ENABLE, CONSTRAINT ""folderconstructs_PK"" PRIMARY KEY (""ResourceID"") ENABLE ) ";
            // Uses SessionID1 and RowID1 where the SQL dialect has SessionID and RowID, so column
            // names in generalevents differ between the two schemas.
            string generalEvents = @"CREATE TABLE ""generalevents"" ( ""ID"" NVARCHAR2(38) NOT NULL ENABLE, ""EventDateTime"" DATE NOT NULL ENABLE, ""EventType"" INT NOT NULL, ""EventText"" NCLOB, ""UserID"" NVARCHAR2(38), ""PrimaryConstructID"" NVARCHAR2(38), ""SessionID1"" NVARCHAR2(38), ""Data"" NCLOB, ""StatusType"" INT, ""RowID1"" INT NOT NULL ,CONSTRAINT ""generalevents_PK"" PRIMARY KEY (""ID"") ENABLE ) ";
            string taskConstructs = @"CREATE TABLE ""taskconstructs"" ( ""ResourceID"" NVARCHAR2(38) NOT NULL ENABLE, ""AML"" NCLOB, CONSTRAINT ""taskconstructs_PK"" PRIMARY KEY (""ResourceID"") ENABLE ) ";
            // Names here stay within 30 characters. ErrorNotificationPropertiesSpe is exactly 30
            // (Error 5, Notification 12, Properties 10, Spe 3), against
            // ErrorNotificationPropertiesSpecified in the SQL dialect.
            string taskPropertiesConstructs = @"CREATE TABLE ""taskpropertiesconstructs"" ( ""ResourceID"" NVARCHAR2(38) NOT NULL ENABLE, ""OnLogged"" INT, ""OnLogoff"" INT, ""OnLocked"" INT, ""UseLogonDefault"" SMALLINT, ""LogonUsername"" NVARCHAR2(512), ""LogonPassword"" NVARCHAR2(512), ""LogonDomain"" NVARCHAR2(128), ""RunAsElevated"" SMALLINT, ""LogonPropertiesSpecified"" SMALLINT, ""ConcurrencyType"" INT, ""PriorityAction"" INT, ""PriorityWaitTimeOut"" INT, ""TaskFailureAction"" INT, ""PriorityPropertiesSpecified"" SMALLINT, ""ErrorNotifyEmailToAddress"" NVARCHAR2(128), ""ErrorNotifyEmailFromAddress"" NVARCHAR2(128), ""ErrorRunTaskName"" NVARCHAR2(128), ""ErrorNotificationPropertiesSpe"" SMALLINT, ""TaskExecutionSpeed"" INT, ""CanStopTask"" SMALLINT, ""ExecutionPropertiesSpecified"" SMALLINT, ""IsolationOverride"" INT, ""IsolationPropertiesSpecified"" SMALLINT, ""MaxTaskInstances"" INT, ""TaskTimeout"" INT, CONSTRAINT ""taskpropertiesconstructs_PK"" PRIMARY KEY (""ResourceID"") ENABLE ) ";
            string triggerConstructs = @"CREATE TABLE ""triggerconstructs"" ( ""ResourceID"" NVARCHAR2(38) NOT NULL ENABLE, ""TriggerType"" INT NOT NULL ENABLE, ""Wait"" SMALLINT NOT NULL ENABLE, ""IgnoreExistingCondition"" SMALLINT NOT NULL ENABLE, ""Timeout"" INT NOT NULL ENABLE, ""TimeoutUnit"" INT NOT NULL ENABLE, ""TriggerAfter"" INT NOT NULL ENABLE, CONSTRAINT ""triggerconstructs_PK"" PRIMARY KEY (""ResourceID"") ENABLE ) ";
            string userConstructs = @"CREATE TABLE ""userconstructs"" ( ""ResourceID"" NVARCHAR2(38) NOT NULL ENABLE, ""Username"" NVARCHAR2(512) NOT NULL ENABLE, ""Password"" NVARCHAR2(512) NOT NULL ENABLE, ""RoleType"" INT NOT NULL ENABLE, ""WorkflowFolderID"" NVARCHAR2(38), ""TaskFolderID"" NVARCHAR2(38), ""ConditionFolderID"" NVARCHAR2(38), ""ProcessFolderID"" NVARCHAR2(38), ""LockedOutOn"" DATE, CONSTRAINT ""userconstructs_PK"" PRIMARY KEY (""ResourceID"") ENABLE ) ";
            // ZoomFactor is DECIMAL(18, 0), a scale of zero, so it holds whole numbers only; a
            // fractional value such as 1.25 is rounded on storage, here to 1. The SQL dialect uses
            // the same type.
            string workflowConstructs = @"CREATE TABLE ""workflowconstructs"" ( ""ResourceID"" NVARCHAR2(38) NOT NULL ENABLE,""ZoomFactor"" DECIMAL(18, 0), ""LinkType"" INT, CONSTRAINT ""workflowconstructs_PK"" PRIMARY KEY (""ResourceID"") ENABLE ) ";
            // DefaultAgentPropertiesSpecifie and ErrorNotificationPropertiesSpe are 30-character
            // cuts of the SQL dialect's longer names. The key constraint is
            // workflowpropertiesconstruct_PK, also 30 characters (workflow 8, properties 10,
            // construct 9, _PK 3), while the 28-character table name plus _PK would make 31.
            string workflowPropertiesConstructs = @"CREATE TABLE ""workflowpropertiesconstructs"" ( ""ResourceID"" NVARCHAR2(38) NOT NULL ENABLE,""DefaultAgentID"" NVARCHAR2(38), ""DefaultAgentPropertiesSpecifie"" SMALLINT, ""ErrorNotifyEmailToAddress"" NVARCHAR2(128), ""ErrorNotifyEmailFromAddress"" NVARCHAR2(128), ""ErrorRunTaskName"" NVARCHAR2(128), ""ErrorNotificationPropertiesSpe"" SMALLINT, ""Timeout"" INT, ""TimeoutUnit"" INT, ""TimeoutEnabled"" SMALLINT, ""TimeoutPropertiesSpecified"" SMALLINT, ""ResumeFromFailure"" SMALLINT, ""DisableOnFailure"" SMALLINT, ""RetryOnFailure"" SMALLINT, ""RetryCount"" INT, ""RetryDelay"" INT, ""ConcurrencyType"" INT, ""PriorityAction"" INT, ""PriorityWaitTimeOut"" INT, ""WorkflowFailureAction"" INT, ""MaxWorkflowInstances"" INT, ""PriorityPropertiesSpecified"" SMALLINT, CONSTRAINT ""workflowpropertiesconstruct_PK"" PRIMARY KEY (""ResourceID"") ENABLE ) ";
            // bpasystem has only an ID key and a SchemaVersion of at most 16 characters; no
            // statement in this class inserts into it.
            string bpaSystem = @"CREATE TABLE ""bpasystem"" ( ""ID"" NVARCHAR2(38) NOT NULL ENABLE, ""SchemaVersion"" NVARCHAR2(16), CONSTRAINT ""bpasystem_PK"" PRIMARY KEY (""ID"") ENABLE ) ";
            // AgentIDs is a nullable NCLOB here but ntext NOT NULL in the SQL dialect, so a row
            // whose AgentIDs is null is accepted only by the Oracle schema. UserIDs in
            // usergroupconstructs below follows the same split.
            string agentGroupConstructs = @"CREATE TABLE ""agentgroupconstructs"" ( ""ResourceID"" NVARCHAR2(38) NOT NULL ENABLE, ""AgentIDs"" NCLOB, CONSTRAINT ""agentgroupconstructs_PK"" PRIMARY KEY (""ResourceID"") ENABLE ) ";
            string userGroupConstructs = @"CREATE TABLE ""usergroupconstructs"" ( ""ResourceID"" NVARCHAR2(38) NOT NULL ENABLE, ""UserIDs"" NCLOB, CONSTRAINT ""usergroupconstructs_PK"" PRIMARY KEY (""ResourceID"") ENABLE ) ";
            // Only ID is a key, so the schema itself does not stop two rows from naming the same
            // ConstructID and GroupID pair. Each permission is its own nullable SMALLINT flag.
            string itemPermissions = @"CREATE TABLE ""itempermissions"" ( ""ID"" NVARCHAR2(38) NOT NULL ENABLE, ""ConstructID"" NVARCHAR2(38), ""GroupID"" NVARCHAR2(38), ""CreatePermission"" SMALLINT, ""ReadPermission"" SMALLINT, ""EditPermission"" SMALLINT, ""DeletePermission"" SMALLINT, ""MovePermission"" SMALLINT, ""EnablePermission"" SMALLINT, ""RunPermission"" SMALLINT, ""StopPermission"" SMALLINT, ""ImportPermission"" SMALLINT, ""ExportPermission"" SMALLINT, ""StagingPermission"" SMALLINT, ""AssignPermission"" SMALLINT, ""SecurityPermission"" SMALLINT, ""ResurrectPermission"" SMALLINT, ""ResumePermission"" SMALLINT, ""RunFromHerePermission"" SMALLINT, ""LockPermission"" SMALLINT, ""UpgradePermission"" SMALLINT, ""DeleteRevisionPermission"" SMALLINT, ""RestoreRevisionPermission"" SMALLINT, ""UpdateRevisionPermission"" SMALLINT, ""DeleteRecycleBinPermission"" SMALLINT, ""RestoreRecycleBinPermission"" SMALLINT, CONSTRAINT ""itempermissions_PK"" PRIMARY KEY (""ID"") ENABLE ) ";
            // Permission names longer than 30 characters are cut. For example,
            // ViewDefaultPropertiesPermission becomes ViewDefaultPropertiesPermiss, and
            // ViewRevisionManagementPermission becomes ViewRevisionManagementPermis.
            string systemPermissions = @"CREATE TABLE ""systempermissions"" ( ""ID"" NVARCHAR2(38) NOT NULL ENABLE, ""GroupID"" NVARCHAR2(38), ""DeployPermission"" SMALLINT, ""ViewReportsPermission"" SMALLINT, ""ViewPreferencesPermission"" SMALLINT, ""EditPreferencesPermission"" SMALLINT, ""ViewServerSettingsPermission"" SMALLINT, ""EditServerSettingsPermission"" SMALLINT, ""ViewDefaultPropertiesPermiss"" SMALLINT, ""EditDefaultPropertiesPermiss"" SMALLINT, ""ViewLicensingPermission"" SMALLINT, ""EditLicensingPermission"" SMALLINT, ""ToggleTriggeringPermission"" SMALLINT, ""ViewDashboardPermission"" SMALLINT, ""EditDashboardPermission"" SMALLINT, ""ViewCalendarPermission"" SMALLINT, ""ViewRevisionManagementPermis"" SMALLINT, ""EditRevisionManagementPermis"" SMALLINT, ""ViewRecycleBinPermission"" SMALLINT, ""ViewCredentialsPermission"" SMALLINT, ""EditCredentialsPermission"" SMALLINT, ""ViewVaultConnectionsPermiss"" SMALLINT, ""EditVaultConnectionsPermiss"" SMALLINT, CONSTRAINT ""systempermissions_PK"" PRIMARY KEY (""ID"") ENABLE ) ";
            string apiPermissions = @"CREATE TABLE ""apipermissions"" ( ""ID"" NVARCHAR2(38) NOT NULL ENABLE, ""GroupID"" NVARCHAR2(38), ""WorkflowsListPermission"" SMALLINT, ""TasksListPermission"" SMALLINT, ""ProcessesListPermission"" SMALLINT, ""TriggersListPermission"" SMALLINT, ""FoldersListPermission"" SMALLINT, ""UsersListPermission"" SMALLINT, ""UserGroupsListPermission"" SMALLINT, ""AgentsListPermission"" SMALLINT, ""AgentGroupsListPermission"" SMALLINT, CONSTRAINT ""apipermissions_PK"" PRIMARY KEY (""ID"") ENABLE ) ";
            string processConstructs = @"CREATE TABLE ""processconstructs"" (""ResourceID"" NVARCHAR2(38) NOT NULL ENABLE, ""CommandLine"" NCLOB, ""EnvironmentVariables"" NVARCHAR2(1024), ""WorkingDirectory"" NVARCHAR2(1024), ""RunProcessAs"" INT, CONSTRAINT ""processconstructs_PK"" PRIMARY KEY (""ResourceID"") ENABLE ) ";
            // The key constraint is named workflowitems_PK rather than after the table.
            // HorizontalPosition, VerticalPosition, Height and Width are DECIMAL(18, 0), so item
            // geometry is kept as whole numbers.
            string workflowItemConstructs = @"CREATE TABLE ""workflowitemconstructs"" (""ID"" NVARCHAR2(38) NOT NULL ENABLE, ""WorkflowID"" NVARCHAR2(38) NOT NULL ENABLE, ""Enabled"" SMALLINT, ""UseLabel"" SMALLINT, ""Label"" NVARCHAR2(128), ""HorizontalPosition"" DECIMAL(18, 0), ""VerticalPosition"" DECIMAL(18, 0), ""Height"" DECIMAL(18, 0), ""Width"" DECIMAL(18, 0), ""ItemType"" INT, ""ConstructID"" NVARCHAR2(38), ""ConstructType"" INT, ""AgentID"" NVARCHAR2(38), ""TriggerType"" INT, ""Expression"" NVARCHAR2(256), CONSTRAINT ""workflowitems_PK"" PRIMARY KEY (""ID"") ENABLE ) ";
            // WorkflowID is NOT NULL, so a link row must name its workflow. The four source and
            // destination coordinates are whole-number DECIMAL(18, 0) values, as in
            // workflowitemconstructs.
            string workflowLinkConstructs = @"CREATE TABLE ""workflowlinkconstructs"" (""ID"" NVARCHAR2(38) NOT NULL ENABLE, ""WorkflowID"" NVARCHAR2(38) NOT NULL ENABLE, ""SourceID"" NVARCHAR2(38), ""DestinationID"" NVARCHAR2(38), ""LinkType"" INT, ""ResultType"" INT, ""Value"" NCLOB, ""SourceHorizontalPosition"" DECIMAL(18, 0), ""SourceVerticalPosition"" DECIMAL(18, 0), ""DestinationHorizontalPosition"" DECIMAL(18, 0), ""DestinationVerticalPosition"" DECIMAL(18, 0), CONSTRAINT ""workflowlinks_PK"" PRIMARY KEY (""ID"") ENABLE )";
            // Oracle accepts the space in NVARCHAR2 (38), so this spelling differs from the other
            // statements without changing the column type.
            string variables = @"CREATE TABLE ""variables"" (""ID"" NVARCHAR2 (38) NOT NULL ENABLE, ""WorkflowID"" NVARCHAR2 (38) NOT NULL ENABLE, ""Name"" NVARCHAR2 (128), ""DataType"" INT, ""VariableType"" INT, ""InitialValue"" NCLOB, ""CurrentValue"" NCLOB, ""Description"" NVARCHAR2 (256), ""IsPrivate"" SMALLINT, ""IsParameter"" SMALLINT, CONSTRAINT ""variables_PK"" PRIMARY KEY (""ID"") ENABLE )";
            // The table name is workflowitempropsconstructs, shorter than the SQL dialect's
            // 32-character workflowitempropertiesconstructs; DropTables and ClearTables choose
            // between the two names through their isOracle flag. DistributionPropertiesSpecifie is
            // likewise cut to 30 characters.
            string workflowItemPropertiesConstructs = @"CREATE TABLE ""workflowitempropsconstructs"" (""ResourceID"" NVARCHAR2 (38) NOT NULL ENABLE, ""OnErrorPropertiesSpecified"" SMALLINT, ""OnBeforeErrorAction"" INT, ""BeforeRetryCount"" INT, ""BeforeRetryDelay"" INT, ""OnErrorAction"" INT, ""FailWorkflow"" SMALLINT, ""ErrorOnUnhandledFailure"" SMALLINT, ""ErrorCausesPropertiesSpecified"" SMALLINT, ""TaskDisabled"" SMALLINT, ""TaskUnbuilt"" SMALLINT, ""TaskRuntimeFailure"" SMALLINT, ""TaskTimedOut"" SMALLINT, ""TaskStopped"" SMALLINT, ""TaskAborted"" SMALLINT, ""TaskExcluded"" SMALLINT, ""TriggerDisabled"" SMALLINT, ""TriggerUnbuilt"" SMALLINT, ""TriggerEvaluationFailure"" SMALLINT, ""TriggerTimedOut"" SMALLINT, ""TriggerStopped"" SMALLINT, ""TriggerExcluded"" SMALLINT, ""AgentDisabled"" SMALLINT, ""AgentUnavailable"" SMALLINT, ""AgentStaging"" SMALLINT, ""AgentIncompatible"" SMALLINT, ""AgentExcluded"" SMALLINT, ""AgentGroupDisabled"" SMALLINT, ""AgentGroupEmpty"" SMALLINT, ""AgentGroupSubsetErrors"" INT, ""ErrorsCount"" INT, ""ErrorsPercentage"" INT, ""SubsetAgentDisabled"" SMALLINT, ""SubsetAgentUnavailable"" SMALLINT, ""SubsetAgentStaging"" SMALLINT, ""SubsetAgentIncompatible"" SMALLINT, ""SubsetAgentExcluded"" SMALLINT, ""DistributionPropertiesSpecifie"" SMALLINT, ""DistributionType"" INT, ""LastRoundRobinAgentID"" NVARCHAR2 (38), ""ConditionID"" NVARCHAR2 (38), ""Timeout"" INT, ""TimeoutUnit"" INT, ""TimeoutEnabled"" SMALLINT, ""TimeoutPropertiesSpecified"" SMALLINT, CONSTRAINT ""workflowitemproperties_PK"" PRIMARY KEY (""ResourceID"") ENABLE )";
            // The retention settings TrimTimeFrame and TrimCount, with their Instances, TaskSteps
            // and AuditEvents counterparts, are plain nullable INT columns, as are the lockout and
            // timeout settings. BlockedIPList and TimeoutUserIDs are NCLOB text.
            string serverProperties = @"CREATE TABLE ""serverproperties"" (""ID"" NVARCHAR2 (38) NOT NULL ENABLE, ""UseIPFilters"" SMALLINT, ""BlockListType"" INT, ""BlockedIPList"" NCLOB, ""DefaultIPFiltersAllow"" SMALLINT, ""UseSSL"" SMALLINT, ""CertStoreLocation"" INT, ""CertStoreName"" INT, ""CertSearchType"" INT, ""CertSearchValue"" NVARCHAR2(512), ""SMTPServer"" NVARCHAR2(256), ""SMTPPort"" INT, ""SMTPUser"" NVARCHAR2(512), ""SMTPPassword"" NVARCHAR2(512), ""ErrorNotifyEmailToAddress"" NVARCHAR2(256), ""ErrorNotifyEmailFromAddress"" NVARCHAR2(256), ""ErrorRunTaskName"" NVARCHAR2(128), ""UseLowestCompletionState"" SMALLINT, ""LowestCompletionState"" INT, ""TrimTimeFrame"" INT, ""TrimCount"" INT, ""InstancesTrimTimeFrame"" INT, ""InstancesTrimCount"" INT, ""TaskStepsTrimTimeFrame"" INT, ""TaskStepsTrimCount"" INT, ""MaxRunningWorkflows"" INT, ""WorkflowDelayAfterStartup"" INT, ""DefaultStaging"" INT, ""Versioned"" SMALLINT, ""VersionBehavior"" INT, ""VersionTrimValue"" INT, ""GlobalTriggering"" SMALLINT, ""EnableLockout"" SMALLINT, ""LockoutPeriod"" INT, ""AttemptPeriod"" INT, ""AttemptCount"" INT, ""EnableTimeout"" SMALLINT, ""TimeoutPeriod"" INT, ""TimeoutUserIDs"" NCLOB, ""DisableConcurrentLogin"" SMALLINT, ""EnableAPI"" SMALLINT, ""EnableStepLogging"" SMALLINT, ""AuditEventsTrimTimeFrame"" INT, ""AuditEventsTrimCount"" INT, CONSTRAINT ""serverproperties_PK"" PRIMARY KEY (""ID"") ENABLE )";
            // Value1 and Comment1 here correspond to Value and Comment in the SQL dialect, so a
            // query against constants must use the column names of the schema it runs on.
            string constants = @"CREATE TABLE ""constants"" (""ID"" NVARCHAR2(38) NOT NULL ENABLE, ""ParentID"" NVARCHAR2(38) NOT NULL ENABLE, ""DataType"" INT, ""Name"" NVARCHAR2(128), ""Value1"" NCLOB, ""Comment1"" NCLOB, ""IsEnabled"" SMALLINT, ""IsEncrypted"" SMALLINT, CONSTRAINT ""constants_PK"" PRIMARY KEY (""ID"") ENABLE )";
            // Value1, Comment1 and AllowedUserIDs hold up to 2000 characters here, against
            // nvarchar(4000) in the SQL dialect, so a value between 2001 and 4000 characters fits
            // only the SQL schema. The key constraint is credential_PK, singular.
            string credentials = @"CREATE TABLE ""credentials"" (""ID"" NVARCHAR2(38) NOT NULL ENABLE, ""Name"" NVARCHAR2(128), ""Value1"" NVARCHAR2(2000),""Comment1"" NVARCHAR2(2000),""IsEnabled"" SMALLINT, ""AllowedUserIDs"" NVARCHAR2(2000),CONSTRAINT ""credential_PK"" PRIMARY KEY (""ID"") ENABLE )";
            // VaultEndPoint, AuthorizationInformation, Comment1 and AllowedUserIDs have the same
            // 2000-character limit as in credentials, where the SQL dialect allows 4000. Comment1
            // again replaces the SQL dialect's Comment.
            string vaultConnections = @"CREATE TABLE ""vaultconnections"" (""ID"" NVARCHAR2(38) NOT NULL ENABLE, ""VaultType"" INT, ""VaultEndPoint"" NVARCHAR2(2000),""AuthorizationInformation"" NVARCHAR2(2000),""Name"" NVARCHAR2(128), ""Comment1"" NVARCHAR2(2000),""IsEnabled"" SMALLINT, ""AllowedUserIDs"" NVARCHAR2(2000),CONSTRAINT ""vaultconnections_PK"" PRIMARY KEY (""ID"") ENABLE )";
            string wmiTriggerConstructs = @"CREATE TABLE ""wmitriggerconstructs"" (""ResourceID"" NVARCHAR2(38) NOT NULL ENABLE, ""MachineName"" NVARCHAR2(512), ""Namespace"" NVARCHAR2(1024), ""WQLQuery"" NVARCHAR2(2000), ""UserName"" NVARCHAR2(512), ""UserPassword"" NVARCHAR2(512), ""QueryInterval"" INT, CONSTRAINT ""wmitriggers_PK"" PRIMARY KEY (""ResourceID"") ENABLE )";
            string windowTriggerConstructs = @"CREATE TABLE ""windowtriggerconstructs"" (""ResourceID"" NVARCHAR2(38) NOT NULL ENABLE, ""Action"" INT, ""Delay"" INT, ""Title"" NVARCHAR2(512), ""Class"" NVARCHAR2(512), ""Handle"" INT, ""HoldFocus"" SMALLINT, ""TriggerOnce"" SMALLINT, ""ChildWindow"" SMALLINT, ""ContainsControls"" SMALLINT, CONSTRAINT ""windowtrigger_PK"" PRIMARY KEY (""ResourceID"") ENABLE )";
            string startupTriggerConstructs = @"CREATE TABLE ""startuptriggerconstructs"" (""ResourceID"" NVARCHAR2(38) NOT NULL ENABLE, ""ServiceStarts"" SMALLINT, ""Users"" NVARCHAR2(2000), CONSTRAINT ""startuptrigger_PK"" PRIMARY KEY (""ResourceID"") ENABLE )";
            string snmpTriggerConstructs = @"CREATE TABLE ""snmptriggerconstructs"" (""ResourceID"" NVARCHAR2(38) NOT NULL ENABLE, ""IPStart"" NVARCHAR2(64), ""IPEnd"" NVARCHAR2(64), ""Community"" NVARCHAR2(256), ""Enterprise"" NVARCHAR2(256), ""GenericType"" INT, ""SpecificType"" NVARCHAR2(64), ""OIDStringNotation"" SMALLINT, ""TimeTickStringNotation"" SMALLINT, ""AcceptUnathenticatedTrap"" SMALLINT, CONSTRAINT ""snmptrigger_PK"" PRIMARY KEY (""ResourceID"") ENABLE )";
            string eventLogTriggerConstructs = @"CREATE TABLE ""eventlogtriggerconstructs"" (""ResourceID"" NVARCHAR2(38) NOT NULL ENABLE, ""LogType"" NVARCHAR2(128), ""EventSource"" NVARCHAR2(128), ""EventType"" INT, ""EventCategory"" NVARCHAR2(128), ""EventDescription"" NVARCHAR2(1024), CONSTRAINT ""eventtrigger_PK"" PRIMARY KEY (""ResourceID"") ENABLE )";
            string serviceTriggerConstructs = @"CREATE TABLE ""servicetriggerconstructs"" (""ResourceID"" NVARCHAR2(38) NOT NULL ENABLE, ""Action"" INT, ""ServiceName"" NVARCHAR2(1024), ""Exclude"" NVARCHAR2(1024), ""Started"" SMALLINT, CONSTRAINT ""servicetrigger_PK"" PRIMARY KEY (""ResourceID"") ENABLE )";
            // NextLaunchDate, StartTime, EndTime and LastLaunchDate are NVARCHAR2 text rather than
            // DATE, so the database compares them as strings, not as points in time. Days, Months
            // and Holidays are text up to 1024 characters.
            string scheduleTriggerConstructs = @"CREATE TABLE ""scheduletriggerconstructs"" (""ResourceID"" NVARCHAR2(38) NOT NULL ENABLE, ""ScheduleType"" INT, ""Possible"" SMALLINT, ""NextLaunchDate"" NVARCHAR2(128), ""Frequency"" NVARCHAR2(16), ""MonthInterval"" INT, ""Measure"" INT, ""StartTime"" NVARCHAR2(128), ""OnTaskLate"" INT, ""Reschedule"" INT, ""EndTime"" NVARCHAR2(128), ""LastLaunchDate"" NVARCHAR2(128), ""Days"" NVARCHAR2(1024), ""Months"" NVARCHAR2(1024), ""Holidays"" NVARCHAR2(1024), CONSTRAINT ""scheduletrigger_PK"" PRIMARY KEY (""ResourceID"") ENABLE )";
            string fileTriggerConstructs = @"CREATE TABLE ""filetriggerconstructs"" (""ResourceID"" NVARCHAR2(38) NOT NULL ENABLE, ""Folder"" NVARCHAR2(1024), ""SubFolders"" SMALLINT, ""WaitForAccess"" SMALLINT, ""PollingInterval"" INT, ""FileAdded"" SMALLINT, ""FileRemoved"" SMALLINT, ""FileRenamed"" SMALLINT, ""FileModified"" SMALLINT, ""FileCount"" INT, ""FileSize"" INT, ""FolderSize"" INT, ""Include"" NVARCHAR2(1024), ""Exclude"" NVARCHAR2(1024), ""UserMode"" INT, ""Username"" NVARCHAR2(512), ""Password"" NVARCHAR2(512), ""Domain"" NVARCHAR2(128), ""FolderAdded"" SMALLINT, ""FolderRemoved"" SMALLINT, ""FolderRenamed"" SMALLINT, ""FolderModified"" SMALLINT, ""FolderCount"" INT, CONSTRAINT ""filetrigger_PK"" PRIMARY KEY (""ResourceID"") ENABLE )";
            string idleTriggerConstructs = @"CREATE TABLE ""idletriggerconstructs"" (""ResourceID"" NVARCHAR2(38) NOT NULL ENABLE, ""Delay"" INT, ""TimeMeasure"" INT, CONSTRAINT ""idletrigger_PK"" PRIMARY KEY (""ResourceID"") ENABLE )";
            string processTriggerConstructs = @"CREATE TABLE ""processtriggerconstructs"" (""ResourceID"" NVARCHAR2(38) NOT NULL ENABLE, ""Action"" INT, ""ProcessName"" NVARCHAR2(1024), ""Exclude"" NVARCHAR2(1024), ""TriggerOnce"" SMALLINT, ""Started"" SMALLINT, CONSTRAINT ""processtrigger_PK"" PRIMARY KEY (""ResourceID"") ENABLE )";
            string performanceTriggerConstructs = @"CREATE TABLE ""performancetriggerconstructs"" (""ResourceID"" NVARCHAR2(38) NOT NULL ENABLE, ""CategoryName"" NVARCHAR2(1024), ""CounterName"" NVARCHAR2(1024), ""InstanceName"" NVARCHAR2(1024), ""MachineName"" NVARCHAR2(1024), ""Operator"" INT, ""Amount"" INT, ""TimePeriod"" INT, ""TimePeriodUnit"" INT, ""AnyProcessInApp"" SMALLINT, ""AnyThreadInProcess"" SMALLINT, ""AnyThreadInstanceInApp"" SMALLINT, ""TimePeriodString"" NVARCHAR2(32), CONSTRAINT ""perftrigger_PK"" PRIMARY KEY (""ResourceID"") ENABLE )";
            string keyTriggerConstructs = @"CREATE TABLE ""keytriggerconstructs"" (""ResourceID"" NVARCHAR2(38) NOT NULL ENABLE, ""KeyType"" INT, ""KeyCombo"" NVARCHAR2(32), ""EraseText"" SMALLINT, ""PassThrough"" SMALLINT, ""Process"" NVARCHAR2(1024), ""Foreground"" SMALLINT, CONSTRAINT ""keytrigger_PK"" PRIMARY KEY (""ResourceID"") ENABLE )";
            // Xpos and Ypos are text of up to 16 characters rather than numbers. WindowTriggerID
            // is NOT NULL, so every control row names a window trigger.
            string windowControls = @"CREATE TABLE ""windowcontrols"" (""ID"" NVARCHAR2(38) NOT NULL ENABLE, ""WindowTriggerID"" NVARCHAR2(38) NOT NULL ENABLE, ""Name"" NVARCHAR2(512), ""Class"" NVARCHAR2(512), ""Value"" NVARCHAR2(512), ""Type"" NVARCHAR2(512), ""Xpos"" NVARCHAR2(16), ""Ypos"" NVARCHAR2(16), ""CheckName"" SMALLINT, ""CheckClass"" SMALLINT, ""CheckValue"" SMALLINT, ""CheckType"" SMALLINT, ""CheckPosition"" SMALLINT, CONSTRAINT ""windowcontrols_PK"" PRIMARY KEY (""ID"") ENABLE )";
            string snmpCredentials = @"CREATE TABLE ""snmpcredentials"" (""ID"" NVARCHAR2(38) NOT NULL ENABLE,""SNMPTriggerID"" NVARCHAR2(38), ""Username"" NVARCHAR2(512), ""AuthenticationPassword"" NVARCHAR2(512), ""PrivacyPassword"" NVARCHAR2(512), ""EncryptionAlgorithm"" INT, ""AuthenticationAlgorithm"" INT, CONSTRAINT ""snmpcreds_PK"" PRIMARY KEY (""ID"") ENABLE )";
            string excludeSchedules = @"CREATE TABLE ""excludeschedules"" (""ID"" NVARCHAR2(38) NOT NULL ENABLE, ""ConstructID"" NVARCHAR2(38), ""ScheduleType"" INT, ""Day"" NVARCHAR2(64), ""StartTime"" NVARCHAR2(128), ""EndTime"" NVARCHAR2(128), ""HolidayCountry"" NVARCHAR2(64), ""Frequency"" NVARCHAR2(64), ""Scalar"" INT, ""Weeks"" NVARCHAR2(512), ""Months"" NVARCHAR2(512), ""RemoveID"" NVARCHAR2(38), ""SourceType"" INT, CONSTRAINT ""excludeschedules_PK"" PRIMARY KEY (""ID"") ENABLE )";
            string snapshots = @"CREATE TABLE ""snapshots"" (""ID"" NVARCHAR2(38) NOT NULL ENABLE, ""ResourceID"" NVARCHAR2(38), ""ResourceName"" NVARCHAR2(256), ""ResourceParentID"" NVARCHAR2(38), ""ResourceType"" INT, ""ArchivedOn"" DATE, ""ArchivedBy"" NVARCHAR2(38), ""Version"" INT, ""Snapshot"" NCLOB, ""Comments"" NCLOB, ""Successes"" INT, ""Failures"" INT, ""RecycleBin"" SMALLINT, ""LockedBy"" NVARCHAR2(38), CONSTRAINT ""snapshots_PK"" PRIMARY KEY (""ID"") ENABLE )";
            // Apart from ID, no column in notifications is NOT NULL, so a row may leave every
            // setting null.
            string notifications = @"CREATE TABLE  ""notifications"" ( ""ID"" NVARCHAR2(38) NOT NULL ENABLE, ""ParentID"" NVARCHAR2(38), ""EmailProtocol"" INT, ""Server"" NVARCHAR2(256), ""UserName"" NVARCHAR2(512), ""Password"" NVARCHAR2(512), ""DomainName"" NVARCHAR2(128), ""AuthenticationType"" NVARCHAR2(128), ""UserAgent"" NVARCHAR2(128), ""Timeout"" INT, ""IgnoreServerCertificate"" SMALLINT, ""Port"" INT, ""Certificate"" NVARCHAR2(256), ""Passphrase"" NVARCHAR2(512), ""Security"" INT, ""DisableChunkingPipelining"" SMALLINT, ""Protocol"" INT, ""EmailAddress"" NVARCHAR2(128), ""Url"" NVARCHAR2(256), ""UseAutoDiscovery"" SMALLINT, ""Version"" INT, ""ProxyServer"" NVARCHAR2(128), ""ProxyType"" INT, ""ProxyUsername"" NVARCHAR2(512), ""ProxyPassword"" NVARCHAR2(512), ""ProxyPort"" INT, ""TenantID"" NVARCHAR2(256), ""ClientID"" NVARCHAR2(256), ""ClientSecret"" NVARCHAR2(256), CONSTRAINT ""notifications_PK"" PRIMARY KEY (""ID"") ENABLE ) ";
            string databaseTriggerConstructs = @"CREATE TABLE ""databasetriggerconstructs"" (""ResourceID"" NVARCHAR2(38) NOT NULL ENABLE, ""DatabaseType"" INT, ""Server"" NVARCHAR2(128), ""Username"" NVARCHAR2(512), ""Password"" NVARCHAR2(512), ""DatabaseToMonitor"" NVARCHAR2(128), ""TableToMonitor"" NVARCHAR2(128), ""NotificationPort"" INT, ""OnInsert"" SMALLINT, ""OnDelete"" SMALLINT, ""OnUpdate"" SMALLINT, ""OnCreate"" SMALLINT, ""OnDrop"" SMALLINT, ""OnAlter"" SMALLINT, ""UseWindowsAuth"" SMALLINT, CONSTRAINT ""databasetrigger_PK"" PRIMARY KEY (""ResourceID"") ENABLE )";
            string sharepointTriggerConstructs = @"CREATE TABLE ""sharepointtriggerconstructs"" (""ResourceID"" NVARCHAR2(38) NOT NULL ENABLE, ""SiteURL"" NVARCHAR2(255), ""Scope"" INT, ""List"" NVARCHAR2(255), ""UserMode"" INT, ""UserName"" NVARCHAR2(512), ""Password"" NVARCHAR2(512), ""Domain"" NVARCHAR2(255), ""ItemAdded"" SMALLINT, ""ItemUpdated"" SMALLINT, ""ItemDeleted"" SMALLINT, ""ItemCheckedIn"" SMALLINT, ""ItemCheckedOut"" SMALLINT, ""ItemUnCheckedOut"" SMALLINT, ""ItemFileMoved"" SMALLINT, ""ItemAttachmentAdded"" SMALLINT, ""ItemAttachmentDeleted"" SMALLINT, ""FieldAdded"" SMALLINT, ""FieldUpdated"" SMALLINT, ""FieldDeleted"" SMALLINT, ""EmailReceived"" SMALLINT, ""WorkflowStarted"" SMALLINT, ""WorkflowPostponed"" SMALLINT, ""WorkflowCompleted"" SMALLINT, ""ListAdded"" SMALLINT, ""ListDeleted"" SMALLINT, ""GroupAdded"" SMALLINT, ""GroupUpdated"" SMALLINT, ""GroupDeleted"" SMALLINT, ""GroupUserAdded"" SMALLINT, ""GroupUserDeleted"" SMALLINT, ""RoleDefinitionAdded"" SMALLINT, ""RoleDefinitionUpdated"" SMALLINT, ""RoleDefinitionDeleted"" SMALLINT, ""RoleAssignmentAdded"" SMALLINT, ""RoleAssignmentDeleted"" SMALLINT, CONSTRAINT ""sharepointtrigger_PK"" PRIMARY KEY (""ResourceID"") ENABLE )";
            // taskstepevents puts RowID1 first, again with no automatic numbering in this dialect.
            // StepNumber is INT and the two text columns hold up to 1024 characters.
            string taskStepEvents = @"CREATE TABLE ""taskstepevents"" ( ""RowID1"" INT NOT NULL ,""ID"" NVARCHAR2(38) NOT NULL ENABLE, ""InstanceID"" NVARCHAR2(38), ""AgentID"" NVARCHAR2(38), ""ConstructID"" NVARCHAR2(38), ""LastChanged"" DATE, ""FunctionName"" NVARCHAR2(1024), ""StepDescription"" NVARCHAR2(1024), ""StepNumber"" INT, CONSTRAINT ""taskstepevents_PK"" PRIMARY KEY (""ID"") ENABLE ) ";
            // Port and ProxyPort are text columns here, while notifications stores Port and
            // ProxyPort as INT.
            string emailTriggerConstructs = @"CREATE TABLE ""emailtriggerconstructs"" (""ResourceID"" NVARCHAR2(38) NOT NULL ENABLE, ""ConnectionType"" INT, ""EmailAddress"" NVARCHAR2(256), ""ProtocolType"" INT, ""HttpProtocol"" INT, ""UseHTTP"" SMALLINT, ""Server"" NVARCHAR2(256), ""Port"" NVARCHAR2(256), ""Security"" INT, ""Certificate"" NVARCHAR2(256), ""CertificatePath"" NVARCHAR2(256), ""Passphrase"" NVARCHAR2(512), ""IgnoreCertificate"" SMALLINT, ""WebDavAuthentication"" INT, ""MailBoxURL"" NVARCHAR2(256), ""HasMailBoxURL"" SMALLINT, ""AuthType"" NVARCHAR2(256), ""UserName"" NVARCHAR2(512), ""Password"" NVARCHAR2(512), ""DomainName"" NVARCHAR2(256), ""UseNTLM"" SMALLINT, ""UseForm"" SMALLINT, ""AutoDiscover"" SMALLINT, ""EWSUseDefault"" SMALLINT, ""ExternalEWSUrl"" NVARCHAR2(256), ""ExchangeVersion"" NVARCHAR2(256), ""AuthenticationType"" NVARCHAR2(256), ""AllowRedirection"" SMALLINT, ""CurrentFolder"" NVARCHAR2(256), ""Impersonate"" SMALLINT, ""ProxyType"" INT, ""ProxyServer"" NVARCHAR2(256), ""ProxyPort"" NVARCHAR2(256), ""ProxyUserName"" NVARCHAR2(512), ""ProxyPassword"" NVARCHAR2(512), ""UseAutoDiscovery"" SMALLINT, ""IgnoreServerCertificate"" SMALLINT, ""UserAgent"" NVARCHAR2(256), ""PollingInterval"" INT, ""EmailFilterType"" INT, ""TenantId"" NVARCHAR2(256), ""ClientId"" NVARCHAR2(256), ""ClientSecret"" NVARCHAR2(256), CONSTRAINT ""emailtriggerconstruct_PK"" PRIMARY KEY (""ResourceID"") ENABLE )";
            string emailFilters = @"CREATE TABLE ""emailfilters"" (""ID"" NVARCHAR2(38) NOT NULL ENABLE, ""EmailTriggerID"" NVARCHAR2(38) NOT NULL ENABLE, ""FieldName"" NVARCHAR2(256), ""FieldValue"" NVARCHAR2(256), ""Operator"" NVARCHAR2(256), CONSTRAINT ""emailfilter_PK"" PRIMARY KEY (""ID"") ENABLE )";
            // The dictionary key is idx_instances but the index itself is named idx_index, so a
            // DROP INDEX has to use idx_index. Both dialects use the same names.
            string idx_instances = @"create index ""idx_index"" on ""instances""(""InstanceID"")";
            // Together with idx2 on StartDateTime alone and idx3 on ConstructID alone,
            // executionevents gets three indexes over these two columns.
            string idx1_executionevents = @"create index ""idx1_executionevents"" on ""executionevents""(""StartDateTime"" ASC, ""ConstructID"")";
            string idx2_executionevents = @"create index ""idx2_executionevents"" on ""executionevents""(""StartDateTime"" ASC)";
            string idx3_executionevents = @"create index ""idx3_executionevents"" on ""executionevents""(""ConstructID"")";

            // Dictionary.Add throws ArgumentException on a repeated key, so each new statement
            // needs its own key. Keys are logical names and need not match the table name; for
            // example, WorkflowItemPropertiesConstructs maps to workflowitempropsconstructs.
            commands.Add("AutomateConstructs", automateConstructs);
            commands.Add("AgentConstructs", agentConstructs);
            commands.Add("AgentGroupConstructs", agentGroupConstructs);
            commands.Add("AgentPropertiesConstructs", agentPropertiesConstructs);
            commands.Add("BPASystem", bpaSystem);
            commands.Add("ExecutionEvents", executionEvents);
            commands.Add("FolderConstructs", folderConstructs);
            commands.Add("GeneralEvents", generalEvents);
            commands.Add("ItemPermissions", itemPermissions);
            commands.Add("ProcessConstructs", processConstructs);
            commands.Add("SystemPermissions", systemPermissions);
            commands.Add("TaskConstructs", taskConstructs);
            commands.Add("TaskPropertiesConstructs", taskPropertiesConstructs);
            commands.Add("TriggerConstructs", triggerConstructs);
            commands.Add("UserConstructs", userConstructs);
            commands.Add("UserGroupConstructs", userGroupConstructs);
            commands.Add("Variables", variables);
            commands.Add("WorkflowConstructs", workflowConstructs);
            commands.Add("WorkflowItemConstructs", workflowItemConstructs);
            commands.Add("WorkflowItemPropertiesConstructs", workflowItemPropertiesConstructs);
            commands.Add("WorkflowLinkConstructs", workflowLinkConstructs);
            commands.Add("WorkflowPropertiesConstructs", workflowPropertiesConstructs);
            commands.Add("ServerProperties", serverProperties);
            commands.Add("Constants", constants);
            commands.Add("Credentials", credentials);
            commands.Add("VaultConnections", vaultConnections);
            commands.Add("WMITriggerConstructs", wmiTriggerConstructs);
            commands.Add("WindowTriggerConstructs", windowTriggerConstructs);
            commands.Add("StartupTriggerConstructs", startupTriggerConstructs);
            commands.Add("SNMPTriggerConstructs", snmpTriggerConstructs);
            commands.Add("EventLogTriggerConstructs", eventLogTriggerConstructs);
            commands.Add("ServiceTriggerConstructs", serviceTriggerConstructs);
            commands.Add("ScheduleTriggerConstructs", scheduleTriggerConstructs);
            commands.Add("FileTriggerConstructs", fileTriggerConstructs);
            commands.Add("IdleTriggerConstructs", idleTriggerConstructs);
            commands.Add("ProcessTriggerConstructs", processTriggerConstructs);
            commands.Add("PerformanceTriggerConstructs", performanceTriggerConstructs);
            commands.Add("KeyTriggerConstructs", keyTriggerConstructs);
            commands.Add("WindowControls", windowControls);
            commands.Add("SNMPCredentials", snmpCredentials);
            commands.Add("ExcludeSchedules", excludeSchedules);
            commands.Add("Snapshots", snapshots);
            commands.Add("Notifications", notifications);
            commands.Add("DatabaseTriggerConstructs", databaseTriggerConstructs);
            commands.Add("SharePointTriggerConstructs", sharepointTriggerConstructs);
            commands.Add("Instances", instances);
            commands.Add("ApiPermissions", apiPermissions);
            commands.Add("TaskStepEvents", taskStepEvents);
            commands.Add("EmailTriggerConstructs", emailTriggerConstructs);
            commands.Add("EmailFilters", emailFilters);
            // The index statements are added after every table, including instances and
            // executionevents, which they reference. An index that ran before its table would
            // fail; CreateTables would catch and log the failure and carry on, leaving the index
            // missing without an error reaching the caller.
            commands.Add("idx_instances", idx_instances);
            commands.Add("idx1_executionevents", idx1_executionevents);
            commands.Add("idx2_executionevents", idx2_executionevents);
            commands.Add("idx3_executionevents", idx3_executionevents);

            // The caller owns the returned dictionary; changing it does not affect later calls,
            // which each build a new one.
            return commands;
        }

        #endregion

        #region SQL

        /// <summary>
        /// Same flattening as the Oracle wrapper, for the SQL dialect. CreateTables uses this list
        /// for SQL Server, OLE DB and MySQL connections.
        /// </summary>
        private static List<string> GetTableCreationCommandsSQL()
        {
            List<string> commands = new List<string>();
            Dictionary<string, string> tables = GetTableCreationCommands_SQL();
            foreach (string sql in tables.Values)
                commands.Add(sql);
            return commands;
        }

        /// <summary>
        /// Returns a new dictionary of the same fifty tables and four indexes under the same keys,
        /// written with unquoted names and SQL Server types such as nvarchar, ntext, datetime and
        /// IDENTITY. The MySQL path also starts from this text, and ConvertToMYSQLSyntax rewrites
        /// each statement.
        /// </summary>
        public static Dictionary<string, string> GetTableCreationCommands_SQL()
        {
            Dictionary<string, string> commands = new Dictionary<string, string>();
            // Notes and ResultText are ntext with a space on each side, the exact pattern
            // ConvertToMYSQLSyntax replaces for MySQL. Empty appears unquoted, and the MySQL
            // conversion wraps it in backticks only for this statement.
            string automateConstructs = @"CREATE TABLE automateconstructs(ResourceID nvarchar (38) NOT NULL ,ResourceName nvarchar (256) DEFAULT NULL ,ParentID nvarchar (38) DEFAULT NULL ,ResourceType int NOT NULL ,CompletionState int NOT NULL ,Notes ntext DEFAULT NULL ,CreatedBy nvarchar (38) NOT NULL ,CreatedOn datetime NOT NULL ,ModifiedOn datetime NULL ,LastModifiedOn datetime NULL ,Version int NOT NULL ,VersionDate datetime NOT NULL ,Empty smallint NOT NULL ,Enabled smallint NOT NULL ,Removed smallint NOT NULL ,ResultCode int DEFAULT NULL ,ResultText ntext DEFAULT NULL ,StartedOn datetime DEFAULT NULL ,EndedOn datetime DEFAULT NULL ,LockedBy nvarchar (38) DEFAULT NULL ,SuccessCount int DEFAULT NULL ,FailureCount int DEFAULT NULL ,PRIMARY KEY (ResourceID) )";
            string agentConstructs = @"CREATE TABLE agentconstructs(ResourceID nvarchar (38) NOT NULL ,IDWhenLastConnected nvarchar (38) DEFAULT NULL ,VersionWhenLastConnected nvarchar (16) DEFAULT NULL ,MachineNameWhenLastConnected nvarchar (128) DEFAULT NULL ,AgentType int DEFAULT NULL ,Blocked smallint DEFAULT NULL , AgentUpgradeStep int DEFAULT NULL , SubstitutionID nvarchar (38) DEFAULT NULL, PRIMARY KEY (ResourceID) )";
            // LoadManagementPropertiesSpecified and TaskIsolationPropertiesSpecified appear in
            // full here; the Oracle dialect cuts them. ConstantsXML and SqlConnectionConstantsXML
            // are ntext and become longtext for MySQL.
            string agentPropertiesConstructs = @"CREATE TABLE agentpropertiesconstructs(ResourceID nvarchar (38) NOT NULL ,DefaultRunAsUserName nvarchar (512) DEFAULT  NULL ,DefaultRunAsPassword nvarchar (512) DEFAULT  NULL ,DefaultRunAsDomain nvarchar (128) DEFAULT  NULL ,LogonScript nvarchar (128) DEFAULT  NULL ,UnlockScript nvarchar (128) DEFAULT  NULL ,LogonScriptKeystrokeDelay int DEFAULT  NULL ,EnableSAS smallint DEFAULT NULL ,DefaultUserPropertiesSpecified smallint DEFAULT  NULL ,ShowRunningTaskWindow smallint DEFAULT  NULL ,RunningTaskWindowWithTitleBar smallint DEFAULT  NULL ,RunningTaskOnTop smallint DEFAULT  NULL ,RunningTaskWindowTransparent smallint DEFAULT  NULL ,UseInterruptHotkey smallint DEFAULT  NULL ,InterruptHotkey nvarchar (128) DEFAULT  NULL ,ShowTrayIcon int DEFAULT  NULL ,ShowTrayIconMenu smallint DEFAULT  NULL ,IndicatorsPropertiesSpecified smallint DEFAULT  NULL ,MIBLocation nvarchar (128) DEFAULT  NULL ,SNMPTrapPort int DEFAULT  NULL ,SNMPPropertiesSpecified smallint DEFAULT  NULL ,AgentPort int DEFAULT  NULL ,TaskCacheFilePath nvarchar (128) DEFAULT  NULL ,DisableForegroundTimeout smallint DEFAULT  NULL ,EventMonitorAutoStartMode int DEFAULT  NULL ,TerminalServicesUser nvarchar (128) DEFAULT  NULL ,AgentUpgradeTimeout int DEFAULT  NULL ,SystemPropertiesSpecified smallint DEFAULT  NULL ,SMTPServer nvarchar (128) DEFAULT  NULL ,SMTPPort int DEFAULT  NULL ,SMTPUser nvarchar (512) DEFAULT  NULL ,SMTPPassword nvarchar (512) DEFAULT  NULL ,SMTPPropertiesSpecified smallint DEFAULT  NULL ,SocksType int DEFAULT  NULL ,ProxyHost nvarchar (128) DEFAULT  NULL ,ProxyPort int DEFAULT  NULL ,ProxyUserID nvarchar (512) DEFAULT  NULL ,ProxyPassword nvarchar (512) DEFAULT  NULL ,ProxyPropertiesSpecified smallint DEFAULT  NULL ,UseLowestCompletionState smallint DEFAULT  NULL ,LowestCompletionState int DEFAULT  NULL ,StagingPropertiesSpecified smallint DEFAULT  NULL ,MaxRunningTasks int DEFAULT  NULL ,TaskTimeout int DEFAULT  NULL ,LoadManagementPropertiesSpecified smallint DEFAULT  NULL ,TaskIsolation int DEFAULT  NULL ,TaskIsolationPropertiesSpecified smallint DEFAULT  NULL ,ConstantsXML ntext DEFAULT NULL ,SqlConnectionConstantsXML ntext DEFAULT NULL ,PrelogonKeystrokes nvarchar (1024),MonitorAgentConnection smallint DEFAULT  NULL ,PRIMARY KEY (ResourceID) )";
            // RowID is IDENTITY(1,1): the server numbers rows 1, 2, 3 and so on, so inserts leave
            // it out, while ID stays the primary key. ConvertToMYSQLSyntax matches the exact text
            // RowID int IDENTITY(1,1) NOT NULL , including the space before the comma;
            // reformatting it here would leave IDENTITY in the MySQL statement.
            string executionEvents = @"CREATE TABLE executionevents(ID nvarchar (38) NOT NULL ,ConstructID nvarchar (38) NOT NULL ,StartDateTime datetime  NOT NULL ,EndDateTime datetime  DEFAULT  NULL ,ResultCode int NOT NULL ,ResultText ntext  NOT NULL ,InstanceID nvarchar (38) DEFAULT  NULL ,AgentID nvarchar (38) DEFAULT  NULL ,RowID int IDENTITY(1,1) NOT NULL ,TransactionID nvarchar (38) DEFAULT  NULL ,WorkflowInstanceID nvarchar (38) DEFAULT  NULL ,UserID nvarchar (38) DEFAULT  NULL ,PRIMARY KEY (ID) )";
            // Status, ResultCode, ResultText, Scheduled, Reactive and TriggerType are NOT NULL in
            // this dialect, so every insert must supply them. The identity RowID leads the column
            // list and still matches the MySQL replacement text.
            string instances = @"CREATE TABLE instances(RowID int IDENTITY(1,1) NOT NULL ,ID nvarchar (38) NOT NULL ,InstanceID nvarchar (38) ,TransactionID nvarchar (38) ,WorkflowInstanceID nvarchar (38) ,ConstructID nvarchar (38) ,ConstructType int ,ConstructName nvarchar (256) ,ConstructPath nvarchar (1024) ,AgentID nvarchar (38) ,AgentName nvarchar (256) ,AgentPath nvarchar (1024) ,StartDateTime datetime ,EndDateTime datetime ,Duration bigint ,LastChanged datetime ,Status int NOT NULL ,ResultCode int NOT NULL ,ResultText ntext  NOT NULL ,Scheduled smallint NOT NULL ,Reactive smallint NOT NULL ,UserID nvarchar (38) DEFAULT  NULL ,UserName nvarchar (256) DEFAULT NULL ,UserPath nvarchar (1024) DEFAULT NULL ,TriggerID nvarchar (38) DEFAULT  NULL ,TriggerType int NOT NULL ,TriggerName nvarchar (256) DEFAULT NULL ,TriggerPath nvarchar (1024) DEFAULT NULL ,PRIMARY KEY (ID) )";
            string folderConstructs = @"CREATE TABLE folderconstructs(ResourceID nvarchar (38) NOT NULL ,PRIMARY KEY (ResourceID) )";
            // The session column is SessionID here and SessionID1 in the Oracle dialect. RowID
            // sits near the end and carries the same identity text the MySQL conversion rewrites.
            string generalEvents = @"CREATE TABLE generalevents(ID nvarchar (38) NOT NULL ,EventDateTime datetime  NOT NULL ,EventType int NOT NULL ,EventText ntext DEFAULT NULL ,UserID nvarchar (38) DEFAULT  NULL ,PrimaryConstructID nvarchar (38) DEFAULT  NULL ,Data ntext DEFAULT NULL ,StatusType int DEFAULT  NULL ,RowID int IDENTITY(1,1) NOT NULL ,SessionID nvarchar (38) DEFAULT  NULL ,PRIMARY KEY (ID) )";
            string taskConstructs = @"CREATE TABLE taskconstructs(ResourceID nvarchar (38) NOT NULL ,AML ntext DEFAULT NULL ,PRIMARY KEY (ResourceID) )";
            string taskPropertiesConstructs = @"CREATE TABLE taskpropertiesconstructs(ResourceID nvarchar (38) NOT NULL ,OnLogged int DEFAULT  NULL ,OnLogoff int DEFAULT  NULL ,OnLocked int DEFAULT  NULL ,UseLogonDefault smallint DEFAULT  NULL ,LogonUsername nvarchar (512) DEFAULT  NULL ,LogonPassword nvarchar (512) DEFAULT  NULL ,LogonDomain nvarchar (128) DEFAULT  NULL ,RunAsElevated smallint DEFAULT  NULL ,LogonPropertiesSpecified smallint DEFAULT  NULL ,ConcurrencyType int DEFAULT  NULL ,PriorityAction int DEFAULT  NULL ,PriorityWaitTimeOut int DEFAULT  NULL ,TaskFailureAction int DEFAULT  NULL ,PriorityPropertiesSpecified smallint DEFAULT  NULL ,ErrorNotifyEmailToAddress nvarchar (128) DEFAULT  NULL ,ErrorNotifyEmailFromAddress nvarchar (128) DEFAULT  NULL ,ErrorRunTaskName nvarchar (128) DEFAULT  NULL ,ErrorNotificationPropertiesSpecified smallint DEFAULT  NULL ,TaskExecutionSpeed int DEFAULT  NULL ,CanStopTask smallint DEFAULT  NULL ,ExecutionPropertiesSpecified smallint DEFAULT  NULL ,IsolationOverride int DEFAULT  NULL ,IsolationPropertiesSpecified smallint DEFAULT  NULL ,MaxTaskInstances int DEFAULT  NULL ,TaskTimeout int DEFAULT  NULL ,PRIMARY KEY (ResourceID) )";
            string triggerConstructs = @"CREATE TABLE triggerconstructs(ResourceID nvarchar (38) NOT NULL ,TriggerType int NOT NULL ,Wait smallint NOT NULL ,IgnoreExistingCondition smallint NOT NULL ,Timeout int NOT NULL ,TimeoutUnit int NOT NULL ,TriggerAfter int NOT NULL ,PRIMARY KEY (ResourceID) )";
            // Username, Password and RoleType are NOT NULL, so a user row must carry all three;
            // LockedOutOn is a nullable datetime.
            string userConstructs = @"CREATE TABLE userconstructs(ResourceID nvarchar (38) NOT NULL ,Username nvarchar (512) NOT NULL ,Password nvarchar (512) NOT NULL ,RoleType int NOT NULL ,WorkflowFolderID nvarchar (38) ,TaskFolderID nvarchar (38) ,ConditionFolderID nvarchar (38) ,ProcessFolderID nvarchar (38) ,LockedOutOn datetime ,PRIMARY KEY (ResourceID) )";
            // ZoomFactor is decimal(18, 0), so only whole numbers are kept, as in the Oracle
            // dialect.
            string workflowConstructs = @"CREATE TABLE workflowconstructs(ResourceID nvarchar (38) NOT NULL ,ZoomFactor decimal (18, 0) NULL ,LinkType int DEFAULT NULL ,PRIMARY KEY (ResourceID) )";
            string workflowPropertiesConstructs = @"CREATE TABLE workflowpropertiesconstructs(ResourceID nvarchar (38) NOT NULL ,DefaultAgentID nvarchar (38) DEFAULT  NULL ,DefaultAgentPropertiesSpecified smallint DEFAULT  NULL ,ErrorNotifyEmailToAddress nvarchar (128) DEFAULT  NULL ,ErrorNotifyEmailFromAddress nvarchar (128) DEFAULT  NULL ,ErrorRunTaskName nvarchar (128) DEFAULT  NULL ,ErrorNotificationPropertiesSpecified smallint DEFAULT  NULL ,Timeout int DEFAULT  NULL ,TimeoutUnit int DEFAULT  NULL ,TimeoutEnabled smallint DEFAULT  NULL ,TimeoutPropertiesSpecified smallint DEFAULT  NULL ,ResumeFromFailure smallint NULL ,DisableOnFailure smallint NULL ,RetryOnFailure smallint NULL ,RetryCount int NULL ,RetryDelay int NULL ,ConcurrencyType int DEFAULT  NULL ,PriorityAction int DEFAULT  NULL ,PriorityWaitTimeOut int DEFAULT  NULL ,WorkflowFailureAction int DEFAULT  NULL ,MaxWorkflowInstances int DEFAULT  NULL ,PriorityPropertiesSpecified smallint DEFAULT  NULL ,PRIMARY KEY (ResourceID) )";
            string bpaSystem = @"CREATE TABLE bpasystem(ID nvarchar (38) NOT NULL ,SchemaVersion nvarchar (16) NULL ,PRIMARY KEY (ID) )";
            // AgentIDs is ntext NOT NULL, so an agent group row must carry a value there, whereas
            // the Oracle schema allows null. usergroupconstructs below follows the same rule for
            // UserIDs.
            string agentGroupConstructs = @"CREATE TABLE agentgroupconstructs(ResourceID nvarchar (38) NOT NULL ,AgentIDs ntext  NOT NULL ,PRIMARY KEY (ResourceID) )";
            string userGroupConstructs = @"CREATE TABLE usergroupconstructs(ResourceID nvarchar (38) NOT NULL ,UserIDs ntext  NOT NULL ,PRIMARY KEY (ResourceID) )";
            string itemPermissions = @"CREATE TABLE itempermissions(ID nvarchar (38) NOT NULL ,ConstructID nvarchar (38) DEFAULT  NULL ,GroupID nvarchar (38) DEFAULT  NULL ,CreatePermission smallint DEFAULT  NULL ,ReadPermission smallint DEFAULT  NULL ,EditPermission smallint DEFAULT  NULL ,DeletePermission smallint DEFAULT  NULL ,MovePermission smallint DEFAULT  NULL ,EnablePermission smallint DEFAULT  NULL ,RunPermission smallint DEFAULT  NULL ,StopPermission smallint DEFAULT  NULL ,ImportPermission smallint DEFAULT  NULL ,ExportPermission smallint DEFAULT  NULL ,StagingPermission smallint DEFAULT  NULL ,AssignPermission smallint DEFAULT  NULL ,SecurityPermission smallint DEFAULT  NULL ,ResurrectPermission smallint DEFAULT  NULL ,ResumePermission smallint DEFAULT  NULL ,RunFromHerePermission smallint DEFAULT  NULL ,LockPermission smallint DEFAULT  NULL ,UpgradePermission smallint DEFAULT  NULL ,DeleteRevisionPermission smallint DEFAULT  NULL ,RestoreRevisionPermission smallint DEFAULT  NULL ,UpdateRevisionPermission smallint DEFAULT  NULL ,DeleteRecycleBinPermission smallint DEFAULT  NULL ,RestoreRecycleBinPermission smallint DEFAULT  NULL ,PRIMARY KEY (ID) )";
            string systemPermissions = @"CREATE TABLE systempermissions(ID nvarchar (38) NOT NULL ,GroupID nvarchar (38) DEFAULT  NULL ,DeployPermission smallint DEFAULT  NULL ,ViewReportsPermission smallint DEFAULT  NULL ,ViewPreferencesPermission smallint DEFAULT  NULL ,EditPreferencesPermission smallint DEFAULT  NULL ,ViewServerSettingsPermission smallint DEFAULT  NULL ,EditServerSettingsPermission smallint DEFAULT  NULL ,ViewDefaultPropertiesPermission smallint DEFAULT  NULL ,EditDefaultPropertiesPermission smallint DEFAULT  NULL ,ViewLicensingPermission smallint DEFAULT  NULL ,EditLicensingPermission smallint DEFAULT  NULL ,ToggleTriggeringPermission smallint DEFAULT  NULL ,ViewDashboardPermission smallint DEFAULT  NULL ,EditDashboardPermission smallint DEFAULT  NULL ,ViewCalendarPermission smallint DEFAULT  NULL ,ViewRevisionManagementPermission smallint DEFAULT  NULL ,EditRevisionManagementPermission smallint DEFAULT  NULL ,ViewRecycleBinPermission smallint DEFAULT  NULL ,ViewCredentialsPermission smallint DEFAULT  NULL ,EditCredentialsPermission smallint DEFAULT  NULL ,ViewVaultConnectionsPermission smallint DEFAULT  NULL ,EditVaultConnectionsPermission smallint DEFAULT  NULL ,PRIMARY KEY (ID) )";
            string apiPermissions = @"CREATE TABLE apipermissions(ID nvarchar (38) NOT NULL ,GroupID nvarchar (38) DEFAULT  NULL ,WorkflowsListPermission smallint DEFAULT  NULL ,TasksListPermission smallint DEFAULT  NULL ,ProcessesListPermission smallint DEFAULT  NULL ,TriggersListPermission smallint DEFAULT  NULL ,FoldersListPermission smallint DEFAULT  NULL ,UsersListPermission smallint DEFAULT  NULL ,UserGroupsListPermission smallint DEFAULT  NULL ,AgentsListPermission smallint DEFAULT  NULL ,AgentGroupsListPermission smallint DEFAULT  NULL ,PRIMARY KEY (ID) )";
            string processConstructs = @"CREATE TABLE processconstructs(ResourceID nvarchar (38) NOT NULL ,CommandLine ntext DEFAULT NULL ,EnvironmentVariables nvarchar (1024) ,WorkingDirectory nvarchar (1024) ,RunProcessAs int ,PRIMARY KEY (ResourceID) )";
            string workflowItemConstructs = @"CREATE TABLE workflowitemconstructs(ID nvarchar (38) NOT NULL ,WorkflowID nvarchar (38) NOT NULL ,Enabled smallint ,UseLabel smallint ,Label nvarchar (128) ,HorizontalPosition decimal (18, 0) ,VerticalPosition decimal (18, 0) ,Height decimal (18, 0) ,Width decimal (18, 0) ,ItemType int ,ConstructID nvarchar (38) ,ConstructType int ,AgentID nvarchar (38) ,TriggerType int ,Expression nvarchar (256) ,PRIMARY KEY (ID) )";
            string workflowLinkConstructs = @"CREATE TABLE workflowlinkconstructs(ID nvarchar (38) NOT NULL ,WorkflowID nvarchar (38) NOT NULL ,SourceID nvarchar (38) ,DestinationID nvarchar (38) ,LinkType int ,ResultType int ,Value ntext DEFAULT NULL ,SourceHorizontalPosition decimal (18, 0) ,SourceVerticalPosition decimal (18, 0) ,DestinationHorizontalPosition decimal (18, 0) ,DestinationVerticalPosition decimal (18, 0) ,PRIMARY KEY (ID) )";
            string variables = @"CREATE TABLE variables(ID nvarchar (38) NOT NULL ,WorkflowID nvarchar (38) NOT NULL ,Name nvarchar (128) NULL,DataType int NULL,VariableType int NULL,InitialValue ntext NULL ,CurrentValue ntext NULL ,Description nvarchar (256) NULL ,IsPrivate smallint NULL,IsParameter smallint NULL,PRIMARY KEY (ID) )";
            // Uses the full 32-character name workflowitempropertiesconstructs, which the Oracle
            // dialect shortens. DropTables and ClearTables use this spelling when isOracle is
            // false.
            string workflowItemPropertiesConstructs = @"CREATE TABLE workflowitempropertiesconstructs(ResourceID nvarchar (38) NOT NULL ,OnErrorPropertiesSpecified smallint NULL ,OnBeforeErrorAction int NULL ,BeforeRetryCount int NULL ,BeforeRetryDelay int NULL ,OnErrorAction int NULL ,FailWorkflow smallint NULL ,ErrorOnUnhandledFailure smallint NULL ,ErrorCausesPropertiesSpecified smallint NULL ,TaskDisabled smallint NULL ,TaskUnbuilt smallint NULL ,TaskRuntimeFailure smallint NULL ,TaskTimedOut smallint NULL ,TaskStopped smallint NULL ,TaskAborted smallint NULL ,TaskExcluded smallint NULL ,TriggerDisabled smallint NULL ,TriggerUnbuilt smallint NULL ,TriggerEvaluationFailure smallint NULL ,TriggerTimedOut smallint NULL ,TriggerStopped smallint NULL ,TriggerExcluded smallint NULL ,AgentDisabled smallint NULL ,AgentUnavailable smallint NULL ,AgentStaging smallint NULL ,AgentIncompatible smallint NULL ,AgentExcluded smallint NULL ,AgentGroupDisabled smallint NULL ,AgentGroupEmpty smallint NULL ,AgentGroupSubsetErrors int NULL ,ErrorsCount int NULL ,ErrorsPercentage int NULL ,SubsetAgentDisabled smallint NULL ,SubsetAgentUnavailable smallint NULL ,SubsetAgentStaging smallint NULL ,SubsetAgentIncompatible smallint NULL ,SubsetAgentExcluded smallint NULL ,DistributionPropertiesSpecified smallint NULL ,DistributionType int NULL ,LastRoundRobinAgentID nvarchar (38) NULL ,ConditionID nvarchar (38) NULL ,Timeout int DEFAULT  NULL ,TimeoutUnit int DEFAULT  NULL ,TimeoutEnabled smallint DEFAULT  NULL ,TimeoutPropertiesSpecified smallint DEFAULT  NULL ,PRIMARY KEY (ResourceID) )";
            string serverProperties = @"CREATE TABLE serverproperties(ID nvarchar(38) NOT NULL ,UseIPFilters smallint NULL ,BlockListType int NULL ,BlockedIPList ntext NULL ,DefaultIPFiltersAllow smallint NULL ,UseSSL smallint NULL ,CertStoreLocation int NULL ,CertStoreName int NULL ,CertSearchType int NULL ,CertSearchValue nvarchar(512) NULL ,SMTPServer nvarchar(256) NULL ,SMTPPort int NULL ,SMTPUser nvarchar(512) NULL ,SMTPPassword nvarchar(512) NULL ,ErrorNotifyEmailToAddress nvarchar(256) NULL ,ErrorNotifyEmailFromAddress nvarchar(256) NULL ,ErrorRunTaskName nvarchar(128) NULL ,UseLowestCompletionState smallint NULL ,LowestCompletionState int NULL ,TrimTimeFrame int NULL ,TrimCount int NULL ,InstancesTrimTimeFrame int NULL ,InstancesTrimCount int NULL ,TaskStepsTrimTimeFrame int NULL ,TaskStepsTrimCount int NULL ,MaxRunningWorkflows int NULL ,WorkflowDelayAfterStartup int NULL ,DefaultStaging int NULL , Versioned smallint NULL ,VersionBehavior int NULL , VersionTrimValue int NULL , GlobalTriggering smallint NULL ,EnableLockout smallint NULL ,LockoutPeriod int NULL , AttemptPeriod int NULL , AttemptCount int NULL , EnableTimeout smallint NULL ,TimeoutPeriod int NULL ,TimeoutUserIDs ntext NULL ,DisableConcurrentLogin smallint NULL ,EnableAPI smallint NULL ,EnableStepLogging smallint NULL ,AuditEventsTrimTimeFrame int NULL ,AuditEventsTrimCount int NULL ,PRIMARY KEY (ID) )";
            // Value and Comment here correspond to Value1 and Comment1 in the Oracle dialect.
            string constants = @"CREATE TABLE constants(ID nvarchar(38) NOT NULL ,ParentID nvarchar(38) NOT NULL ,DataType int NULL ,Name nvarchar(128) NULL ,Value ntext NULL ,Comment ntext NULL ,IsEnabled smallint NULL ,IsEncrypted smallint NULL ,PRIMARY KEY (ID) )";
            // nvarchar(4000) is the largest fixed nvarchar length SQL Server allows short of
            // nvarchar(max). The Oracle copies of these columns hold at most 2000 characters.
            string credentials = @"CREATE TABLE credentials(ID nvarchar(38) NOT NULL, Name nvarchar(128) NULL, Value nvarchar(4000) NULL, IsEnabled smallint NULL, Comment nvarchar(4000) NULL, AllowedUserIDs nvarchar(4000) NULL, PRIMARY KEY(ID) )";
            string vaultConnections = @"CREATE TABLE vaultconnections(ID nvarchar(38) NOT NULL, VaultType int NULL ,VaultEndPoint nvarchar(4000) NULL, AuthorizationInformation nvarchar(4000) NULL, Name nvarchar(128) NULL, IsEnabled smallint NULL, Comment nvarchar(4000) NULL, AllowedUserIDs nvarchar(4000) NULL, PRIMARY KEY(ID) )";
            string wmiTriggerConstructs = @"CREATE TABLE wmitriggerconstructs(ResourceID nvarchar(38) NOT NULL ,MachineName nvarchar(512) NULL ,Namespace nvarchar(1024) NULL ,WQLQuery nvarchar(2000) NULL ,UserName nvarchar(512) NULL ,UserPassword nvarchar(512) NULL ,QueryInterval int NULL ,PRIMARY KEY (ResourceID) )";
            string windowTriggerConstructs = @"CREATE TABLE windowtriggerconstructs(ResourceID nvarchar(38) NOT NULL ,Action int NULL ,Delay int NULL ,Title nvarchar(512) NULL ,Class nvarchar(512) NULL ,Handle int NULL ,HoldFocus smallint NULL ,TriggerOnce smallint NULL ,ChildWindow smallint NULL ,ContainsControls smallint NULL ,PRIMARY KEY (ResourceID) )";
            string startupTriggerConstructs = @"CREATE TABLE startuptriggerconstructs(ResourceID nvarchar(38) NOT NULL ,ServiceStarts smallint NULL ,Users nvarchar(2000) NULL ,PRIMARY KEY (ResourceID) )";
            string snmpTriggerConstructs = @"CREATE TABLE snmptriggerconstructs(ResourceID nvarchar(38) NOT NULL ,IPStart nvarchar(64) NULL ,IPEnd nvarchar(64) NULL ,Community nvarchar(256) NULL ,Enterprise nvarchar(256) NULL ,GenericType int NULL ,SpecificType nvarchar(64) NULL ,OIDStringNotation smallint NULL ,TimeTickStringNotation smallint NULL ,AcceptUnathenticatedTrap smallint NULL ,PRIMARY KEY (ResourceID) )";
            string eventLogTriggerConstructs = @"CREATE TABLE eventlogtriggerconstructs(ResourceID nvarchar(38) NOT NULL ,LogType nvarchar(128) NULL ,EventSource nvarchar(128) NULL ,EventType int NULL ,EventCategory nvarchar(128) NULL ,EventDescription nvarchar(1024) NULL ,PRIMARY KEY (ResourceID) )";
            string serviceTriggerConstructs = @"CREATE TABLE servicetriggerconstructs(ResourceID nvarchar(38) NOT NULL ,Action int NULL ,ServiceName nvarchar(1024) NULL ,Exclude nvarchar(1024) NULL ,Started smallint NULL ,PRIMARY KEY (ResourceID) )";
            string scheduleTriggerConstructs = @"CREATE TABLE scheduletriggerconstructs(ResourceID nvarchar(38) NOT NULL ,ScheduleType int NULL ,Possible smallint NULL ,NextLaunchDate nvarchar(128) NULL ,Frequency nvarchar(16) NULL ,MonthInterval int NULL ,Measure int NULL ,StartTime nvarchar(128) NULL ,OnTaskLate int NULL ,Reschedule int NULL ,EndTime nvarchar(128) NULL ,LastLaunchDate nvarchar(128) NULL ,Days nvarchar(1024) NULL ,Months nvarchar(1024) NULL ,Holidays nvarchar(1024) NULL ,PRIMARY KEY (ResourceID) )";
            string fileTriggerConstructs = @"CREATE TABLE filetriggerconstructs(ResourceID nvarchar(38) NOT NULL ,Folder nvarchar(1024) NULL ,SubFolders smallint NULL ,WaitForAccess smallint NULL ,PollingInterval int NULL ,FileAdded smallint NULL ,FileRemoved smallint NULL ,FileRenamed smallint NULL ,FileModified smallint NULL ,FileCount int NULL ,FileSize int NULL ,FolderSize int NULL ,Include nvarchar(1024) NULL ,Exclude nvarchar(1024) NULL ,UserMode int NULL ,Username nvarchar(512) NULL ,Password nvarchar(512) NULL ,Domain nvarchar(128) NULL ,FolderAdded smallint NULL ,FolderRemoved smallint NULL ,FolderRenamed smallint NULL ,FolderModified smallint NULL ,FolderCount int NULL ,PRIMARY KEY (ResourceID) )";
            string idleTriggerConstructs = @"CREATE TABLE idletriggerconstructs(ResourceID nvarchar(38) NOT NULL ,Delay int NULL ,TimeMeasure int NULL ,PRIMARY KEY (ResourceID) )";
            string processTriggerConstructs = @"CREATE TABLE processtriggerconstructs(ResourceID nvarchar(38) NOT NULL ,Action int NULL ,ProcessName nvarchar(1024) NULL ,Exclude nvarchar(1024) NULL ,TriggerOnce smallint NULL ,Started smallint NULL ,PRIMARY KEY (ResourceID) )";
            string performanceTriggerConstructs = @"CREATE TABLE performancetriggerconstructs(ResourceID nvarchar(38) NOT NULL ,CategoryName nvarchar(1024) NULL ,CounterName nvarchar(1024) NULL ,InstanceName nvarchar(1024) NULL ,MachineName nvarchar(1024) NULL ,Operator int NULL ,Amount int NULL ,TimePeriod int NULL ,TimePeriodUnit int NULL ,AnyProcessInApp smallint NULL ,AnyThreadInProcess smallint NULL ,AnyThreadInstanceInApp smallint NULL ,TimePeriodString nvarchar(32) NULL ,PRIMARY KEY (ResourceID) )";
            string keyTriggerConstructs = @"CREATE TABLE keytriggerconstructs(ResourceID nvarchar(38) NOT NULL ,KeyType int NULL ,KeyCombo nvarchar(32) NULL ,EraseText smallint NULL ,PassThrough smallint NULL ,Process nvarchar(1024) NULL ,Foreground smallint NULL ,PRIMARY KEY (ResourceID) )";
            string windowControls = @"CREATE TABLE windowcontrols(ID nvarchar(38) NOT NULL ,WindowTriggerID nvarchar(38) NOT NULL ,Name nvarchar(512) NULL ,Class nvarchar(512) NULL ,Value nvarchar(512) NULL ,Type nvarchar(512) NULL ,Xpos nvarchar(16) NULL ,Ypos nvarchar(16) NULL ,CheckName smallint NULL ,CheckClass smallint NULL ,CheckValue smallint NULL ,CheckType smallint NULL ,CheckPosition smallint NULL ,PRIMARY KEY (ID) )";
            string snmpCredentials = @"CREATE TABLE snmpcredentials(ID nvarchar(38) NOT NULL ,SNMPTriggerID nvarchar(38) NULL ,Username nvarchar(512) NULL ,AuthenticationPassword nvarchar(512) NULL ,PrivacyPassword nvarchar(512) NULL ,EncryptionAlgorithm int NULL ,AuthenticationAlgorithm int NULL ,PRIMARY KEY (ID) )";
            // excludeschedules refers to constructs through ConstructID without a foreign key. No
            // statement in either dialect declares a foreign key, so DropTables and ClearTables
            // can handle the tables in any order.
            string excludeSchedules = @"CREATE TABLE excludeschedules (ID nvarchar(38) NOT NULL , ConstructID nvarchar(38) NULL , ScheduleType int NULL , Day nvarchar(64) NULL , StartTime nvarchar(128) NULL , EndTime nvarchar(128) NULL , HolidayCountry nvarchar(64) NULL , Frequency nvarchar(64) NULL , Scalar int NULL , Weeks nvarchar(512) NULL , Months nvarchar(512) NULL , RemoveID nvarchar(38) NULL , SourceType int NULL , PRIMARY KEY (ID) )";
            string snapshots = @"CREATE TABLE snapshots (ID nvarchar (38) NOT NULL ,ResourceID nvarchar (38) DEFAULT NULL ,ResourceName nvarchar (256) DEFAULT NULL ,ResourceParentID nvarchar (38) DEFAULT NULL ,ResourceType int DEFAULT NULL ,ArchivedOn datetime DEFAULT NULL ,ArchivedBy nvarchar (38) DEFAULT NULL ,Version int DEFAULT NULL ,Snapshot ntext DEFAULT NULL ,Comments ntext DEFAULT NULL ,Successes int DEFAULT NULL ,Failures int DEFAULT NULL ,RecycleBin smallint DEFAULT NULL ,LockedBy nvarchar (38) DEFAULT NULL ,PRIMARY KEY (ID) )";
            string notifications = @"CREATE TABLE  notifications ( ID nvarchar(38) NOT NULL , ParentID nvarchar(38) NULL, EmailProtocol int NULL, Server nvarchar(256) NULL, UserName nvarchar(512) NULL, Password nvarchar(512) NULL, DomainName nvarchar(128) NULL, AuthenticationType nvarchar(128) NULL, UserAgent nvarchar(128) NULL, Timeout int NULL, IgnoreServerCertificate smallint NULL, Port int NULL, Certificate nvarchar(256) NULL, Passphrase nvarchar(512) NULL, Security int NULL, DisableChunkingPipelining smallint NULL, Protocol int NULL, EmailAddress nvarchar(128) NULL, Url nvarchar(256) NULL, UseAutoDiscovery smallint NULL, Version int NULL, ProxyServer nvarchar(128) NULL, ProxyType int NULL, ProxyUsername nvarchar(512) NULL, ProxyPassword nvarchar(512) NULL, ProxyPort int NULL, TenantID nvarchar(256) NULL, ClientID nvarchar(256) NULL, ClientSecret nvarchar(256) NULL, PRIMARY KEY (ID) ) ";
            string databaseTriggerConstructs = @"CREATE TABLE databasetriggerconstructs(ResourceID nvarchar(38) NOT NULL ,DatabaseType int NULL ,Server nvarchar(128) NULL ,Username nvarchar(512) NULL ,Password nvarchar(512) NULL ,DatabaseToMonitor nvarchar(128) NULL ,TableToMonitor nvarchar(128) NULL ,NotificationPort int NULL ,OnInsert smallint NULL ,OnDelete smallint NULL ,OnUpdate smallint NULL ,OnCreate smallint NULL ,OnDrop smallint NULL ,OnAlter smallint NULL ,UseWindowsAuth smallint NULL ,PRIMARY KEY (ResourceID) )";
            string sharepointTriggerConstructs = @"CREATE TABLE sharepointtriggerconstructs (ResourceID nvarchar(38) NOT NULL ,SiteURL nvarchar(255) NOT NULL ,Scope int NOT NULL ,List nvarchar(255) NULL ,UserMode int NULL ,UserName nvarchar(512) NULL ,Password nvarchar(512) NULL ,Domain nvarchar(255) NULL ,ItemAdded smallint NULL ,ItemUpdated smallint NULL ,ItemDeleted smallint NULL ,ItemCheckedIn smallint NULL ,ItemCheckedOut smallint NULL ,ItemUnCheckedOut smallint NULL ,ItemFileMoved smallint NULL ,ItemAttachmentAdded smallint NULL ,ItemAttachmentDeleted smallint NULL ,FieldAdded smallint NULL ,FieldUpdated smallint NULL ,FieldDeleted smallint NULL ,EmailReceived smallint NULL ,WorkflowStarted smallint NULL ,WorkflowPostponed smallint NULL ,WorkflowCompleted smallint NULL ,ListAdded smallint NULL ,ListDeleted smallint NULL ,GroupAdded smallint NULL ,GroupUpdated smallint NULL ,GroupDeleted smallint NULL ,GroupUserAdded smallint NULL ,GroupUserDeleted smallint NULL ,RoleDefinitionAdded smallint NULL ,RoleDefinitionUpdated smallint NULL ,RoleDefinitionDeleted smallint NULL ,RoleAssignmentAdded smallint NULL ,RoleAssignmentDeleted smallint NULL ,PRIMARY KEY (ResourceID) )";
            // The statement opens with ( RowID int IDENTITY(1,1) NOT NULL ,ID. The pattern
            // ConvertToMYSQLSyntax replaces starts at RowID, so the leading parenthesis and space
            // do not stop the match.
            string taskStepEvents = @"CREATE TABLE taskstepevents ( RowID int IDENTITY(1,1) NOT NULL ,ID nvarchar(38) NOT NULL , InstanceID nvarchar (38) , AgentID nvarchar (38), ConstructID nvarchar (38), LastChanged datetime, FunctionName nvarchar (1024), StepDescription nvarchar (1024), StepNumber int, PRIMARY KEY (ID) )";
            string emailTriggerConstructs = @"CREATE TABLE emailtriggerconstructs (ResourceID nvarchar (38) NOT NULL, ConnectionType int, EmailAddress nvarchar (256), ProtocolType int, HttpProtocol int, UseHTTP smallint, Server nvarchar (256), Port nvarchar (256), Security int, Certificate nvarchar (256), CertificatePath nvarchar (256), Passphrase nvarchar (512), IgnoreCertificate smallint, WebDavAuthentication int, MailBoxURL nvarchar (256), HasMailBoxURL smallint, AuthType nvarchar (256), UserName nvarchar (512), Password nvarchar (512), DomainName nvarchar (256), UseNTLM smallint, UseForm smallint, AutoDiscover smallint, EWSUseDefault smallint, ExternalEWSUrl nvarchar (256), ExchangeVersion nvarchar (256), AuthenticationType nvarchar (256), AllowRedirection smallint, CurrentFolder nvarchar (256), Impersonate smallint, ProxyType int, ProxyServer nvarchar (256), ProxyPort nvarchar (256), ProxyUserName nvarchar (512), ProxyPassword nvarchar (512), UseAutoDiscovery smallint, IgnoreServerCertificate smallint, UserAgent nvarchar (256), Pollinginterval int, EmailFilterType int, TenantId nvarchar (256), ClientId nvarchar (256), ClientSecret nvarchar (256), PRIMARY KEY (ResourceID) )";
            string emailFilters = @"CREATE TABLE emailfilters (ID nvarchar (38) NOT NULL , EmailTriggerID nvarchar (38) NOT NULL , FieldName nvarchar (256), FieldValue nvarchar (256), Operator nvarchar (256), PRIMARY KEY (ID) )";
            // Same index names as the Oracle dialect, unquoted; the instances index is again named
            // idx_index.
            string idx_instances = @"create index idx_index on instances(InstanceID)";
            string idx1_executionevents = @"create index idx1_executionevents on executionevents(StartDateTime ASC, ConstructID)";
            string idx2_executionevents = @"create index idx2_executionevents on executionevents(StartDateTime ASC)";
            string idx3_executionevents = @"create index idx3_executionevents on executionevents(ConstructID)";

            // Credentials and VaultConnections are added right after Variables here, earlier than
            // in the Oracle dictionary. With no foreign keys between tables, creation order among
            // the tables has no effect.
            commands.Add("AutomateConstructs", automateConstructs);
            commands.Add("AgentConstructs", agentConstructs);
            commands.Add("AgentGroupConstructs", agentGroupConstructs);
            commands.Add("AgentPropertiesConstructs", agentPropertiesConstructs);
            commands.Add("BPASystem", bpaSystem);
            commands.Add("ExecutionEvents", executionEvents);
            commands.Add("FolderConstructs", folderConstructs);
            commands.Add("GeneralEvents", generalEvents);
            commands.Add("ItemPermissions", itemPermissions);
            commands.Add("ProcessConstructs", processConstructs);
            commands.Add("SystemPermissions", systemPermissions);
            commands.Add("TaskConstructs", taskConstructs);
            commands.Add("TaskPropertiesConstructs", taskPropertiesConstructs);
            commands.Add("TriggerConstructs", triggerConstructs);
            commands.Add("UserConstructs", userConstructs);
            commands.Add("UserGroupConstructs", userGroupConstructs);
            commands.Add("Variables", variables);
            commands.Add("Credentials", credentials);
            commands.Add("VaultConnections", vaultConnections);
            commands.Add("WorkflowConstructs", workflowConstructs);
            commands.Add("WorkflowItemConstructs", workflowItemConstructs);
            commands.Add("WorkflowItemPropertiesConstructs", workflowItemPropertiesConstructs);
            commands.Add("WorkflowLinkConstructs", workflowLinkConstructs);
            commands.Add("WorkflowPropertiesConstructs", workflowPropertiesConstructs);
            commands.Add("ServerProperties", serverProperties);
            commands.Add("Constants", constants);
            commands.Add("WMITriggerConstructs", wmiTriggerConstructs);
            commands.Add("WindowTriggerConstructs", windowTriggerConstructs);
            commands.Add("StartupTriggerConstructs", startupTriggerConstructs);
            commands.Add("SNMPTriggerConstructs", snmpTriggerConstructs);
            commands.Add("EventLogTriggerConstructs", eventLogTriggerConstructs);
            commands.Add("ServiceTriggerConstructs", serviceTriggerConstructs);
            commands.Add("ScheduleTriggerConstructs", scheduleTriggerConstructs);
            commands.Add("FileTriggerConstructs", fileTriggerConstructs);
            commands.Add("IdleTriggerConstructs", idleTriggerConstructs);
            commands.Add("ProcessTriggerConstructs", processTriggerConstructs);
            commands.Add("PerformanceTriggerConstructs", performanceTriggerConstructs);
            commands.Add("KeyTriggerConstructs", keyTriggerConstructs);
            commands.Add("WindowControls", windowControls);
            commands.Add("SNMPCredentials", snmpCredentials);
            commands.Add("ExcludeSchedules", excludeSchedules);
            commands.Add("Snapshots", snapshots);
            commands.Add("Notifications", notifications);
            commands.Add("DatabaseTriggerConstructs", databaseTriggerConstructs);
            commands.Add("SharePointTriggerConstructs", sharepointTriggerConstructs);
            commands.Add("Instances", instances);
            commands.Add("ApiPermissions", apiPermissions);
            commands.Add("TaskStepEvents", taskStepEvents);
            commands.Add("EmailTriggerConstructs", emailTriggerConstructs);
            commands.Add("EmailFilters", emailFilters);
            // As in the Oracle dictionary, the index statements are added after the tables they
            // reference.
            commands.Add("idx_instances", idx_instances);
            commands.Add("idx1_executionevents", idx1_executionevents);
            commands.Add("idx2_executionevents", idx2_executionevents);
            commands.Add("idx3_executionevents", idx3_executionevents);

            return commands;
        }

        #endregion

        /// <summary>
        /// This static function will change the supplied SQL Server CommandText into MYSQL compatible query text
        /// </summary>
        public static string ConvertToMYSQLSyntax(string CommandText)
        {
            // Starts from the SQL Server text; each Replace returns a new string, so the caller's
            // string is left as it was.
            string returnValue = CommandText;
            // Every ntext column becomes longtext stored as utf8 with the utf8_general_ci
            // collation. The search text needs a space on each side: Notes ntext DEFAULT NULL
            // becomes Notes longtext CHARACTER SET utf8 COLLATE utf8_general_ci DEFAULT NULL, but
            // a column written as ntext followed directly by a comma would stay unchanged.
            returnValue = returnValue.Replace(" ntext " ,
                                              " longtext CHARACTER SET utf8 COLLATE utf8_general_ci ");
            // MySQL has no IDENTITY(1,1), so RowID becomes AUTO_INCREMENT. MySQL requires an
            // auto-increment column to be indexed, and since ID already holds the primary key, the
            // replacement adds a UNIQUE KEY named RowID. For instances, RowID int IDENTITY(1,1)
            // NOT NULL ,ID becomes RowID int NOT NULL AUTO_INCREMENT, UNIQUE KEY RowID (RowID)
            // ,ID.
            returnValue = returnValue.Replace("RowID int IDENTITY(1,1) NOT NULL ,",
                                              "RowID int NOT NULL AUTO_INCREMENT, UNIQUE KEY RowID (RowID) ,");
                // The check on automateconstructs limits the backtick quoting to that one
                // statement. Without it, the Replace would also hit AgentGroupEmpty in
                // workflowitempropertiesconstructs and produce AgentGroup`Empty`. Replace is
                // case-sensitive and changes every occurrence of Empty in the matched statement.
                if (returnValue.Contains("automateconstructs") && returnValue.Contains("Empty"))
                {
                    //Empty is normally automatically quoted by Devart in MYSQL, but this field seems to be automatically overlooked. So we explicitly add it here.
                    returnValue = returnValue.Replace("Empty", "`Empty`");
                }
            // Everything else, such as nvarchar, datetime, smallint, decimal and the index
            // statements, passes through unchanged.
            return returnValue;
        }

        /// <summary>
        /// Runs every statement of the chosen dialect on one connection, one ExecuteNonQuery per
        /// statement, then closes the connection. A failing statement is written to the debug
        /// output and skipped. Run against a database where some tables already exist, it therefore
        /// creates only the missing ones and reports nothing to the caller.
        /// </summary>
        private static void CreateTables(DbConnection conn, DbCommand command,
            CommandSyntax Syntax)
        {
            // The connection is opened before the try, so a failure to open goes straight to the
            // caller without reaching the catch or finally below.
            conn.Open();
            List<string> commands = null;
            // Syntax picks the statement list; CommandSyntax has only these two values, so
            // commands is set before the loop.
            switch (Syntax)
            {
                case CommandSyntax.SQL:
                    commands = GetTableCreationCommandsSQL();
                    break;
                case CommandSyntax.Oracle:
                    commands = GetTableCreationCommandsOracle();
                    break;
            }
            try
            {
                // One command object is bound to the connection once and reused, with only
                // CommandText changing per statement.
                command.Connection = conn;
                foreach (string commandText in commands)
                {
                    try
                    {
                        command.CommandText = commandText;
                        // The exact-type comparison means only a MySqlConnection gets the MySQL
                        // rewrite; OLE DB and SQL Server connections run the SQL Server text as
                        // written.
                        if (conn.GetType() == typeof (MySqlConnection))
                            command.CommandText = ConvertToMYSQLSyntax(command.CommandText);
                        // Each statement runs on its own with no transaction around the loop, so
                        // tables created before a failure stay created.
                        command.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        // Debug.WriteLine is compiled only into builds with DEBUG defined, so in
                        // other builds a failed statement leaves no trace and the loop simply
                        // moves on.
                        System.Diagnostics.Debug.WriteLine(ex.ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                // Reached only by failures outside a single statement's execution, such as
                // assigning the connection; per-statement errors are handled inside the loop.
                throw ex;
            }
            finally
            {
                // Closes the connection whether the loop finished or threw; the state check skips
                // Close when the connection is not open.
                if (conn != null)
                {
                    if (conn.State == System.Data.ConnectionState.Open)
                        conn.Close();
                }
            }
        }
        /// <summary>
        /// OLE DB gets the SQL Server text unchanged, since the MySQL rewrite applies only to
        /// MySqlConnection. The provider behind the connection string must therefore accept SQL
        /// Server DDL such as ntext and IDENTITY(1,1).
        /// </summary>
        public static void CreateTablesViaOleDb(string ConnectionString)
        {
            // The connection is created closed; CreateTables opens and closes it.
            OleDbConnection conn = new OleDbConnection(ConnectionString);
            OleDbCommand command = new OleDbCommand();
            CreateTables(conn, command, CommandSyntax.SQL);
        }
        /// <summary>
        /// MySQL starts from the SQL Server dialect; CreateTables recognises the MySqlConnection
        /// and rewrites each statement with ConvertToMYSQLSyntax before running it.
        /// </summary>
        public static void CreateTablesViaMySql(string ConnectionString)
        {
            MySqlConnection conn = new MySqlConnection(ConnectionString);
            MySqlCommand command = new MySqlCommand();
            CreateTables(conn, command, CommandSyntax.SQL);
        }
        /// <summary>
        /// SQL Server runs the SQL dialect exactly as written.
        /// </summary>
        public static void CreateTablesViaSQL(string ConnectionString)
        {
            SqlConnection conn = new SqlConnection(ConnectionString);
            SqlCommand command = new SqlCommand();
            CreateTables(conn, command, CommandSyntax.SQL);
        }
        /// <summary>
        /// The ODP.NET path is the only one that uses the Oracle dictionary with its quoted,
        /// shortened names.
        /// </summary>
        public static void CreateTablesViaODP(string ConnectionString)
        {
            OracleConnection conn = new OracleConnection(ConnectionString);
            OracleCommand command = new OracleCommand();
            CreateTables(conn, command, CommandSyntax.Oracle);
        }
        /// <summary>
        /// Drops each of the fifty tables the creation dictionaries define, one DROP TABLE per
        /// statement on a single connection. removeQuotes strips the double quotes for MySQL, which
        /// by default reads double-quoted text as a string rather than a name. isOracle swaps in
        /// the Oracle name of the workflow item properties table. Dropping a table removes its
        /// indexes, so none are dropped separately.
        /// </summary>
        private static void DropTables(DbConnection conn, DbCommand command, bool removeQuotes = false, bool isOracle = false)
        {
            List<string> deleteStatements = new List<string>();

            // Names are double-quoted so that on Oracle they match the lowercase quoted tables
            // exactly. SQL Server reads double quotes as identifier delimiters when
            // QUOTED_IDENTIFIER is on, its default for SqlClient connections. With no foreign keys
            // between the tables, the order of the drops does not matter.
            deleteStatements.Add("DROP TABLE \"agentconstructs\"");
            deleteStatements.Add("DROP TABLE \"agentgroupconstructs\"");
            deleteStatements.Add("DROP TABLE \"agentpropertiesconstructs\"");
            deleteStatements.Add("DROP TABLE \"bpasystem\"");
            deleteStatements.Add("DROP TABLE \"executionevents\"");
            deleteStatements.Add("DROP TABLE \"folderconstructs\"");
            deleteStatements.Add("DROP TABLE \"generalevents\"");
            deleteStatements.Add("DROP TABLE \"itempermissions\"");
            deleteStatements.Add("DROP TABLE \"processconstructs\"");
            deleteStatements.Add("DROP TABLE \"systempermissions\"");
            deleteStatements.Add("DROP TABLE \"taskconstructs\"");
            deleteStatements.Add("DROP TABLE \"taskpropertiesconstructs\"");
            deleteStatements.Add("DROP TABLE \"triggerconstructs\"");
            deleteStatements.Add("DROP TABLE \"userconstructs\"");
            deleteStatements.Add("DROP TABLE \"usergroupconstructs\"");
            deleteStatements.Add("DROP TABLE \"variables\"");
            deleteStatements.Add("DROP TABLE \"workflowconstructs\"");
            deleteStatements.Add("DROP TABLE \"workflowitemconstructs\"");
            // Oracle's copy of this table is workflowitempropsconstructs, the shortened name its
            // CREATE statement uses; every other provider has the full name.
            if (isOracle)
            {
                deleteStatements.Add("DROP TABLE \"workflowitempropsconstructs\"");
            }
            else
            {
                deleteStatements.Add("DROP TABLE \"workflowitempropertiesconstructs\"");
            }
            deleteStatements.Add("DROP TABLE \"workflowlinkconstructs\"");
            deleteStatements.Add("DROP TABLE \"workflowpropertiesconstructs\"");
            deleteStatements.Add("DROP TABLE \"serverproperties\"");
            deleteStatements.Add("DROP TABLE \"constants\"");
            deleteStatements.Add("DROP TABLE \"credentials\"");
            deleteStatements.Add("DROP TABLE \"vaultconnections\"");
            deleteStatements.Add("DROP TABLE \"automateconstructs\"");
            deleteStatements.Add("DROP TABLE \"wmitriggerconstructs\"");
            deleteStatements.Add("DROP TABLE \"windowtriggerconstructs\"");
            deleteStatements.Add("DROP TABLE \"startuptriggerconstructs\"");
            deleteStatements.Add("DROP TABLE \"snmptriggerconstructs\"");
            deleteStatements.Add("DROP TABLE \"eventlogtriggerconstructs\"");
            deleteStatements.Add("DROP TABLE \"servicetriggerconstructs\"");
            deleteStatements.Add("DROP TABLE \"scheduletriggerconstructs\"");
            deleteStatements.Add("DROP TABLE \"filetriggerconstructs\"");
            deleteStatements.Add("DROP TABLE \"idletriggerconstructs\"");
            deleteStatements.Add("DROP TABLE \"processtriggerconstructs\"");
            deleteStatements.Add("DROP TABLE \"performancetriggerconstructs\"");
            deleteStatements.Add("DROP TABLE \"keytriggerconstructs\"");
            deleteStatements.Add("DROP TABLE \"windowcontrols\"");
            deleteStatements.Add("DROP TABLE \"snmpcredentials\"");
            deleteStatements.Add("DROP TABLE \"excludeschedules\"");
            deleteStatements.Add("DROP TABLE \"snapshots\"");
            deleteStatements.Add("DROP TABLE \"notifications\"");
            deleteStatements.Add("DROP TABLE \"databasetriggerconstructs\"");
            deleteStatements.Add("DROP TABLE \"sharepointtriggerconstructs\"");
            deleteStatements.Add("DROP TABLE \"instances\"");
            deleteStatements.Add("DROP TABLE \"apipermissions\"");
            deleteStatements.Add("DROP TABLE \"taskstepevents\"");
            deleteStatements.Add("DROP TABLE \"emailtriggerconstructs\"");
            deleteStatements.Add("DROP TABLE \"emailfilters\"");

            try
            {
                // Unlike CreateTables, Open is inside the try, so a failure to open passes through
                // the catch and is rethrown, and the finally finds the connection not open and
                // leaves it.
                conn.Open();
                command.Connection = conn;
                foreach (string deleteStatement in deleteStatements)
                {
                    try
                    {
                        command.CommandText = deleteStatement;
                        // For MySQL the quotes are removed, so DROP TABLE "agentconstructs"
                        // becomes DROP TABLE agentconstructs.
                        if (removeQuotes)
                        {
                            command.CommandText = command.CommandText.Replace("\"", String.Empty);
                        }
                        // Each drop is its own statement, so tables dropped before a later failure
                        // stay dropped.
                        command.ExecuteNonQuery();
                    }
                    catch (Exception)
                    {
                        // If the delete statement fails continue with the next
                    }
                }
            }
            catch (Exception ex)
            {
                // Only failures outside a single DROP, such as opening the connection, reach the
                // caller. A DROP for a table that no longer exists is swallowed above, so a second
                // run over an already-dropped schema finishes with no error.
                throw ex;
            }
            finally
            {
                // Closes the connection only when Open succeeded and it is still open.
                if (conn != null)
                {
                    if (conn.State == System.Data.ConnectionState.Open)
                        conn.Close();
                }
            }
        }
        /// <summary>
        /// OLE DB keeps the double quotes and the full table names, so the provider must accept
        /// double-quoted identifiers.
        /// </summary>
        public static void DropTablesViaOleDb(string ConnectionString)
        {
            OleDbConnection conn = new OleDbConnection(ConnectionString);
            OleDbCommand command = new OleDbCommand();
            DropTables(conn, command);
        }
        /// <summary>
        /// MySQL needs removeQuotes; otherwise each double-quoted name would be read as a string
        /// and every DROP would fail without a word.
        /// </summary>
        public static void DropTablesViaMySql(string ConnectionString)
        {
            MySqlConnection conn = new MySqlConnection(ConnectionString);
            MySqlCommand command = new MySqlCommand();
            DropTables(conn, command, removeQuotes : true);
        }
        /// <summary>
        /// SQL Server keeps the quotes, which it reads as identifier delimiters.
        /// </summary>
        public static void DropTablesViaSQL(string ConnectionString)
        {
            SqlConnection conn = new SqlConnection(ConnectionString);
            SqlCommand command = new SqlCommand();
            DropTables(conn, command);
        }
        /// <summary>
        /// isOracle makes the list use workflowitempropsconstructs; the quotes stay so the
        /// lowercase quoted names match.
        /// </summary>
        public static void DropTablesViaODP(string ConnectionString)
        {
            OracleConnection conn = new OracleConnection(ConnectionString);
            OracleCommand command = new OracleCommand();
            DropTables(conn, command, isOracle : true);
        }
        /// <summary>
        /// Empties the tables with DELETE FROM instead of dropping them, so tables, indexes and
        /// column definitions remain. SQL Server does not reset an IDENTITY column after DELETE, so
        /// the next RowID continues from the last value used rather than from 1. Quoting options
        /// and error handling work as in DropTables.
        /// </summary>
        private static void ClearTables(DbConnection conn, DbCommand command, bool removeQuotes = false, bool isOracle = false)
        {
            List<string> deleteStatements = new List<string>();

            // With no WHERE clause, each DELETE removes every row of its table. No transaction
            // wraps the list, so tables emptied before an error stay empty.
            deleteStatements.Add("DELETE FROM \"agentconstructs\"");
            deleteStatements.Add("DELETE FROM \"agentgroupconstructs\"");
            deleteStatements.Add("DELETE FROM \"agentpropertiesconstructs\"");
            deleteStatements.Add("DELETE FROM \"bpasystem\"");
            deleteStatements.Add("DELETE FROM \"executionevents\"");
            deleteStatements.Add("DELETE FROM \"folderconstructs\"");
            deleteStatements.Add("DELETE FROM \"generalevents\"");
            deleteStatements.Add("DELETE FROM \"itempermissions\"");
            deleteStatements.Add("DELETE FROM \"processconstructs\"");
            deleteStatements.Add("DELETE FROM \"systempermissions\"");
            deleteStatements.Add("DELETE FROM \"taskconstructs\"");
            deleteStatements.Add("DELETE FROM \"taskpropertiesconstructs\"");
            deleteStatements.Add("DELETE FROM \"triggerconstructs\"");
            deleteStatements.Add("DELETE FROM \"userconstructs\"");
            deleteStatements.Add("DELETE FROM \"usergroupconstructs\"");
            deleteStatements.Add("DELETE FROM \"variables\"");
            deleteStatements.Add("DELETE FROM \"workflowconstructs\"");
            deleteStatements.Add("DELETE FROM \"workflowitemconstructs\"");
            // Same Oracle table-name switch as in DropTables.
            if (isOracle)
            {
                deleteStatements.Add("DELETE FROM \"workflowitempropsconstructs\"");
            }
            else
            {
                deleteStatements.Add("DELETE FROM \"workflowitempropertiesconstructs\"");
            }
            deleteStatements.Add("DELETE FROM \"workflowlinkconstructs\"");
            deleteStatements.Add("DELETE FROM \"workflowpropertiesconstructs\"");
            deleteStatements.Add("DELETE FROM \"serverproperties\"");
            deleteStatements.Add("DELETE FROM \"constants\"");
            deleteStatements.Add("DELETE FROM \"credentials\"");
            deleteStatements.Add("DELETE FROM \"vaultconnections\"");
            deleteStatements.Add("DELETE FROM \"automateconstructs\"");
            deleteStatements.Add("DELETE FROM \"wmitriggerconstructs\"");
            deleteStatements.Add("DELETE FROM \"wmiperformancetriggerconstructs\"");
            deleteStatements.Add("DELETE FROM \"windowtriggerconstructs\"");
            deleteStatements.Add("DELETE FROM \"startuptriggerconstructs\"");
            deleteStatements.Add("DELETE FROM \"snmptriggerconstructs\"");
            deleteStatements.Add("DELETE FROM \"eventlogtriggerconstructs\"");
            deleteStatements.Add("DELETE FROM \"servicetriggerconstructs\"");
            deleteStatements.Add("DELETE FROM \"scheduletriggerconstructs\"");
            deleteStatements.Add("DELETE FROM \"filetriggerconstructs\"");
            deleteStatements.Add("DELETE FROM \"idletriggerconstructs\"");
            deleteStatements.Add("DELETE FROM \"processtriggerconstructs\"");
            deleteStatements.Add("DELETE FROM \"performancetriggerconstructs\"");
            deleteStatements.Add("DELETE FROM \"keytriggerconstructs\"");
            deleteStatements.Add("DELETE FROM \"windowcontrols\"");
            deleteStatements.Add("DELETE FROM \"snmpcredentials\"");
            deleteStatements.Add("DELETE FROM \"excludeschedules\"");
            deleteStatements.Add("DELETE FROM \"snapshots\"");
            deleteStatements.Add("DELETE FROM \"notifications\"");
            deleteStatements.Add("DELETE FROM \"databasetriggerconstructs\"");
            deleteStatements.Add("DELETE FROM \"sharepointtriggerconstructs\"");
            deleteStatements.Add("DELETE FROM \"instances\"");
            deleteStatements.Add("DELETE FROM \"apipermissions\"");
            deleteStatements.Add("DELETE FROM \"taskstepevents\"");
            deleteStatements.Add("DELETE FROM \"emailtriggerconstructs\"");
            deleteStatements.Add("DELETE FROM \"emailfilters\"");

            try
            {
                // Open sits inside the try, as in DropTables, so a failure to open is rethrown to
                // the caller.
                conn.Open();
                command.Connection = conn;
                foreach (string deleteStatement in deleteStatements)
                {
                    try
                    {
                        command.CommandText = deleteStatement;
                        // MySQL runs the statement with the quotes stripped, for example DELETE
                        // FROM bpasystem.
                        if (removeQuotes)
                        {
                            command.CommandText = command.CommandText.Replace("\"", String.Empty);
                        }
                        command.ExecuteNonQuery();
                    }
                    catch (Exception)
                    {
                        // If the delete statement fails continue with the next
                    }
                }
            }
            catch (Exception ex)
            {
                // Per-statement failures are swallowed inside the loop, so only connection-level
                // failures reach this rethrow.
                throw ex;
            }
            finally
            {
                // Closes the connection whether the loop finished or threw, provided it is still
                // open.
                if (conn != null)
                {
                    if (conn.State == System.Data.ConnectionState.Open)
                        conn.Close();
                }
            }
        }
        /// <summary>
        /// OLE DB keeps the quotes and uses the full table names.
        /// </summary>
        public static void ClearTablesViaOleDb(string ConnectionString)
        {
            OleDbConnection conn = new OleDbConnection(ConnectionString);
            OleDbCommand command = new OleDbCommand();
            ClearTables(conn, command);
        }
        /// <summary>
        /// removeQuotes is needed here for the same reason as in DropTablesViaMySql.
        /// </summary>
        public static void ClearTablesViaMySql(string ConnectionString)
        {
            MySqlConnection conn = new MySqlConnection(ConnectionString);
            MySqlCommand command = new MySqlCommand();
            ClearTables(conn, command, removeQuotes : true);
        }
        /// <summary>
        /// SQL Server keeps the double-quoted names, read as delimited identifiers.
        /// </summary>
        public static void ClearTablesViaSQL(string ConnectionString)
        {
            SqlConnection conn = new SqlConnection(ConnectionString);
            SqlCommand command = new SqlCommand();
            ClearTables(conn, command);
        }
        /// <summary>
        /// Oracle keeps the quotes and takes the shortened workflow item properties table name.
        /// </summary>
        public static void ClearTablesViaODP(string ConnectionString)
        {
            OracleConnection conn = new OracleConnection(ConnectionString);
            OracleCommand command = new OracleCommand();
            ClearTables(conn, command, isOracle : true);
        }

        #endregion

        /// <summary>
        /// Selects which statement dictionary CreateTables runs: SQL serves SQL Server, OLE DB and
        /// MySQL, while Oracle serves only the ODP.NET path.
        /// </summary>
        private enum CommandSyntax
        {
            SQL,
            Oracle
        }
    }
}
