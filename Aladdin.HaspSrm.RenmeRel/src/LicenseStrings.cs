/*
 * Shared vocabulary for the license converters: the keys, XML element and attribute names, license
 * type names and marker values that LicenseParser writes into and reads from key/value
 * collections, and that LicenseData looks up to answer its properties. Also holds MemorySegment, a
 * plain container for one memory block to be written. The same constants are used on both the
 * writing and the reading side, so changing a string changes both the XML produced and which pairs
 * the properties can find.
 */
using System;

namespace Aladdin.HaspSrm.RenmeRel
{
    public class LicenseStrings
    {
        /// <summary>
        /// Preset terms in the hash-string form that ConvertHashStringToKeyValuePairCollection
        /// parses: pairs are split on "," and each key is split from its value at "=&gt;". So
        /// AddTermsTimer yields Years=0, Months=0 and Days=0.
        /// </summary>
        public const string AddTermsClassicCounter = "Activations=>0";
        public const string AddTermsClassicNet = "Activations=>0,Stations=>0";
        public const string AddTermsCounter = "MaxActivations=>0";
        public const string AddTermsTimer = "Years=>0,Months=>0,Days=>0";
        public const string AttributeActivations = "Activations";
        public const string AttributeCurrentActivations = "CurrentActivations";
        public const string AttributeDate = "Date";
        public const string AttributeDay = "Day";
        public const string AttributeDays = "Days";
        public const string AttributeMaxActivations = "MaxActivations";
        public const string AttributeMonth = "Month";
        public const string AttributeMonths = "Months";
        public const string AttributeName = "Name";
        public const string AttributeSeats = "Seats";
        public const string AttributeStations = "Stations";
        public const string AttributeYear = "Year";
        public const string AttributeYears = "Years";
        public const string DefaultDateValue = "2038-01-01";
        public const string DefaultDaysValue = "30";
        public const string DefaultMaxActivationsValue = "100";
        /// <summary>
        /// The default seat value is the same Unlimited marker that LicenseData.SeatsUnlimited and
        /// MultiUserOption compare against.
        /// </summary>
        public const string DefaultSeatsValue = ValueUnlimited;
        /// <summary>
        /// Neither separator may appear inside a key or value, because parsing splits on every
        /// comma and on the first "=&gt;" in each pair.
        /// </summary>
        public const string HashKeyValueSeperator = "=>";
        public const string HashPairSeperator = ",";
        /// <summary>
        /// Keys that name structural parts of a license, as opposed to attribute keys copied
        /// straight from XML attributes. KeyCType and KeyCAction hold the concurrency element name
        /// and its Add or Set action.
        /// </summary>
        public const string KeyAction = "Action";
        public const string KeyCAction = "CAction";
        public const string KeyCType = "Ctype";
        public const string KeyType = "Type";
        /// <summary>
        /// CreateLicenseXml writes Type, Action, Count and Export values as element names, so they
        /// must stay valid XML names.
        /// </summary>
        public const string TagAdd = "Add";
        public const string TagAssign = "Assign";
        public const string TagConcurrency = "Concurrency";
        public const string TagCount = "Count";
        public const string TagDetachable = "Detachable";
        public const string TagExport = "Export";
        public const string TagLicense = "License";
        public const string TagLocal = "Local";
        public const string TagLogin = "Login";
        public const string TagModel = "Model";
        public const string TagNetwork = "Network";
        public const string TagProcess = "Process";
        public const string TagRemoteDesktop = "RemoteDesktop";
        public const string TagRemove = "Remove";
        public const string TagSet = "Set";
        public const string TagSimpleConcurrency = "SimpleConcurrency";
        public const string TagStation = "Station";
        public const string TagTerminalServerDisplay = "TerminalServerDisplay";
        public const string TagUserID = "UserID";
        public const string TagUserName = "UserName";
        public const string TagVirtualMachine = "VirtualMachine";
        /// <summary>
        /// LicenseData.LicensingType maps these onto LicensingTypes. CreateLicenseXml adds the
        /// Assign wrapper only for types containing "Secure", and IsClassic tests for "Classic"
        /// anywhere in the type.
        /// </summary>
        public const string TypeClassicCounter = "ClassicCounter";
        public const string TypeClassicNet = "ClassicNet";
        public const string TypeClassicTimer = "ClassicTimer";
        public const string TypeFullFree = "FULL_FREE_PARAMS";
        public const string TypeSecureCounter = "SecureCounter";
        public const string TypeSecureLocalCounter = "SecureLocalCounter";
        public const string TypeSecurePerpetual = "SecurePerpetual";
        public const string TypeSecureSimplePerpetual = "SecureSimplePerpetual";
        public const string TypeSecureTimer = "SecureTimer";
        public const string TypeSecureTrial = "SecureTrial";
        public const string ValueClassic = "Classic";
        /// <summary>
        /// Marker value for a parameter left open, to be filled later through
        /// LicenseData.SetFreeParameters.
        /// </summary>
        public const string ValueFree = "FREE_PARAM";
        public const string ValueUnlimited = "Unlimited";
    }

    /// <summary>
    /// One block of content to be written at Offset. CreateMemoryLicenseXml reads MemoryType from
    /// the first segment only, and Offset and Content from each segment.
    /// </summary>
    public class MemorySegment
    {
        /// <summary>
        /// Default segment: offset 0, length 0, empty content, read-only.
        /// </summary>
        public MemorySegment() : this(0, 0, string.Empty, MemoryTypes.ReadOnly) { }

        public MemorySegment(int inOffset, int inLength, string inContent, MemoryTypes inMemoryType)
        {
            _offset = inOffset;
            _length = inLength;
            _memoryType = inMemoryType;
            _content = inContent;
        }

        #region Properties

        public MemoryTypes MemoryType
        {
            get { return _memoryType; }
            set { _memoryType = value; }
        }

        public int Offset
        {
            get { return _offset; }
            set { _offset = value; }
        }

        public int Length
        {
            get { return _length; }
            set { _length = value; }
        }

        public string Content
        {
            get { return _content; }
            set { _content = value; }
        }

        #endregion

        #region Member vars

        string _content;
        int _length, _offset;
        MemoryTypes _memoryType;

        #endregion
    }
}
