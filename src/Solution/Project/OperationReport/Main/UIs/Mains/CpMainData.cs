/*
 * Keeps the state behind the operation report's main form: the date range and route date, the
 * selected driver, the driver, record and operation lists, the data model and folder type, and the
 * import and export locations. The constructor fills the driver, lists and enums with fresh
 * defaults and reads the directory settings from the operation configuration, substituting
 * constants for unusable paths. The form then reads and replaces these through properties, and
 * replacing a list clears the old instance in place. SaveConfig writes the import and export
 * settings back to the configuration's directory section and saves it, and an explicit dispose
 * clears the record and operation lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Milavel.General.ComFramework.Configurations;
using Milavel.General.ComFramework.Files;
using Milavel.General.ComFramework.Utils;
using Milavel.General.WinFramework.Bases;
using Milavel.Solution.Common.Framework.Configurations.Commons;
using Milavel.Solution.Common.Framework.Configurations.Operations;
using Milavel.Solution.Common.Framework.Definitions;
using Milavel.Solution.Common.Framework.Util;
using Milavel.Solution.Common.Presentation.Bases;
using Milavel.Solution.Project.Common.Entity.Datas;

namespace Milavel.Solution.Project.OperationReport.Main.UIs.Mains
{
    /// <summary>
    /// Define Main Form Data class.
    /// </summary>
    public class CpMainData : AcUIData, IcUIData, IgUIData
    {
        //--------------------------------------------------------------------------
        //	member variables
        //--------------------------------------------------------------------------
        #region member variables

        //--------------------------------------------------------------------------
        //	member variables.
        //--------------------------------------------------------------------------
        private DateTime _start;
        /// <summary>
        /// Together with _start, these stay DateTime.MinValue until assigned, and the Start, End
        /// and Date getters treat that value as unset.
        /// </summary>
        private DateTime _end;
        private IcDriverEntity _driver;
        private DateTime _routeDate;
        /// <summary>
        /// The list fields are owned here: assigning a different list through a property clears the
        /// old one in place, so outside holders of that reference see it empty.
        /// </summary>
        private List<IcRecordEntity> _recordList;
        private List<IcDriverEntity> _driverList;
        private List<IcOperationEntity> _operationList;
        private EcDataModel _dataModel;
        private EcFolderType _folderType;
        /// <summary>
        /// The four import/export fields mirror entries of the configuration's directory section:
        /// read once at construction, written back only by SaveConfig.
        /// </summary>
        private bool _isImportDrive;
        private string _importDrive;
        private string _importDirectory;
        private string _exportDirectory;

        #endregion

        //--------------------------------------------------------------------------
        //	constructor/destructor
        //--------------------------------------------------------------------------
        #region constructor/destructor

        /// <summary>
        /// Constructor.
        /// </summary>
        public CpMainData()
        {
            // InitializeInstance reads DirSection, so the operation configuration must already be
            // registered in CgConfigurationManager.Global before this object is created.
            this.InitializeInstance();
        }

        /// <summary>
        /// Destructor.
        /// </summary>
        ~CpMainData()
        {
            this.Dispose(false);
        }

        /// <summary>
        /// Dispose this class.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void DisposeCore(bool disposing)
        {
            // Only an explicit dispose clears the record and operation lists; with disposing
            // false, as the finalizer passes, only the base cleanup below runs.
            if (disposing)
            {
                this.TerminateInstance();
            }

            // dispose base class.
            base.DisposeCore(disposing);
        }

        #endregion

        //--------------------------------------------------------------------------
        //	property
        //--------------------------------------------------------------------------
        #region property

        /// <summary>
        /// CommonConfig.
        /// </summary>
        public IcCommonConfiguration CommonConfig
        {
            get
            {
                // The entry is looked up on every access and cast directly, so an entry of another
                // type throws InvalidCastException.
                string key = "COMMON_CONFIGURATION_KEY";
                IgConfiguration config = CgConfigurationManager.Global[key];
                return (IcCommonConfiguration)config;
            }
        }

        /// <summary>
        /// OperationConfig.
        /// </summary>
        public IcOperationConfiguration OperationConfig
        {
            get
            {
                // Same lookup as CommonConfig under its own key; SysSection, DirSection, the
                // constructor's directory defaults and SaveConfig all go through this getter.
                string key = "OPERATION_CONFIGURATION_KEY";
                IgConfiguration config = CgConfigurationManager.Global[key];
                return (IcOperationConfiguration)config;
            }
        }

        /// <summary>
        /// SysSection.
        /// </summary>
        public IcSystemSection SysSection
        {
            get { return this.OperationConfig.SystemSection; }
        }

        /// <summary>
        /// DirSection.
        /// </summary>
        public IcDirectorySection DirSection
        {
            get { return this.OperationConfig.DirectorySection; }
        }

        #endregion

        //--------------------------------------------------------------------------
        #region Master

        /// <summary>
        /// DriverList.
        /// </summary>
        public List<IcDriverEntity> DriverList
        {
            get { return this._driverList; }
            set
            {
                var values = value;
                // The old list is released only when a different list instance is assigned.
                if (false == Object.ReferenceEquals(this._driverList, values))
                    this.DisposeDriverList();

                // Null is accepted: the old list is cleared and the field becomes null, while
                // reassigning the same instance leaves its contents untouched.
                this._driverList = values;
            }
        }

        /// <summary>
        /// 配送員
        /// </summary>
        public IcDriverEntity Driver
        {
            // Starts as a new CcDriverEntity rather than null; the setter stores any value, null
            // included, with no cleanup of the previous driver.
            get { return this._driver; }
            set
            {
                var values = value;
                this._driver = values;
            }
        }

        /// <summary>
        /// ExportRootDirectory.
        /// </summary>
        public string ExportRootDirectory
        {
            get { return this._exportDirectory; }
            set
            {
                var values = value;
                // Object.Equals compares the strings by value, so setting the same path is a
                // no-op; a path set here gets no existence check or fallback, and SaveConfig
                // persists it as given.
                if (false == Object.Equals(this._exportDirectory, values))
                {
                    this._exportDirectory = value;
                }
            }
        }
        #endregion

        //--------------------------------------------------------------------------
        #region Import directory

        public bool IsImportDrive
        {
            get { return _isImportDrive; }
            set { _isImportDrive = value; }
        }

        /// <summary>
        /// Stored as given; only the constructor substitutes CcConstUtil.IMPORT_DRIVE for a value
        /// that CgFileUtil.IsValidPath rejects.
        /// </summary>
        public string ImportDrive
        {
            get { return _importDrive; }
            set { _importDrive = value; }
        }

        /// <summary>
        /// ImportRootDirectory.
        /// </summary>
        public string ImportRootDirectory
        {
            get { return this._importDirectory; }
            set
            {
                var values = value;
                // Same pattern as ExportRootDirectory: no check or fallback here, unlike
                // CreateImportDirectory.
                if (false == Object.Equals(this._importDirectory, values))
                {
                    this._importDirectory = value;
                }
            }
        }

        #endregion

        //--------------------------------------------------------------------------
        #region Transaction
        /// <summary>
        /// start time.
        /// </summary>
        public DateTime Start
        {
            get
            {
                // An unset start reads as DateTime.Now, taken on each read, so two reads of an
                // unset Start can differ; assigning MinValue returns it to that state.
                if (CcDateTimeUtil.IsEquals(DateTime.MinValue, this._start))
                    return DateTime.Now;
                else
                    return this._start;
            }
            set
            {
                var values = value;
                // The assignment is skipped when CcDateTimeUtil.IsEquals treats the new value as
                // equal to the stored one.
                if (false == CcDateTimeUtil.IsEquals(values, this._start))
                {
                    this._start = value;
                }
            }
        }

        /// <summary>
        /// end time.
        /// </summary>
        public DateTime End
        {
            get
            {
                // Same unset rule as Start; when both are unset, each reads the clock separately.
                if (CcDateTimeUtil.IsEquals(DateTime.MinValue, this._end))
                    return DateTime.Now;
                else
                    return this._end;
            }
            set
            {
                var values = value;
                if (false == CcDateTimeUtil.IsEquals(values, this._end))
                {
                    this._end = value;
                }
            }
        }

        /// <summary>
        /// RouteDate.
        /// </summary>
        public DateTime Date
        {
            get
            {
                // Same MinValue rule, so an unset route date follows the clock: read just after
                // midnight, it gives the new day.
                if (CcDateTimeUtil.IsEquals(DateTime.MinValue, this._routeDate))
                    return DateTime.Now;
                else
                    return this._routeDate;
            }
            set
            {
                var values = value;
                if (false == CcDateTimeUtil.IsEquals(values, this._routeDate))
                {
                    this._routeDate = value;
                }
            }
        }

        /// <summary>
        /// RecordList
        /// </summary>
        public List<IcRecordEntity> RecordList
        {
            get { return this._recordList; }
            set
            {
                var values = value;
                // A different instance, null included, clears the old record list in place before
                // the swap, so a GetDayRecords query built on the old list then yields nothing.
                if (false == Object.ReferenceEquals(this._recordList, values))
                    this.DisposeRecordList();

                this._recordList = values;
            }
        }

        /// <summary>
        /// OperationList
        /// </summary>
        public List<IcOperationEntity> OperationList
        {
            get { return this._operationList; }
            set
            {
                var values = value;
                // Same replacement rule as RecordList; TerminateInstance also clears this list on
                // dispose.
                if (false == Object.ReferenceEquals(this._operationList, values))
                    this.DisposeOperationList();

                this._operationList = values;
            }
        }

        /// <summary>
        /// Has Record
        /// </summary>
        public bool HasRecord
        {
            // Reads Count directly, so _recordList must be non-null; right after construction it
            // is an empty list and this gives false.
            get { return this._recordList.Count > 0; }

        }
        #endregion

        //--------------------------------------------------------------------------
        public EcDataModel DataModel
        {
            get { return this._dataModel; }
            set
            {
                var values = value;
                this._dataModel = values;
            }
        }

        //--------------------------------------------------------------------------
        public EcFolderType FolderType
        {
            get { return this._folderType; }
            set
            {
                var values = value;
                this._folderType = values;
            }
        }

        //--------------------------------------------------------------------------
        //	private method
        //--------------------------------------------------------------------------
        #region private method

        /// <summary>
        /// Initialize instance variables.
        /// </summary>
        private void InitializeInstance()
        {
            // Order only matters for the four directory fields, which each read DirSection and
            // thus need the operation configuration; the other fields are fixed defaults.
            this._driver = this.CreateDriver();
            this._driverList = this.CreateDriverList();
            this._isImportDrive = this.CreateIsImportDrive();
            this._importDrive = this.CreateImportDrive();
            this._importDirectory = this.CreateImportDirectory();
            this._exportDirectory = this.CreateExportDirectory();
            this._recordList = this.CreateRecordList();
            this._operationList = this.CreateOperationList();
            this._dataModel = this.CreateDataModel();
            this._folderType = this.CreateFolderType();
        }

        /// <summary>
        /// Terminate instance variables.
        /// </summary>
        private void TerminateInstance()
        {
            // Uses the same helpers as the list setters, leaving both fields null afterwards.
            this.DisposeRecordList();
            this.DisposeOperationList();
        }

        //--------------------------------------------------------------------------
        private IcDriverEntity CreateDriver()
        {
            return new CcDriverEntity();
        }
        private List<IcDriverEntity> CreateDriverList()
        {
            return new List<IcDriverEntity>();
        }

        /// <summary>
        /// create IsImportDrive.
        /// </summary>
        /// <returns></returns>
        private bool CreateIsImportDrive()
        {
            // Taken straight from configuration with no fallback, unlike the three path values
            // below.
            bool isDrive = this.DirSection.ImportTypeDrive;
            return isDrive;
        }

        /// <summary>
        /// create import drive
        /// </summary>
        /// <returns></returns>
        private string CreateImportDrive()
        {
            string importDrive = this.DirSection.ImportDrive;
            // A drive that fails CgFileUtil.IsValidPath is replaced by CcConstUtil.IMPORT_DRIVE,
            // and a later SaveConfig writes that constant into the configuration.
            if (false == CgFileUtil.IsValidPath(importDrive))
            {
                importDrive = CcConstUtil.IMPORT_DRIVE;
            }

            return importDrive;
        }

        /// <summary>
        /// create import directory
        /// </summary>
        /// <returns></returns>
        private string CreateImportDirectory()
        {
            string importDirectory = this.DirSection.ImportDirectory;
            // An entry flagged by CgStringUtil.IsNE is replaced by CcConstUtil.IMPORT_DIR without
            // probing the disk, thanks to the short-circuit; otherwise CgDirectoryUtil.IsExists
            // decides, and SaveConfig later stores whichever value won.
            if (CgStringUtil.IsNE(importDirectory)
                || !CgDirectoryUtil.IsExists(importDirectory))
            {
                importDirectory = CcConstUtil.IMPORT_DIR;
            }

            return importDirectory;
        }

        /// <summary>
        /// CreateExportDirectory.
        /// </summary>
        /// <returns></returns>
        private string CreateExportDirectory()
        {
            string exportDirectory = this.DirSection.ExportDirectory;
            // Same rule with CcConstUtil.EXPORT_DIR; the directory is checked only here, so one
            // removed later is still returned by ExportRootDirectory.
            if (CgStringUtil.IsNE(exportDirectory)
                || !CgDirectoryUtil.IsExists(exportDirectory))
            {
                exportDirectory = CcConstUtil.EXPORT_DIR;
            }

            return exportDirectory;

        }

        private List<IcRecordEntity> CreateRecordList()
        {
            return new List<IcRecordEntity>();
        }
        private List<IcOperationEntity> CreateOperationList()
        {
            return new List<IcOperationEntity>();
        }

        private EcDataModel CreateDataModel()
        {
            // Both enums start as UNDEFINE until the form assigns DataModel and FolderType.
            return EcDataModel.UNDEFINE;
        }
        private EcFolderType CreateFolderType()
        {
            return EcFolderType.UNDEFINE;
        }

        /// <summary>
        /// Recordリストを破棄する。
        /// </summary>
        private void DisposeRecordList()
        {
            // Clears the contents, not just the reference, so any caller still holding the list
            // sees it empty; a null field is left alone, so a repeat call is harmless.
            if (false == CgInstanceUtil.IsNull(this._recordList))
            {
                this._recordList.Clear();
                this._recordList = null;
            }
        }

        /// <summary>
        /// Driverリストを破棄する。
        /// </summary>
        private void DisposeDriverList()
        {
            if (false == CgInstanceUtil.IsNull(this._driverList))
            {
                this._driverList.Clear();
                this._driverList = null;
            }
        }

        /// <summary>
        /// Operationリストを破棄する。
        /// </summary>
        private void DisposeOperationList()
        {
            if (false == CgInstanceUtil.IsNull(this._operationList))
            {
                this._operationList.Clear();
                this._operationList = null;
            }
        }
        #endregion

        //--------------------------------------------------------------------------
        //	public method
        //--------------------------------------------------------------------------
        #region public method

        internal IEnumerable<IcRecordEntity> GetDayRecords(DateTime date)
        {

            // Deferred query: the source list instance is captured now but filtered on
            // enumeration, so records added to that list later appear, while a list swapped in
            // through RecordList does not; a null _recordList throws here.
            var ret = from k in this._recordList where k.Equals(date) select k;
            return ret;
        }

        internal bool AddRecord(DateTime timestamp, int route, int index, IcRecordEntity record)
        {
            bool retval = true;
            // Appends record as given, null and duplicates included, and reports true.
            this._recordList.Add(record);

            return retval;
        }

        /// <summary>
        /// Save config.
        /// </summary>
        public void SaveConfig()
        {
            // The fields are copied into DirSection before Save so the saved file carries current
            // values; dates, lists and the enums are not persisted.
            this.DirSection.ImportTypeDrive = this._isImportDrive;
            this.DirSection.ImportDrive = this._importDrive;
            this.DirSection.ImportDirectory = this._importDirectory;
            this.DirSection.ExportDirectory = this._exportDirectory;

            this.OperationConfig.Save();
        }
        #endregion
    }
}
