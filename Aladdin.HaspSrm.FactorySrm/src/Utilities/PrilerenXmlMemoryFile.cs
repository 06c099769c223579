/*
 * Saves and loads the segment layout of a set of memories as an XML file. FileMemories holds one
 * FileMemoryInfo per memory, each with its list of FileMemorySegmentInfo entries, and the Type of
 * each memory is the key that links XML nodes to list entries. Saving rebuilds an XML document
 * from the list (root element, one memory element per entry, then each segment appended under its
 * memory) and writes it to a path picked in a save dialog. Loading parses a file, clears the
 * existing segment lists and refills them from the segment elements. Both directions report
 * through MemoryFileError values rather than exceptions.
 */
namespace Aladdin.HaspSrm.FactorySrm.Utilities
{
	using System;
	using System.Collections.Generic;
    using System.Windows.Forms;
    using System.Xml;
    using Aladdin.HaspSrm;
    using Aladdin.HaspSrm.FactorySrm;
    using Aladdin.Utilities;
    using Aladdin.VendorCenter.FactoryDB;
    using Aladdin.Utilities.Settings;
    using Aladdin.HaspSrm.FactorySrm.Controls;
    using Aladdin.Utilities.AksUtils;

	internal class AksXmlMemoryFile
	{
        /// <summary>
        /// Element and attribute names of the format: memories, then memory with fileID and name
        /// attributes, then segments, then segment with child elements offset, length, color, name,
        /// description, free_memory and base64data. The text "name" serves both as the memory
        /// attribute and as the segment child element.
        /// </summary>
        private const string _tagMemories = "memories";
        private const string _tagMemory = "memory"; 
        private const string _tagFileID = "fileID";
        private const string _tagOffset = "offset";
        private const string _tagLength = "length";
        private const string _tagColor = "color";
        private const string _tagMemoryName = "name";
        private const string _tagSegment = "segment";
        private const string _tagSegmentName = "name";
        private const string _tagSegmentDescription = "description";
        private const string _tagBase64Data = "base64data";
        private const string _tagSegments = "segments";
        private const string _tagIsFreeMem = "free_memory";

        /// <summary>
        /// Holds the document being built for saving or just loaded; BuildMemoriesXmlDoc sets it to
        /// null on an exception, and SaveMemoryToFile checks for that before writing.
        /// </summary>
        private XmlDocument _xmlDoc;

        #region Nested classes

        ///////////////////////////////////////////////
        // FileMemoryInfo 
        //
        public class FileMemoryInfo
        {
            /// <summary>
            /// The segment list starts empty; the memory's Type is written as the fileID attribute
            /// and matched against it when loading.
            /// </summary>
            public FileMemoryInfo(IMemory inIMemory)
            {
                _iMemory = inIMemory;
                Segments = new List<FileMemorySegmentInfo>();

            }

            public IMemory Memory
            {
                get { return _iMemory; }
                set { _iMemory = value; }
            }
            public List<FileMemorySegmentInfo> Segments
            {
                get { return _segments; }
                set { _segments = value; }
            }

            public void ClearSegments()
            {
                Segments.Clear();
            }


            IMemory _iMemory;
            List<FileMemorySegmentInfo> _segments;
        }

        ///////////////////////////////////////////////
        // FileMemorySegmentInfo 
        //
        public class FileMemorySegmentInfo
        {
            readonly int _memoryID;
            int _offset;
            int _length;
            int _color;
            string _segmentName;
            string _segmentDescription;
            string _content;
            bool _isFreeMemory;

            /// <summary>
            /// MemoryID is fixed here and must equal the Type of the owning memory, or
            /// AddSegmentToXml finds no memory element for the segment.
            /// </summary>
            public FileMemorySegmentInfo(int inMemoryId)
            {
                _memoryID = inMemoryId;
                _isFreeMemory = false;
                _offset = 0;
                _length = 0;
                _color = 0;
                _segmentName = String.Empty;
                _segmentDescription = String.Empty;
            }

            public int MemoryID
            {
                get { return _memoryID; }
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
            public int Color
            {
                get { return _color; }
                set { _color = value; }
            }
            public string SegmentName
            {
                get { return _segmentName; }
                set { _segmentName = value; }
            }
            public string SegmentDescription
            {
                get { return _segmentDescription; }
                set { _segmentDescription = value; }
            }
            /// <summary>
            /// Kept as the text of the base64data element; it is written and read back without
            /// being decoded in this class.
            /// </summary>
            public string MemoryContent
            {
                get { return _content; }
                set { _content = value; }
            }
            public bool IsFreeMemory
            {
                get { return _isFreeMemory; }
                set { _isFreeMemory = value; }
            }
        }


