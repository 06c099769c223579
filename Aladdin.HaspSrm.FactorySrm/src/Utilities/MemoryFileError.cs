using System;
using System.Windows.Forms;
using System.IO;

namespace Aladdin.HaspSrm.FactorySrm.Utilities
{
    public enum MemoryFileError
    {
        MEMORY_FILE_STATUS_OK = 0,                               // No error
        MEMORY_FILE_STATUS_UNSPECIFIED = 1,                      // Unspecified error
        MEMORY_FILE_INVALID_FILE_PATH = 2,                       // The specified path is invalid
        MEMORY_FILE_INVALID_XML_STRUCTURE_FILE_ID = 3,           // Invalid XML structure (File ID)
        MEMORY_FILE_INVALID_XML_STRUCTURE_SEGMENTS = 4,          // Invalid XML structure (Segments)
        MEMORY_FILE_INVALID_XML_STRUCTURE_MEMORIES = 5,          // Invalid XML structure (Memories)
        MEMORY_FILE_INVALID_XML_STRUCTURE_SEGMENT = 6,           // Invalid XML structure (Segment)
        MEMORY_FILE_WRONG_MEMORY_FILE_ID = 7,                    // Wrong Memory file ID
        MEMORY_FILE_NO_COMPATIBLE_SEGMENTS_FOUND = 8,            // No compatible segments were found
        MEMORY_FILE_INCOMPATIBLE_SEGMENT_LENGTH_DETECTED = 9,    // Incompatible segment length was detected
        MEMORY_FILE_XML_FILE_CREATION_FAILED = 10,               // Failed to create the memory file
    }
}
