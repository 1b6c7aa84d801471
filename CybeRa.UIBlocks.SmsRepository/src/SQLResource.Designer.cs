namespace CybeRa.UIBlocks.SmsRepository {
    using System;
    
    
    /// <summary>
    ///   Třída zprostředkovávající přístup k příslušným řetězcům.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class SQLResource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal SQLResource() {
        }
        
        /// <summary>
        ///   Vrací ukládanou instanci ResourceManager použitou touto třídou.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CybeRa.UIBlocks.SmsRepository.SQLResource", typeof(SQLResource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Přepíše vlastnost CurrentUICulture aktuálního vlákna pro všechna
        ///   prohledávání zdrojů pomocí této třídy silného typu.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec podobný SELECT count(*) FROM SmsInDb WHERE New = 1 AND (Folder = 
        ///  (SELECT RowId FROM SmsFoldersInDb WHERE Type = 0)).
        /// </summary>
        internal static string SQL_COUNTNEW {
            get {
                return ResourceManager.GetString("SQL_COUNTNEW", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec podobný CREATE TABLE `SmsInDb` ( `RowId` INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL, `MessageTime` DATETIME NOT NULL, `Pdu` BLOB, `Folder` INTEGER NOT NULL DEFAULT -1, `Text` TEXT DEFAULT NULL, `StatusReport` INTEGER NOT NULL DEFAULT -1, `StatusReportReceived` BOOLEAN NOT NULL DEFAULT 0, `New` BOOLEAN NOT NULL DEFAULT 1, `SmsId` TEXT DEFAULT -1, `Type` INTEGER NOT NULL DEFAULT -1, `InParts` BOOLEAN NOT NULL DEFAULT 0, `InPartsId` INTEGER DEFAULT -1, `Part` INTEGER NOT NULL DEFAULT -1, `TotalParts` INTEGER NOT NULL DEFAULT 1, `Name` TEXT DEFAULT NULL, `OriginalPath` TEXT DEFAULT NULL, `OriginalFolderID` INTEGER NOT NULL DEFAULT -1, `DeviceID` INTEGER NOT NULL DEFAULT -1, `SendFailed` BOOLEAN NOT NULL DEFAULT 0, `IsBeingSent` BOOLEAN NOT  [rest of string was truncated]&quot;;.
        /// </summary>
        internal static string SQL_CREATEMSGTABLE {
            get {
                return ResourceManager.GetString("SQL_CREATEMSGTABLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec podobný DELETE FROM `SmsInDb` WHERE Folder = 
        ///   @p3.
        /// </summary>
        internal static string SQL_EMPTYFOLDER {
            get {
                return ResourceManager.GetString("SQL_EMPTYFOLDER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec podobný UPDATE `SmsInDb` SET Folder = 
        ///   @p1 WHERE ((Folder = 
        ///   @p2) AND (RowId = 
        ///   @p3)).
        /// </summary>
        internal static string SQL_MOVESMS {
            get {
                return ResourceManager.GetString("SQL_MOVESMS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec podobný SELECT RowId FROM `SmsInDb` WHERE SmsId LIKE 
        ///   @p1
        ///   AND Folder = 
        ///   @p2.
        /// </summary>
        internal static string SQL_SELECTNEWSMS {
            get {
                return ResourceManager.GetString("SQL_SELECTNEWSMS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec podobný SELECT * FROM SmsInDb WHERE Folder = 
        ///  (SELECT RowId FROM SmsFoldersInDb WHERE Type = 
        ///  1) AND Type = 
        ///  0 ORDER BY MessageTime ASC.
        /// </summary>
        internal static string SQL_SMSCHAT {
            get {
                return ResourceManager.GetString("SQL_SMSCHAT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec podobný UPDATE `Version` SET `Version` = 659.
        /// </summary>
        internal static string SQL_UPDATE {
            get {
                return ResourceManager.GetString("SQL_UPDATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec podobný UPDATE `Version` SET `Version` = 104.
        /// </summary>
        internal static string SQL_UPDATE104 {
            get {
                return ResourceManager.GetString("SQL_UPDATE104", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec podobný UPDATE `CanIMTNbrCode`	SET	`SettingsText` = 1 WHERE `RowId` = 3109;
        ///
        ///CREATE TABLE `SmsInDb_Tmp` (
        ///	`RowId`	INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,
        ///	`MessageTime` DATETIME NOT NULL,
        ///	`Pdu` BLOB,
        ///	`Folder` INTEGER NOT NULL DEFAULT -1,
        ///	`Text` TEXT DEFAULT NULL,
        ///	`StatusReport` INTEGER NOT NULL DEFAULT -1,
        ///	`StatusReportReceived` BOOLEAN NOT NULL DEFAULT 0,
        ///	`New` BOOLEAN NOT NULL DEFAULT 1,
        ///	`SmsId` INTEGER DEFAULT -1,
        ///	`Type` INTEGER NOT NULL DEFAULT -1,
        ///	`InPart [rest of string was truncated]&quot;;.
        /// </summary>
        internal static string SQL_UPDATEALL {
            get {
                return ResourceManager.GetString("SQL_UPDATEALL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec podobný UPDATE `SmsInDb` SET SendFailed = 0, IsBeingSent = 1 WHERE (IsBeingSent = 
        ///   @p3);.
        /// </summary>
        internal static string SQL_UPDATEBEINGSENT {
            get {
                return ResourceManager.GetString("SQL_UPDATEBEINGSENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec podobný UPDATE [{0}] SET [{1}] = 
        ///   @p2 WHERE [RowId] = 
        ///   @p3;.
        /// </summary>
        internal static string SQL_UPDATECOLUMN {
            get {
                return ResourceManager.GetString("SQL_UPDATECOLUMN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Hledá lokalizovaný řetězec podobný UPDATE `Version` SET `Version` = 658.
        /// </summary>
        internal static string SQL_UPDATEVERSION {
            get {
                return ResourceManager.GetString("SQL_UPDATEVERSION", resourceCulture);
            }
        }
    }
}