        #endregion

        /// <summary>
        /// Callers fill this list before saving or loading; loading only adds segments to memories
        /// already present in it.
        /// </summary>
        public List<FileMemoryInfo> FileMemories { get { return _fileMemories; } set { _fileMemories = value; } }

        /// <summary>
        /// Replaces any earlier document. The declaration gives version 1.0, no encoding and
        /// standalone yes, and is placed before the root. Each memory gets an empty segments
        /// element so segments can be appended later; a null list yields only the root.
        /// </summary>
        private void CreateXmlDocument()
        {
            _xmlDoc = new XmlDocument();	
            XmlDeclaration xmldecl;
            xmldecl = _xmlDoc.CreateXmlDeclaration("1.0", "", "yes");
            XmlNode rootnode = _xmlDoc.CreateElement(_tagMemories);
            _xmlDoc.PrependChild(xmldecl);
            _xmlDoc.AppendChild(rootnode);

            if (_fileMemories != null)
            {
                foreach (FileMemoryInfo aMemory in _fileMemories)
                {
                    AddMemoryToXml(aMemory.Memory.Type, aMemory.Memory.Name);
                }
            }
        }

        /// <summary>
        /// Empties each segment list but keeps the memory entries, so loading refills them against
        /// the same memories.
        /// </summary>
        private void ClearAllMemorySegments()
        {
            foreach (FileMemoryInfo aMemory in _fileMemories)
            {
                aMemory.ClearSegments();
            }
        }

        /// <summary>
        /// Example: Type 2 with name X yields a memory element with fileID "2" and name "X" and an
        /// empty segments child, appended after any earlier memory elements.
        /// </summary>
        private void AddMemoryToXml(int inMemoryFileId, string inMemoryFileName)
        {
            String nodePath = String.Format("/{0}", _tagMemories);
            XmlNode memories = _xmlDoc.SelectSingleNode(nodePath);
            XmlElement newMemoryElement = _xmlDoc.CreateElement(_tagMemory);
            XmlNode newSegmentsNode = _xmlDoc.CreateElement(_tagSegments);
            //add memory attributes
            XmlAttribute att = _xmlDoc.CreateAttribute(_tagFileID);
            att.Value = inMemoryFileId.ToString();
            newMemoryElement.Attributes.Append(att);

            att = _xmlDoc.CreateAttribute(_tagMemoryName);
            att.Value = inMemoryFileName;
            newMemoryElement.Attributes.Append(att);

            newMemoryElement.AppendChild(newSegmentsNode);

            memories.AppendChild(newMemoryElement);
        }

        /// <summary>
        /// Finds the memory element whose fileID text equals the segment's MemoryID as a string,
        /// for example MemoryID 3 matches fileID "3", and appends the new segment to its segments
        /// element. Only the first match receives it. If no memory element matches, the result
        /// stays MEMORY_FILE_STATUS_UNSPECIFIED, which makes BuildMemoriesXmlDoc stop.
        /// </summary>
        private MemoryFileError AddSegmentToXml(FileMemorySegmentInfo inFileMemorySegmentInfo)
        {

            MemoryFileError error = MemoryFileError.MEMORY_FILE_STATUS_UNSPECIFIED;

            XmlNodeList memoryNodes = null; 
            String nodePath = String.Format("/{0}/{1}", _tagMemories, _tagMemory );

            try
            {
                memoryNodes = _xmlDoc.SelectNodes(nodePath);
            }
            catch
            {
                error = MemoryFileError.MEMORY_FILE_INVALID_XML_STRUCTURE_MEMORIES;
            }


            if (memoryNodes != null)
            {

                // Iterate all 'memory' nodes 
                foreach (XmlNode n in memoryNodes)
                {
                    if (null != n.Attributes)
                    {
                        XmlNode fileIDNode = n.Attributes.GetNamedItem(_tagFileID);
                        if (null != fileIDNode)
                        {
                            if (fileIDNode.InnerText == inFileMemorySegmentInfo.MemoryID.ToString())
                            {
                                    XmlNode segmentsNode = n.SelectSingleNode(_tagSegments);

                                    XmlElement segmentElement = CreateSegmentElement(inFileMemorySegmentInfo);
                                    if (null != segmentElement)
                                    {
                                        segmentsNode.AppendChild(segmentElement);
                                        error = MemoryFileError.MEMORY_FILE_STATUS_OK;
                                        break;
                                    }
                            }
                        }
                    }
                }
            }
            return error;

        }

