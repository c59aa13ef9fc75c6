namespace Autodesk.RealityComputing.Managed
{
    /// <summary>
    /// Standardized return codes.
    /// </summary>
    public enum RCCode
    {
        #region Common Codes

        /// <summary>
        /// Provides information when something else went wrong.
        /// </summary>
        rcUnknown = -1,
        
        /// <summary>
        /// False.
        /// </summary>
        rcFalse = 0,
        
        /// <summary>
        /// True.
        /// </summary>
        rcTrue = 1,
        
        /// <summary>
        /// Basic sense of completion.
        /// </summary>
        rcOK = 100,
        
        /// <summary>
        /// Something failed.
        /// </summary>
        rcFailed = 101,
        
        /// <summary>
        /// Something was cancelled.
        /// </summary>
        rcCancelled = 102,
        
        /// <summary>
        /// An argument was invalid.
        /// </summary>
        rcBadArgument = 103,
        
        /// <summary>
        /// A null pointer was encountered.
        /// </summary>
        rcNullPtr = 104,
        
        /// <summary>
        /// Ran out of resources.
        /// </summary>
        rcOutOfMemory = 105,
        
        /// <summary>
        /// Ran out of disk space.
        /// </summary>
        rcNotEnoughDiskSpace = 106,
        
        /// <summary>
        /// Something isn't available.
        /// </summary>
        rcNotImplemented = 107,
        
        /// <summary>
        /// The cache folder could not be created.
        /// </summary>
        rcFailToCreateCacheFolder = 108,
        
        /// <summary>
        /// A system hasn't been loaded yet.
        /// </summary>
        rcNotInitialized = 109,
        
        #endregion


        #region File

        /// <summary>
        /// A reference to a non-existent file path.
        /// </summary>
        rcFileNotExist = 1001,
        
        /// <summary>
        /// An error occured when opening a file.
        /// </summary>
        rcFileOpenFailed = 1002,
        
        /// <summary>
        /// the file is corrupted somehow.
        /// </summary>
        rcFileCorrupt = 1003,
        
        /// <summary>
        /// The end of the file has been reached.
        /// </summary>
        rcEOF = 1004,

        /// <summary>
        /// No file location was valid.
        /// </summary>
        rcNoValidFiles = 1005,
        
        /// <summary>
        /// A folder could not be created.
        /// </summary>
        rcCreateFolderFailed = 1006,

        /// <summary>
        /// A file already exists where it's going.
        /// </summary>
        rcFileAlreadyExist = 1007,

        /// <summary>
        /// File was to be written but was read only.
        /// </summary>
        rcReadOnly = 1008,

        /// <summary>
        /// An attempt to open a folder that is not there.
        /// </summary>
        rcFolderNotExist = 1009,

        /// <summary>
        /// File path invalid structure or format.
        /// </summary>
        rcInvalidFilePath = 1010,

        #endregion

        #region Module

        /// <summary>
        /// Too few points in a given source file.
        /// </summary>
        rcTooFewPoints = 10000,

        /// <summary>
        /// A thread was already running asynchronously.
        /// </summary>
        rcThreadRunning = 100000,

        /// <summary>
        /// The file formatting was not identified with a known result.
        /// </summary>
        rcUnknownFileFormat = 100001,
        
        /// <summary>
        /// An interface was not there for a plugin.
        /// </summary>
        rcPluginInterfaceNotImpl = 100002,
        
        /// <summary>
        /// The major version was older than the internal support.
        /// </summary>
        rcLegacyFileFormat = 100003,

        /// <summary>
        /// This was a format that was acknowledged by the code as being deprecated.
        /// </summary>
        rcDeprecatedFileFormat = 100004,
        
        /// <summary>
        /// The code was told the major version was newer than the internal support.
        /// </summary>
        rcFutureFileFormat = 100005,

        #endregion

        #region Indexing

        /// <summary>
        /// Was being indexed.
        /// </summary>
        rcIndexing = 100011,

        /// <summary>
        /// Indexing was cancelled.
        /// </summary>
        rcIndexCancelled = 100012,

        /// <summary>
        /// Indexing failed.
        /// </summary>
        rcIndexFailed = 100013,

        /// <summary>
        /// File was empty.
        /// </summary>
        rcEmptyFile = 100014,

        /// <summary>
        /// File format is invalid.
        /// </summary>
        rcIndexInvalidFileFormat = 100015,

        /// <summary>
        /// File is not indexed yet.
        /// </summary>
        rcNotIndexed = 100016,

        /// <summary>
        /// A file added to the project had the same name as another.
        /// </summary>
        rcDuplicateFiles = 100017,

        #endregion

        #region Project

        /// <summary>
        /// The project was marked as LEGACY.
        /// </summary>
        rcLegacyProject = 100101,
        
        /// <summary>
        /// The project was marked as a FUTURE file.
        /// </summary>
        rcFutureProject = 100102,
        
        /// <summary>
        /// The file is invalid for some reason.
        /// </summary>
        rcInvalidProject = 100103,
        
        /// <summary>
        /// The project was a photo project.
        /// </summary>
        rcPhotoProject = 100110,

        #endregion

        #region Coordinate System

        /// <summary>
        /// Something was wrong with a coordinate system.
        /// </summary>
        rcUnknownCoordSystem = 100201,

        /// <summary>
        /// The coordinate system is not supported.
        /// </summary>
        rcUnsupportedCoordSystem = 100202,

        /// <summary>
        /// Loading a coordinate system failed.
        /// </summary>
        rcLoadCoordSystemFailed = 100203,

        /// <summary>
        /// The data is not lidar data.
        /// </summary>
        rcNotLidarData = 100204,

        #endregion


    }
}