        /// <summary>
        /// Returns null when given no segment or when no document exists. Child elements are
        /// written in a fixed order, though the loader finds them by name rather than position.
        /// </summary>
        private XmlElement CreateSegmentElement(FileMemorySegmentInfo inFileMemorySegmentInfo)
		{

            XmlElement segment = null;

			if (null != inFileMemorySegmentInfo && null != _xmlDoc)
			{
				segment = _xmlDoc.CreateElement(_tagSegment);

				XmlElement offset = _xmlDoc.CreateElement(_tagOffset);
				XmlElement length = _xmlDoc.CreateElement(_tagLength);
				XmlElement color = _xmlDoc.CreateElement(_tagColor);
				XmlElement segmentName = _xmlDoc.CreateElement(_tagSegmentName);
				XmlElement segmentDesc = _xmlDoc.CreateElement(_tagSegmentDescription);
                XmlElement isFreeMem = _xmlDoc.CreateElement(_tagIsFreeMem);
				XmlElement data = _xmlDoc.CreateElement(_tagBase64Data);

                offset.InnerText = inFileMemorySegmentInfo.Offset.ToString();
                length.InnerText = inFileMemorySegmentInfo.Length.ToString();
                color.InnerText = inFileMemorySegmentInfo.Color.ToString();
                segmentName.InnerText = inFileMemorySegmentInfo.SegmentName;
                segmentDesc.InnerText = inFileMemorySegmentInfo.SegmentDescription;
                // bool.ToString gives "True" or "False"; the loader treats only the exact text
                // "True" as free memory.
                isFreeMem.InnerText = inFileMemorySegmentInfo.IsFreeMemory.ToString();
                data.InnerText = inFileMemorySegmentInfo.MemoryContent;


				segment.AppendChild(offset);
				segment.AppendChild(length);
				segment.AppendChild(color);
				segment.AppendChild(segmentName);
				segment.AppendChild(segmentDesc);
                segment.AppendChild(isFreeMem);
				segment.AppendChild(data);
			}

			return segment;
		}	

        
        private MemoryFileError LoadXmlFile(String inFilePath)
        {

            _xmlDoc = new XmlDocument();
            // With no resolver, loading does not fetch external DTDs or entities referenced by the
            // file.
            _xmlDoc.XmlResolver = null;
            try
            {
                _xmlDoc.Load(inFilePath);
                return MemoryFileError.MEMORY_FILE_STATUS_OK;
            }
            catch
            {
                // Any exception from Load, including a parse error in a file that exists, is
                // reported as an invalid file path.
                return MemoryFileError.MEMORY_FILE_INVALID_FILE_PATH;
            }
        }

        /// <summary>
        /// Selects every memory element under the root and hands them to LoadMemoriesDataFromFile;
        /// an exception in that work becomes MEMORY_FILE_INVALID_XML_STRUCTURE_MEMORIES. With no
        /// document it returns MEMORY_FILE_STATUS_UNSPECIFIED.
        /// </summary>
        private MemoryFileError LoadMemoriesFromFile()
        {
            MemoryFileError error = MemoryFileError.MEMORY_FILE_STATUS_UNSPECIFIED;
            if (_xmlDoc != null)
            {
                string nodePath = String.Format("/{0}/{1}", _tagMemories, _tagMemory);
                if (_xmlDoc != null)
                {
                    try
                    {
                        XmlNodeList memories = _xmlDoc.SelectNodes(nodePath);
                        error = LoadMemoriesDataFromFile(memories);
                    }
                    catch
                    {
                        error = MemoryFileError.MEMORY_FILE_INVALID_XML_STRUCTURE_MEMORIES;
                    }
                }
            }
            return error;
        }

        
        /// <summary>
        /// Processes memory elements in document order and stops at the first one lacking a fileID
        /// attribute or whose segments report an error, returning that error. Memories handled
        /// before the stop keep their loaded segments. An empty node list returns
        /// MEMORY_FILE_STATUS_UNSPECIFIED.
        /// </summary>
        private MemoryFileError LoadMemoriesDataFromFile(XmlNodeList inMemories)
        {

            MemoryFileError error = MemoryFileError.MEMORY_FILE_STATUS_UNSPECIFIED;

            if (null != inMemories)
            {
                String pathToSegments = String.Format("{0}/{1}", _tagSegments, _tagSegment);
                foreach (XmlNode memory in inMemories)
                {
                    int memoryId;
                    error = GetMemoryId(memory, out memoryId);
                    if (MemoryFileError.MEMORY_FILE_STATUS_OK == error)
                    {
                        try
                        {
                            XmlNodeList segments = memory.SelectNodes(pathToSegments);
                            error = LoadSegmentsFromFile(segments, memoryId);
                        }
                        catch
                        {
                            error = MemoryFileError.MEMORY_FILE_INVALID_XML_STRUCTURE_SEGMENTS;
                            break;
                        }

                    }
                    if (MemoryFileError.MEMORY_FILE_STATUS_OK != error)
                    {
                        break;
                    }

                }

            }


            return error;
        }

        /// <summary>
        /// Reports MEMORY_FILE_INVALID_XML_STRUCTURE_MEMORIES only when the node or its fileID
        /// attribute is absent; when present, the text goes through AksConvert.ToInt32 with 0 as
        /// the second argument and the result is OK.
        /// </summary>
        private static MemoryFileError GetMemoryId(XmlNode inMemoryNode, out int outMemoryId)
        {
            MemoryFileError error = MemoryFileError.MEMORY_FILE_INVALID_XML_STRUCTURE_MEMORIES;
            outMemoryId = 0;

            if (inMemoryNode != null && inMemoryNode.Attributes != null)
            {
                XmlNode fileIDNode = inMemoryNode.Attributes.GetNamedItem(_tagFileID);
                if (null != fileIDNode)
                {

                    outMemoryId = AksConvert.ToInt32(fileIDNode.InnerText, 0);
                    error = MemoryFileError.MEMORY_FILE_STATUS_OK;
                }
            }

            return error;

        }

        /// <summary>
        /// A segment that throws while being read, for instance one missing its offset, length,
        /// color, free_memory or base64data element, is skipped and the loop goes on; after that
        /// the method returns MEMORY_FILE_INVALID_XML_STRUCTURE_SEGMENT even if later segments
        /// load. An empty list returns OK.
        /// </summary>
        private MemoryFileError  LoadSegmentsFromFile(XmlNodeList inSegments, int inMemoryId)
        {
            MemoryFileError error = MemoryFileError.MEMORY_FILE_STATUS_UNSPECIFIED;

            if (null != inSegments)
            {
                error = MemoryFileError.MEMORY_FILE_STATUS_OK;

                foreach (XmlNode segNode in inSegments)
                {
                    XmlNode offsetNode, lengthNode, colorNode, segNameNode, segDescNode, isFreeNode, contentNode;
                    try
                    {
                        offsetNode = segNode.SelectSingleNode(_tagOffset);
                        lengthNode = segNode.SelectSingleNode(_tagLength);
                        colorNode = segNode.SelectSingleNode(_tagColor);
                        segNameNode = segNode.SelectSingleNode(_tagSegmentName);
                        segDescNode = segNode.SelectSingleNode(_tagSegmentDescription);
                        isFreeNode = segNode.SelectSingleNode(_tagIsFreeMem);
                        contentNode = segNode.SelectSingleNode(_tagBase64Data);

                        int offset = AksConvert.ToInt32(offsetNode.InnerText, 0);
                        int length = AksConvert.ToInt32(lengthNode.InnerText, 0);
                        int color;
                        // Text that does not parse leaves color at 0.
                        int.TryParse(colorNode.InnerText, out color);
                        bool isFreeMem = isFreeNode.InnerText == "True";

                        // Name and description elements are optional and default to empty strings.
                        string segName = string.Empty;
                        if (null != segNameNode)
                        {
                            segName = segNameNode.InnerText;
                        }

                        string segDesc = string.Empty;
                        if (null != segDescNode)
                        {
                            segDesc = segDescNode.InnerText;
                        }

                        AddLoadedSegment(inMemoryId, contentNode.InnerText, offset, length, color, segName, segDesc, isFreeMem);

                    }
                    catch
                    {
                        error = MemoryFileError.MEMORY_FILE_INVALID_XML_STRUCTURE_SEGMENT;
                    }
                }
            }
            return error;
        }

        /// <summary>
        /// Adds the segment to the first memory whose Type equals the id; a segment whose id
        /// matches no entry in FileMemories is dropped without an error.
        /// </summary>
        private void AddLoadedSegment(int inMemoryId, string base64DataNode, int offset, int length, int color, string segmentName, string segmentDescription, bool isFreeMem)
        {
            foreach (FileMemoryInfo info in _fileMemories)
            {
                if (inMemoryId == info.Memory.Type)
                {
                    FileMemorySegmentInfo segment = new FileMemorySegmentInfo(inMemoryId);
                    segment.Color = color;
                    segment.SegmentName = segmentName;
                    segment.SegmentDescription = segmentDescription;
                    segment.IsFreeMemory = isFreeMem;
                    segment.Length = length;
                    segment.MemoryContent = base64DataNode;
                    segment.Offset = offset;
                    info.Segments.Add(segment);
                    break;
                }
            }
        }


        /// <summary>
        /// Rebuilds the whole document from FileMemories, then appends segments memory by memory,
        /// stopping at the first non-OK result. An exception clears _xmlDoc and reports
        /// MEMORY_FILE_XML_FILE_CREATION_FAILED; a non-OK result without an exception keeps the
        /// partial document, which SaveMemoryToFile then does not write.
        /// </summary>
        private MemoryFileError BuildMemoriesXmlDoc()
        {
            MemoryFileError error = MemoryFileError.MEMORY_FILE_STATUS_OK;

            try
            {
                CreateXmlDocument();
                foreach (FileMemoryInfo info in _fileMemories)
                {
                    foreach (FileMemorySegmentInfo segment in info.Segments)
                    {
                        error = AddSegmentToXml(segment);
                        if (MemoryFileError.MEMORY_FILE_STATUS_OK != error)
                        {
                            break;
                        }
                    }

                    if (MemoryFileError.MEMORY_FILE_STATUS_OK != error)
                    {
                        break;
                    }

                }
            }
            catch
            {
                _xmlDoc = null;
                error = MemoryFileError.MEMORY_FILE_XML_FILE_CREATION_FAILED;
            }

            return error;
        }

        /// <summary>
        /// No dialog is shown unless the document was built without error. The dialog opens in the
        /// stored session folder, and after OK the chosen file's folder is stored back before
        /// writing. Cancelling returns the build result, MEMORY_FILE_STATUS_OK; a failed write
        /// returns MEMORY_FILE_XML_FILE_CREATION_FAILED.
        /// </summary>
        public MemoryFileError  SaveMemoryToFile()
        {
            MemoryFileError error = BuildMemoriesXmlDoc();
            if (_xmlDoc != null && MemoryFileError.MEMORY_FILE_STATUS_OK == error)
            {
                using (SaveFileDialog dialog = new SaveFileDialog())
                {
                dialog.Filter = "Xml files (*.xml)|*.xml|All files (*.*)|*.*";
                dialog.DefaultExt = "xml";
                dialog.RestoreDirectory = true;

                dialog.InitialDirectory = AksSettings.GetAksSettings().V2CSessionLocation;
                DialogResult result = dialog.ShowDialog();
                if (result == DialogResult.OK)
                {
                    AksSettings.GetAksSettings().V2CSessionLocation = Aladdin.Utilities.AksUtils.Rtf.Helpers.GetDirectoryFromFileName(dialog.FileName);
                    try
                    {
                        _xmlDoc.Save(dialog.FileName);
                    }
                    catch
                    {
                        error = MemoryFileError.MEMORY_FILE_XML_FILE_CREATION_FAILED;
                    }
                }
                }
            }
            return error;

        }

        /// <summary>
        /// Segments are cleared only after the file parses, so an unreadable path or malformed file
        /// leaves the current segments untouched; a structural error found later can leave a
        /// partial load.
        /// </summary>
        public MemoryFileError LoadMemoriesFromXmlDoc(string inFilePath)
        {
            MemoryFileError error = LoadXmlFile(inFilePath);
            if (MemoryFileError.MEMORY_FILE_STATUS_OK == error)
            {
                ClearAllMemorySegments();
                error = LoadMemoriesFromFile();
            }

            return error;
        }

        /// <summary>
        /// Starts as an empty list, so saving before FileMemories is filled produces a document
        /// with only the root element.
        /// </summary>
        private List<FileMemoryInfo> _fileMemories = new List<FileMemoryInfo>();

	}
}
